/*
 * Shows one WandSchnitt in a property list with three rows: a name, a position in metres and a
 * direction combobox. The constructor adds the rows once from a default section. Assigning
 * WandSchnitt writes the name and position, then picks the combobox index from the direction.
 */
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.GridController
{
    /// <summary>
    /// Property list for one wall section: its name, its position in metres and its direction.
    /// </summary>
    public class WandSchnittGridController
    {
        private AxFLPropList grid;
        private const string catWandSchnitt = "Wandschnitt";
        /// <summary>
        /// Ids 1 to 3 match the order in which InitGrid adds the rows, so id 1 in
        /// SetFocusOnFirstElement is the Bezeichnung row.
        /// </summary>
        public const int idBezeichnung = 1;
        public const int idLage = 2;
        public const int idRichtung = 3;
        

        private WandSchnitt ws;
        public WandSchnitt WandSchnitt
        {
            set
            {
                ws = value;
                UpdateGrid();
            }
            get { return ws; }
        }
        /// <summary>
        /// Index 0 is horizontal and index 1 is vertikal, matching the Ausrichtung checks in
        /// UpdateGrid.
        /// </summary>
        public string[] richtungen = { "horizontal", "vertikal" };

        public WandSchnittGridController(AxFLPropList grid)
        {
            this.grid = grid;
            // The default section gives InitGrid values to show before a real one is assigned, and
            // UpdateGrid relies on these rows already existing.
            ws = new WandSchnitt();
            InitGrid();
        }

        private void InitGrid()
        {
            grid.AddProperty(idBezeichnung, catWandSchnitt, "Bezeichnung", ws.Bezeichnung, "", 3, PropAlignment.AlignLeft);
            grid.AddProperty(idLage, catWandSchnitt, "Lage", ws.Lage, "", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idLage, "m");
            grid.AddPropertyCombobox(idRichtung, catWandSchnitt, "Richtung", richtungen, "");
            
        }

        private void UpdateGrid()
        {
            grid.SetValue(idBezeichnung, ws.Bezeichnung);
            grid.SetValue(idLage, ws.Lage);
            
            if (ws.Richtung == Ausrichtung.Horizontal)
            {
                // 3 is idRichtung, the direction combobox.
                grid.SetSelectedIndex(3, 0);
            }
            // Horizontal and Vertikal are checked separately. Any other Ausrichtung leaves the
            // previous selection in place, while the name and position above are still written.
            if (ws.Richtung == Ausrichtung.Vertikal)
            {
                grid.SetSelectedIndex(3, 1);
            }
           
        }

        public void SetFocusOnFirstElement()
        {
            grid.SetCurrentItemId(1, false);
        }
    }
}
