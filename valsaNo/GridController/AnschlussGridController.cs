/*
 * Shows a wall's connection ranges and the selected connection in a property grid. The constructor
 * builds three rows once: two in the wall-connection category and one in the ceiling-connection
 * category. After that, each assignment to AnschlussBereiche or AnschlussMatte re-runs UpdateGrid.
 * UpdateGrid writes the type text and a freshly built list of range names into the grid.
 */
using System;
using System.Collections.Generic;

using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.GridController
{
    public class AnschlussGridController
    {
        // Konstanten einer Eigenschaft
        private const string catWandAnschluss = "Wandanschluss";
        private const string catDeckenAnschluss = "Deckenanschluss";

        public const int idBereich = 1;
        public const int idTyp = 2;
        public const int idDecke = 3;

        // das Control
        private AxFLPropList grid;

        // Liste von Anschlüssen
        List<AnschlussBereich> anschlussBereiche = new List<AnschlussBereich>();
        /// <summary>
        /// Assigning a new list rebuilds the range names in the grid at once; adding to or removing
        /// from the current list in place does not refresh the grid.
        /// </summary>
        public List<AnschlussBereich> AnschlussBereiche
        {
            get { return anschlussBereiche; }
            set { 
                anschlussBereiche = value;
                UpdateGrid();
            }
        }
        /// <summary>
        /// Starts empty and is shown in both the type row and the ceiling row; nothing in this
        /// class assigns it afterwards.
        /// </summary>
        private string wandAnschlussTyp = "";
        private Matte matte;
        /// <summary>
        /// Only stores the mat and triggers a refresh; UpdateGrid does not read the mat itself.
        /// </summary>
        public Matte AnschlussMatte
        {
            get { return matte; }
            set 
            { 
                matte = value;
                UpdateGrid();
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="grid">Grid Controll</param>
        public AnschlussGridController(AxFLPropList grid)
        {
            this.grid = grid;
            InitGrid();
        }

        private void InitGrid()
        {
            grid.AddPropertyCombobox(idBereich, catWandAnschluss, "Anschlussbereich", GetAnschlussBereichsNamen(),
                                "", 0, 
                                eButtonType.ButtonElipsis, true);

            grid.AddProperty(idTyp, catWandAnschluss, "Anschlussauswahl", wandAnschlussTyp, "",
                               2, PropAlignment.AlignRight,
                               eButtonType.ButtonElipsis, true);

            grid.AddProperty(idDecke, catDeckenAnschluss, catDeckenAnschluss, wandAnschlussTyp, "",
                    2, PropAlignment.AlignRight,
                    eButtonType.ButtonElipsis, true);
        }

        /// <summary>
        /// Aktualisiert das Grid, in dem die Eigenschaften eines Anschlusses angezeigt und geändert
        /// werden können
        /// </summary>
        private void UpdateGrid()
        {
            // Any exception from the grid is caught and dropped, so a failing call leaves the rows
            // as far as they got.
            try
            {
                grid.SetValue(idTyp, wandAnschlussTyp);
                grid.SetValue(idBereich, GetAnschlussBereichsNamen());               
            }
            catch (Exception exp)
            {
                exp.ToString();
            }
        }

        /// <summary>
        /// Builds one display name per range as the type followed by the range in metres, so a
        /// range from 1 to 3 ends in " (1 m - 3 m)". An empty list yields a single empty string, so
        /// the combobox still gets one entry.
        /// </summary>
        private string[] GetAnschlussBereichsNamen()
        {
            string[] wandAnschlussName;
            if (this.anschlussBereiche.Count == 0)
            {
                wandAnschlussName = new string[1] { "" };
            }
            else
            {
                wandAnschlussName = new string[this.anschlussBereiche.Count];
                int i = 0;
                foreach (AnschlussBereich aB in this.anschlussBereiche)
                {
                    wandAnschlussName[i] = aB.AnschlussTyp + " (" + aB.Von + " m - " + aB.Bis + " m)";
                    i++;
                }
            }
            return wandAnschlussName;
        }

        /// <summary>
        /// Setzt den Focus auf das erste Element im Grid.
        /// </summary>
        public void SetFocusOnFirstElement()
        {
            grid.SetCurrentItemId(idBereich, false);
        }                       
    }
}
