/*
 * Keeps a property list in step with one WandSchlitz. The constructor builds all six rows once
 * from a default slot. Each later assignment to the WandSchlitz property only rewrites the row
 * values by id. The numeric rows show three decimals in metres, and the wall side is a combobox
 * whose index follows the seiten array. Only the property setter updates the grid; the ws field
 * does not.
 */
using System;
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.GridController
{
    /// <summary>
    /// Property list for one wall slot, with the wall side chosen from a combobox.
    /// </summary>
    [Serializable]
    public class WandSchlitzGridController
    {
        private AxFLPropList grid;
        private const string catWandSchlitz = "Wandschlitz";        
        
        /// <summary>
        /// These ids are the grid's row keys and do not follow the order in which rows are added: X
        /// has id 1 but is added fourth.
        /// </summary>
        public const int idX = 1;
        public const int idY = 2;
        public const int idBreite = 3;
        public const int idHoehe = 4;
        public const int idTiefe = 5;
        public const int idSeite = 6;

        private WandSchlitz ws;
        public WandSchlitz WandSchlitz 
        {
            set
            {
                ws = value;
                UpdateGrid();
            }
            get { return ws; }
        }
        /// <summary>
        /// Index 0 is vorne and index 1 is hinten, matching the WandSeite checks in UpdateGrid.
        /// </summary>
        public string[] seiten = { "vorne", "hinten" };

        /// <summary>
        /// The rows must exist before any assignment, because UpdateGrid only sets values on rows
        /// that InitGrid has already created.
        /// </summary>
        public WandSchlitzGridController(AxFLPropList grid)
        {
            this.grid = grid;
            ws = new WandSchlitz();
            InitGrid();
        }

        private void InitGrid()
        {           
            // Each numeric row gets 3 decimal places and left alignment, and the SetUnit call
            // after it marks that row in metres.
            grid.AddProperty(idBreite, catWandSchlitz, "Breite", ws.Breite, "Breite der Aussparung", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idBreite, "m");
            grid.AddProperty(idHoehe, catWandSchlitz, "Hoehe", ws.Hoehe, "Höhe der Aussparung", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idHoehe, "m");
            grid.AddProperty(idTiefe, catWandSchlitz, "Tiefe", ws.Tiefe, "Höhe der Aussparung", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idTiefe, "m");
            grid.AddProperty(idX, catWandSchlitz, "X", ws.X, "Abstand in x-Richtung vom linken Rand der Wand bis zum linken Rand der Aussparung",
                             3, PropAlignment.AlignLeft);
            grid.SetUnit(idX, "m");
            grid.AddProperty(idY, catWandSchlitz, "Y", ws.Y, "Abstand in y-Richtung vom untern Rand der Wand bis zum unteren Rand der Aussparung",
                              3, PropAlignment.AlignLeft);
            grid.SetUnit(idY, "m");
            grid.AddPropertyCombobox(idSeite, catWandSchlitz, "Wandseite", seiten, "");
           
        }

        private void UpdateGrid()
        {
            // If the side is neither vorne nor hinten, the selection from the previous slot stays
            // in place.
            if (ws.Seite == WandSeite.Aussen)
            {
                // 6 is idSeite, the side combobox.
                grid.SetSelectedIndex(6, 0);
            }
            // WandSeite.Aussen selects index 0 (vorne) above and Innen selects index 1 (hinten)
            // here; the two checks are independent ifs.
            if (ws.Seite == WandSeite.Innen)
            {
                grid.SetSelectedIndex(6, 1);
            }
            grid.SetValue(idBreite, ws.Breite);
            grid.SetValue(idHoehe, ws.Hoehe);
            grid.SetValue(idTiefe, ws.Tiefe);
            grid.SetValue(idX, ws.X);
            grid.SetValue(idY, ws.Y);
        }

        /// <summary>
        /// Id 1 is the X row, not Breite, which InitGrid adds first.
        /// </summary>
        public void SetFocusOnFirstElement()
        {
            grid.SetCurrentItemId(1, false);
        }
    }
}
