/*
 * Fills a property-list control with one checkbox row per display layer and lets the FEM row be
 * set afterwards. The public ids are the row keys handed to the control, both when rows are added
 * and when a value is set.
 */
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;

namespace raltaVia.Controller.GridController
{
	public class LayerGridController
	{
		private AxFLPropList layerGrid;

		/// <summary>
		/// All seven rows are added under this single category.
		/// </summary>
		private const string catDarstellung = "Anzeige";

        public const int idGeo = 1;
        public const int idUmriss = 2;
        public const int idMatten = 3;
        public const int idFem = 4;
        public const int idAnschluss = 5;
        public const int idUKorb = 6;
        public const int idHilfen = 7;


		public LayerGridController(AxFLPropList grid)
		{
			layerGrid = grid;

			// The control is emptied first, so building a new controller on the same control does
			// not add the rows twice.
			layerGrid.Clear();
			
			// Rows are added in the order 1, 2, 3, 5, 4, 6, 7, so FEM is listed after the
			// connection systems but keeps id 4. FEM starts unchecked; all other layers start
			// checked.
			layerGrid.AddPropertyCheckbox(idGeo, catDarstellung, "Geometrie", true, "", false, eButtonType.ButtonNone, true);
            layerGrid.AddPropertyCheckbox(idUmriss, catDarstellung, "Umrisse", true, "", false, eButtonType.ButtonNone, true);
			layerGrid.AddPropertyCheckbox(idMatten, catDarstellung, "Matten", true, "", false, eButtonType.ButtonNone, true);
            layerGrid.AddPropertyCheckbox(idAnschluss, catDarstellung, "Anschlusssysteme", true, "", false, eButtonType.ButtonNone, true);
            layerGrid.AddPropertyCheckbox(idFem, catDarstellung, "FEM", false, "", false, eButtonType.ButtonNone, true);
            layerGrid.AddPropertyCheckbox(idUKorb, catDarstellung, "Distanzkörbe", true, "", false, eButtonType.ButtonNone, true);
			layerGrid.AddPropertyCheckbox(idHilfen, catDarstellung, "Hilfen", true, "", false, eButtonType.ButtonNone, true);
		}

        /// <summary>
        /// Sets the FEM checkbox.
        /// </summary>
        public void FemChecked(bool b)
        {
            // The row is found by its key, not by its display position.
            layerGrid.SetValue(idFem, b);
        }
	}
}
