using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;

namespace raltaVia.Controller.GridController
{
	public class LayerGridController
	{
		private AxFLPropList layerGrid;

		private const string catDarstellung = "Anzeige";

        /// <summary>
        /// These ids must match the ids passed to AddPropertyCheckbox below.
        /// </summary>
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

			layerGrid.Clear();
			
			// Rows are added in the order 1, 2, 3, 5, 4, 6, 7, so FEM is listed after the
			// connection systems but keeps id 4. FEM starts unchecked; all other layers start
			// checked.
			layerGrid.AddPropertyCheckbox(1, catDarstellung, "Geometrie", true, "", false, eButtonType.ButtonNone, true);
            layerGrid.AddPropertyCheckbox(2, catDarstellung, "Umrisse", true, "", false, eButtonType.ButtonNone, true);
			layerGrid.AddPropertyCheckbox(3, catDarstellung, "Matten", true, "", false, eButtonType.ButtonNone, true);
            layerGrid.AddPropertyCheckbox(5, catDarstellung, "Anschlusssysteme", true, "", false, eButtonType.ButtonNone, true);
            layerGrid.AddPropertyCheckbox(4, catDarstellung, "FEM", false, "", false, eButtonType.ButtonNone, true);
            layerGrid.AddPropertyCheckbox(6, catDarstellung, "Distanzkörbe", true, "", false, eButtonType.ButtonNone, true);
			layerGrid.AddPropertyCheckbox(7, catDarstellung, "Hilfen", true, "", false, eButtonType.ButtonNone, true);
		}

        /// <summary>
        /// Sets the FEM checkbox by its literal id 4, the same value as idFem.
        /// </summary>
        public void FemChecked(bool b)
        {
            layerGrid.SetValue(4, b);
        }
	}
}
