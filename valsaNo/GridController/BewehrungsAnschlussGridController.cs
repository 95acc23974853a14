/*
 * Shows a reinforcement connection's designation as a combobox in a property grid. The constructor
 * adds the single row from the current Bezeichnungen. Form1 sets Bezeichnungen to the distinct
 * EBEA names right after construction, and the grid receives that list on the next assignment to
 * BewehrungsAnschluss. That assignment writes the list again and selects the entry equal to the
 * connection's designation.
 */
using System;

using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using alraNor.Anschluesse;

namespace valsaNo.GridController
{
    public class BewehrungsAnschlussGridController
    {
        // Konstanten einer Eigenschaft
        private const string catTitle = "Bewehrungsanschluss";
        public const int idBez = 1;

        // das Control
        private AxFLPropList grid;

        private BewehrungsAnschluss ba;
        public BewehrungsAnschluss BewehrungsAnschluss
        {
            get { return ba; }
            set
            {
                ba = value;
                UpdateGrid();
            }
        }
        /// <summary>
        /// Starts as one blank entry, which InitGrid uses to build the combobox.
        /// </summary>
        private string[] mBez = new string[] { " " };
        public string[] Bezeichnungen
        {
            set { mBez = value; }
            get { return mBez; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="grid">Zu verwendendes Grid Controll</param>
        public BewehrungsAnschlussGridController(AxFLPropList grid)
        {
            this.grid = grid;
            InitGrid();
        }

        /// <summary>
        /// Initialisiert das Grid
        /// </summary>
        private void InitGrid()
        {
            grid.AddPropertyCombobox(idBez, catTitle, "Bezeichnung", mBez,
                                "", 0,
                                eButtonType.ButtonNone, true);
        }

        /// <summary>
        /// Aktualisiert das Grid
        /// </summary>
        private void UpdateGrid()
        {
            // Exceptions are caught and dropped, for example when no connection is assigned yet.
            try
            {
                grid.SetValue(idBez, mBez);
                // Counts up to the first equal designation; with no match the index ends at
                // mBez.Length, one past the last entry.
                int index = 0;
                for (int i = 0; i < mBez.Length; i++)
                {
                    if (ba.ElementBezeichnung.Equals(mBez[i]))
                        break;
                    else
                        index++;
                }
                grid.SetSelectedIndex(idBez, (short)index);
            }
            catch (Exception exp)
            {
                exp.ToString();
            }

        }

        /// <summary>
        /// Setzt den Focus auf das erste Element im Grid.
        /// </summary>
        public void SetFocusOnFirstElement()
        {
            grid.SetCurrentItemId(idBez, false);
        }

    }
}
