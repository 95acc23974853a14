/*
 * Edits one WandAussparung through an AxFLPropList grid. InitGrid registers a type combobox and
 * four items shown in m, and assigning the WandAussparung property pushes the object's values into
 * them. The constructor seeds the items from a new default WandAussparung.
 */
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.GridController
{
    public class WandAussparungsGridController
    {
        private AxFLPropList grid;
        private const string catWandAussparung = "Wandaussparung";
        public const int idTyp = 1;
        public const int idX = 2;
        public const int idY = 3;
        public const int idBreite = 4;
        public const int idHoehe = 5;

        private WandAussparung wa;
        public WandAussparung WandAussparung
        {
            set
            {
                wa = value;
                UpdateGrid();
            }
            get { return wa; }
        }
        /// <summary>
        /// Combobox entries by index are 0 Rechteck and 1 Kreis; UpdateGrid selects these indices
        /// for Typ.RECHTECK and Typ.KREIS, so the order must stay fixed.
        /// </summary>
        public string[] typen = { "Rechteck", "Kreis" };

        public WandAussparungsGridController(AxFLPropList grid)
        {
            this.grid = grid;
            // A default object gives InitGrid values to show; no combobox entry is selected until
            // the property is assigned, because UpdateGrid is not called here.
            wa = new WandAussparung();
            InitGrid();
        }

        private void InitGrid()
        {
            grid.AddPropertyCombobox(idTyp, catWandAussparung, "Typ", typen, "");
            grid.AddProperty(idBreite, catWandAussparung, "Breite", wa.Breite, "Breite der Aussparung", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idBreite, "m");
            grid.AddProperty(idHoehe, catWandAussparung, "Hoehe", wa.Hoehe, "Höhe der Aussparung", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idHoehe, "m");
            grid.AddProperty(idX, catWandAussparung, "X", wa.X, "Abstand in x-Richtung vom linken Rand der Wand bis zum linken Rand der Aussparung",
                             3, PropAlignment.AlignLeft);
            grid.SetUnit(idX, "m");
            grid.AddProperty(idY, catWandAussparung, "Y", wa.Y, "Abstand in y-Richtung vom untern Rand der Wand bis zum unteren Rand der Aussparung",
                              3, PropAlignment.AlignLeft);
            grid.SetUnit(idY, "m");
        }

        private void UpdateGrid()
        {
            // For KREIS the Hoehe item is disabled, and for RECHTECK it is enabled again; a type
            // matching neither leaves the selection and enabled state as they were. Hoehe is still
            // written below in both cases.
            if (wa.AussparungsTyp == WandAussparung.Typ.RECHTECK)
            {
                grid.SetSelectedIndex(idTyp, 0);
                grid.SetEnabled(idHoehe, 1);
            }
            if (wa.AussparungsTyp == WandAussparung.Typ.KREIS)
            {
                grid.SetSelectedIndex(idTyp, 1);
                grid.SetEnabled(idHoehe, 0);
            }
            grid.SetValue(idBreite, wa.Breite);
            grid.SetValue(idHoehe, wa.Hoehe);
            grid.SetValue(idX, wa.X);
            grid.SetValue(idY, wa.Y);
        }

        public void SetFocusOnFirstElement()
        {
            grid.SetCurrentItemId(1, false);
        }
    }
}
