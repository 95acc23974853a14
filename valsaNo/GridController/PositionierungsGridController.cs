
/*
 * Shows the positioning settings of a PositionsVerwaltung in a property grid: the start position,
 * the fill-gaps flag and a row for re-positioning. The constructor stores the instance and calls
 * InitGrid. InitGrid is public and copies both values from posVerw when it runs, so the rows show
 * the state at that moment. The controller itself does not write these values to the grid again
 * afterwards.
 */
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;

namespace valsaNo.GridController
{
    public class PositionierungsGridController
    {
        // Konstanten einer Eigenschaft
        private const string catPositionierung = "Positionierung";

        public const int idStartPosition = 1;
        public const int idLueckenFuellen = 2;
        public const int idNeuBtn = 3;

        // das Control
        private AxFLPropList grid;

        // die Positionierung
        PositionsVerwaltung posVerw;
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="grid">Zu verwendendes Grid Controll</param>
        public PositionierungsGridController(AxFLPropList grid, PositionsVerwaltung posVerwaltung)
        {
            this.grid = grid;
            // Keeps the instance passed in; Form1 passes the one from
            // PositionsVerwaltung.GetInstance().
            posVerw = posVerwaltung;
            InitGrid();
        }

        /// <summary>
        /// Initialisiert das Grid fuer die Eingabe der Positionierung
        /// </summary>
        public void InitGrid()
        {
            // The start position is shown with zero decimals.
            grid.AddProperty(idStartPosition, catPositionierung, "Startposition", posVerw.StartPosition,
                                "", 0, PropAlignment.AlignRight,
                                eButtonType.ButtonNone, true);

            grid.AddPropertyCheckbox(idLueckenFuellen,
                                    catPositionierung,
                                    "Lücken füllen",
                                    posVerw.LueckenFuellen,
                                    "",
                                    false,
                                    eButtonType.ButtonNone,
                                    true);

            // This row carries the value 0 and an ellipsis button instead of a setting.
            grid.AddProperty(idNeuBtn, catPositionierung, 
                                    "neu positionieren",
                                    0,
                                    "",
                                    0, 
                                    PropAlignment.AlignRight,
                                    eButtonType.ButtonElipsis, 
                                    true);
        }

        /// <summary>
        /// Aktualisiert das Grid
        /// </summary>
        private void UpdateGrid()
        {
        }


        /// <summary>
        /// Setzt den Focus auf das erste Element im Grid.
        /// </summary>
        public void SetFocusOnFirstElement()
        {
            grid.SetCurrentItemId(idStartPosition, false);
        }
    }
}
