using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.GridController
{
    /// <summary>
    /// Klasse zur Steuerung des Grids für eine Abgehende Wand. Die Init und Refresh-Routinen rufen das
    /// Grid Control fuer die Eingabe der Wandeigenschaften auf.
    /// </summary>
    public class AbgehendeWandGridController
    {
        // Konstanten einer Eigenschaft
        private const string catAbgehendeWand = "Abgehende Wand";

        /// <summary>
        /// These ids are the keys for SetValue, SetEnabled and SetSelectedIndex below, so each must
        /// be unique within this grid.
        /// </summary>
        public const int idLage = 1;
        public const int idHoehe = 2;
        public const int idDicke = 3;
        public const int idSeite = 4;
        public const int idFuge = 5;

        // das Control
        private AxFLPropList grid;

        // die abgehende Wand
        AbgehendeWand aw;
        /// <summary>
        /// Setting the wall refreshes the grid at once. The value and its Wand must be non-null,
        /// because UpdateGrid reads aw.Wand.Hoehe with no guard or catch.
        /// </summary>
        public AbgehendeWand AbgehendeWand
        {
            get { return aw; }
            set 
            { 
                aw = value;
                UpdateGrid();
            }
        }
        /// <summary>
        /// The order must match UpdateGrid: index 0 is WandSeite.Aussen and index 1 is
        /// WandSeite.Innen.
        /// </summary>
        string[] seiten = new string[] { "vorne", "hinten" };


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="grid">Zu verwendendes Grid Controll</param>
        public AbgehendeWandGridController(AxFLPropList grid)
        {
            this.grid = grid;
            // A default wall gives InitGrid its starting values. The constructor does not call
            // UpdateGrid, so Wand need not be set yet.
            aw = new AbgehendeWand();
            InitGrid();
        }

        /// <summary>
        /// Initialisiert das Grid fuer die Eingabe der Wandeigenschaften
        /// </summary>
        private void InitGrid()
        {
            grid.AddProperty(idLage, catAbgehendeWand, "Lage", aw.Lage,
                                "", 3, PropAlignment.AlignRight,
                                eButtonType.ButtonNone, true);
            grid.SetUnit(idLage, "m");

            grid.AddProperty(idDicke, catAbgehendeWand, "Dicke", aw.Dicke,
                                "", 3, PropAlignment.AlignRight,
                                eButtonType.ButtonNone, true);
            grid.SetUnit(idDicke, "m");

            grid.AddProperty(idHoehe, catAbgehendeWand, "Höhe", aw.Hoehe,
                                "", 3, PropAlignment.AlignRight,
                                eButtonType.ButtonNone, true);
            grid.SetUnit(idHoehe, "m");

            grid.AddPropertyCombobox(idSeite, catAbgehendeWand, "Wandseite", seiten,
                                "", 0,
                                eButtonType.ButtonNone, true);

            grid.AddPropertyCheckbox(idFuge,
                                    catAbgehendeWand,
                                    "Arbeitsfuge",
                                    aw.HasArbeitsFuge,
                                    "",
                                    false,
                                    eButtonType.ButtonNone ,
                                    true);
        }

        /// <summary>
        /// Aktualisiert das Grid, in dem die Eigenschaften einer Abgehenden Wand angezeigt und geändert
        /// werden können
        /// </summary>
        private void UpdateGrid()
        {
            grid.SetValue(idLage, aw.Lage);

            // A connecting wall lower than its main wall forces the working joint on and locks the
            // checkbox. The model is changed here, before the checkbox value is written further
            // down, so the grid shows the forced value. Raising the height later re-enables the
            // box but leaves the flag true.
            if (aw.Hoehe < aw.Wand.Hoehe) // AW Höhe < Wand Höhe -> Arbeitsfuge ist default
            {
                aw.HasArbeitsFuge = true;
                grid.SetEnabled(idFuge, 0);
            }
            else // hier kann der Benutzer das Feld beschreiben
                grid.SetEnabled(idFuge, 1);

            grid.SetValue(idHoehe, aw.Hoehe);

            grid.SetValue(idDicke, aw.Dicke);

            // If Seite is neither value, the previous selection stays.
            if (aw.Seite == WandSeite.Aussen)
                grid.SetSelectedIndex(idSeite, 0);
            if (aw.Seite == WandSeite.Innen)
                grid.SetSelectedIndex(idSeite, 1);

            grid.SetValue(idFuge, aw.HasArbeitsFuge);
        }

        /// <summary>
        /// Setzt den Focus auf das erste Element im Grid.
        /// </summary>
        public void SetFocusOnFirstElement()
        {
            // Lage is the first row added in InitGrid.
            grid.SetCurrentItemId(idLage, false);
        }
    }
}
