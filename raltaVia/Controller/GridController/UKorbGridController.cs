/*
 * Shows and edits the data of a Distanzkorb area in a property grid. InitGrid creates all items
 * from the current field values, UpdateGrid writes field values into the existing items by id
 * without rebuilding, and assigning Modus enables or disables items for the area, type or text
 * step. Fields change through the properties and reach the grid only on the next UpdateGrid. The
 * list of existing areas is shared by reference through VorhandeneFlaechen and copied into the
 * combobox on each update, and Clone returns a shallow copy that shares grid and list with the
 * original.
 */
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using System;
using System.Collections.Generic;

namespace raltaVia.Controller.GridController
{
    /// <summary>
    /// Der GridController, der vom UKorbState aus gesteuert wird. Im Grid werden Informationen aus dem Distanzkorb angezeigt.
    /// 
    /// </summary>
    public class UKorbGridController : ICloneable
    {
        #region Konstante

        /// <summary>
        /// Category captions; catArea is also used as the caption of the area item.
        /// </summary>
        private const string catArea = "Fläche";
        private const string catKorb = "Distanzkörbe";

        /// <summary>
        /// Ids used by every AddProperty, SetValue, SetUnit and SetEnabled call to address an item;
        /// idPosBez, numbered 15, is added right after the Typ item.
        /// </summary>
        public const int idAbstand = 1;
        public const int idElemInfo = 2;
        public const int idPolyCloseBtn = 3;
        public const int idFlaeche = 4;
        public const int idTyp = 5;
        public const int idFaktor = 6;
        public const int idLfm = 7;
        public const int idAnzahl = 8;
        public const int idBauteilFaktor = 9;
        public const int idVerlegeFaktor = 10;
        public const int idGewicht = 11;
        public const int idUebernehmenBtn = 12;
        public const int idFlaecheCB = 13;
        public const int idDelBtn = 14;

        public const int idPosBez = 15;

        #endregion

        #region private Variablen

        /// <summary>
        /// The grid every item call in this class goes to.
        /// </summary>
        private AxFLPropList grid;
        private double abstand;
        private string elementInfo;
        private double flaeche;
        private string typ;
        private string posBez = string.Empty;
        private double faktor;
        private double lfm;
        private int btFaktor; 
        private int vFaktor;
        private int anzahl;
        private double gewicht;
        /// <summary>
        /// Index into flaechenNamen for the combobox selection; it defaults to 0, the empty first
        /// entry.
        /// </summary>
        private int selectedFlaechenIndex;

        #endregion


        #region public Variablen

        /// <summary>
        /// Stellt das Grid, an welchem der Controller festhaengt dar.
        /// </summary>
        public AxFLPropList Grid
        {
            get { return grid; }
            // Replacing the grid adds no items to it; InitGrid must run before UpdateGrid or Modus
            // address items on the new grid.
            set { grid = value; }
        }
        
        public double Abstand
        {
            get
            {
                return abstand;
            }
            set
            {
                abstand = value;
            }
        }

        public double Flaeche
        {
            get
            {
                return flaeche;
            }
            set
            {
                flaeche = value;
            }
        }

        public double Faktor
        {
            get
            {
                return faktor;
            }
            set
            {
                faktor = value;
            }
        }

        public double Lfm
        {
            get
            {
                return lfm;
            }
            set
            {
                lfm = value;
            }
        }

        public int Bauteilfaktor
        {
            get
            {
                return btFaktor;
            }
            set
            {
                btFaktor = value;
            }
        }

        public int Verlegefaktor
        {
            get
            {
                return vFaktor;
            }
            set
            {
                vFaktor = value;
            }
        }

        public int Anzahl
        {
            get
            {
                return anzahl;
            }
            set
            {
                anzahl = value;
            }
        }

        public List<string> VorhandeneFlaechen
        {
            get
            {
                // Returns the live list, not a copy; callers add or remove entries in place, and
                // the combobox shows them after the next UpdateGrid.
                return vorhFlaechen;
            }
        }

        public string Typ
        {
            get
            {
                return typ;
            }
            set
            {
                typ = value;
            }
        }

        public string PositionsBezeichnung
        {
            get
            {
                return posBez;
            }
            set
            {
                posBez = value;
            }
        }

        public double Gewicht
        {
            get { return gewicht; }
            set { gewicht = value; }
        }

        public int SelectedFlaechenIndex
        {
            get { return selectedFlaechenIndex; }
            set { selectedFlaechenIndex = value; }
        }
        
        /// <summary>
        /// Combobox entries as last pushed to the grid. They start as one empty string so InitGrid
        /// has an entry before any area exists, and field initializers run before the constructor
        /// body, so vorhFlaechen exists when the constructor adds to it.
        /// </summary>
        private string[] flaechenNamen = new string[] { "" };
        private List<string> vorhFlaechen = new List<string>();
        #endregion

        /// <summary>
        /// Anzeigemodus des Grids; bestimmt, welche Felder aktiviert sind.
        /// </summary>
        public enum AnzeigeModus : int
        {
            /// <summary>
            /// AREA enables the area inputs, TYPE the basket parameters and Übernehmen, TEXT none
            /// of these; all three keep the area combobox enabled and the delete button disabled.
            /// </summary>
            AREA = 0,
            TYPE = 1,
            TEXT = 2
        }
        
        /// <summary>
        /// Defaults to AREA, but SetupGridItems runs only from the Modus setter, so until Modus is
        /// assigned the items keep the state InitGrid gave them.
        /// </summary>
        private AnzeigeModus aMode;
        public AnzeigeModus Modus 
        {
            get { return this.aMode; }
            set
            {
                this.aMode = value;
                // Assigning the same mode again still repeats every SetEnabled call.
                SetupGridItems(aMode);
            }
        }

        #region Konstruktoren

        /// <summary>
        /// dk must not be null, since its Bezeichnung is the initial type.
        /// </summary>
        public UKorbGridController(AxFLPropList grid, clsDistanzKorb dk)
        {
            this.grid = grid;
            this.abstand = 0.0;
            this.elementInfo = "";
            this.flaeche = 0.0;
            this.typ = dk.Bezeichnung;
            this.posBez = string.Empty;
            // Initial values shown under 'Stück/m²' and 'lfm/m²'; both integer factors start at 1,
            // and anzahl and gewicht at 0.
            this.faktor = 0.8;
            this.lfm = 1.25;
            this.btFaktor = 1; 
            this.vFaktor = 1;
            this.anzahl = 0;
            // Keeps the list in step with the initial flaechenNamen of one empty entry, so index 0
            // is valid on the first UpdateGrid.
            this.vorhFlaechen.Add("");
            this.InitGrid();
        }
        #endregion


        #region private Methoden

        /// <summary>
        /// Initialisierung des Grid
        /// </summary>
        public void InitGrid()
        {
            // Clears and adds every item from the current fields; the current mode is not
            // reapplied here.
            this.grid.Clear();
            this.grid.AddProperty(idAbstand, catArea, "Schalkantenabstand", this.abstand, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
            this.grid.SetUnit(idAbstand, "m");
            this.grid.AddProperty(idElemInfo, catArea, "Elemente wählen", this.elementInfo, "");
            this.grid.AddProperty(idPolyCloseBtn, catArea, "Umriss schließen", 10, "", 3, PropAlignment.AlignCenter, eButtonType.ButtonButton, false);
            this.grid.AddProperty(idFlaeche, catArea, catArea, this.flaeche, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
            this.grid.SetUnit(idFlaeche, "m²");
            this.grid.AddProperty(idTyp, catKorb, "Typ", this.typ, "", 2, PropAlignment.AlignLeft, eButtonType.ButtonElipsis, true);
            this.grid.AddProperty(idPosBez, catKorb, "altern. Positionsbezeichnung", this.posBez, "", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
            this.grid.AddProperty(idFaktor, catKorb, "Stück/m²", this.faktor, "", 1, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
            this.grid.AddProperty(idLfm, catKorb, "lfm/m²", this.lfm, "", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
            this.grid.AddProperty(idBauteilFaktor, catKorb, "Bauteilfaktor", this.btFaktor, "", 1, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
            this.grid.AddProperty(idVerlegeFaktor, catKorb, "Verlegefaktor", this.vFaktor, "", 1, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
            this.grid.AddProperty(idAnzahl, catKorb, "Anzahl", this.anzahl, "", 0, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
            this.grid.AddProperty(idGewicht, catKorb, "Gesamtgewicht", this.gewicht, "", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
            this.grid.SetUnit(idGewicht, "kg");
            this.grid.AddProperty(idUebernehmenBtn, catKorb, "Übernehmen", 10, "", 3, PropAlignment.AlignCenter, eButtonType.ButtonButton, false);
            // The combobox is filled from flaechenNamen as it stands, which is one empty entry
            // until UpdateGrid copies the list.
            this.grid.AddPropertyCombobox(idFlaecheCB, catKorb, "vorh. Flächen", this.flaechenNamen, "", 0, eButtonType.ButtonNone, true);
            this.grid.AddProperty(idDelBtn, catKorb, "Löschen", 10, "", 3, PropAlignment.AlignCenter, eButtonType.ButtonButton, false);
        }

        #endregion

        #region public Methoden

        public void UpdateGrid()
        {
            // Writes values into the existing items by id and leaves their enabled states as they
            // are; the items must exist from InitGrid.
            this.grid.SetValue(idAbstand, this.abstand);
            this.grid.SetValue(idElemInfo, this.elementInfo);
            this.grid.SetValue(idFlaeche, this.flaeche);
            this.grid.SetValue(idTyp, this.typ);
            this.grid.SetValue(idPosBez, this.posBez);
            this.grid.SetValue(idFaktor, this.faktor);
            this.grid.SetValue(idLfm, this.lfm);
            this.grid.SetValue(idBauteilFaktor, this.btFaktor);
            this.grid.SetValue(idVerlegeFaktor, this.vFaktor);
            this.grid.SetValue(idAnzahl, this.anzahl);
            this.grid.SetValue(idGewicht, this.gewicht);
            // Copies the list to a new array before pushing it, and sets the index afterwards so
            // it refers to the new entries; for example, list {"", "A", "B"} with index 2 selects
            // "B".
            this.flaechenNamen = this.VorhandeneFlaechen.ToArray();
            this.grid.SetValue(idFlaecheCB, this.flaechenNamen);
            // In the default unchecked context the short cast wraps values above 32767.
            this.grid.SetSelectedIndex(idFlaecheCB, (short)this.selectedFlaechenIndex);
        }


        /// <summary>
        /// In dieser Methode werden die Buttons etc deaktiviert und aktiviert, je nach Modus, in dem sich der
        /// Benutzer befindet. 
        /// </summary>
        /// <param name="mode">The mode.</param>
        private void SetupGridItems(AnzeigeModus mode)
        {
            // A value outside the three members matches no case and leaves every item as it was.
            switch (mode)
            {
                case AnzeigeModus.AREA:

                    this.grid.SetEnabled(idAbstand, 1);
                    this.grid.SetEnabled(idElemInfo, 1);
                    this.grid.SetEnabled(idPolyCloseBtn, 1);
                    this.grid.SetEnabled(idFlaeche, 1);
                    this.grid.SetEnabled(idTyp, 0);
                    this.grid.SetEnabled(idPosBez, 0);
                    this.grid.SetEnabled(idFaktor, 0);
                    this.grid.SetEnabled(idLfm, 0);
                    this.grid.SetEnabled(idBauteilFaktor, 0);
                    this.grid.SetEnabled(idVerlegeFaktor, 0);
                    this.grid.SetEnabled(idUebernehmenBtn, 0);
                    this.grid.SetEnabled(idFlaecheCB, 1);
                    this.grid.SetEnabled(idDelBtn, 0);
                    break;

                // TYPE locks the area inputs while the basket parameters and Übernehmen can be
                // used.
                case AnzeigeModus.TYPE:

                    this.grid.SetEnabled(idAbstand, 0);
                    this.grid.SetEnabled(idElemInfo, 0);
                    this.grid.SetEnabled(idPolyCloseBtn, 0);
                    this.grid.SetEnabled(idFlaeche, 0);
                    this.grid.SetEnabled(idTyp, 1);
                    this.grid.SetEnabled(idPosBez, 1);
                    this.grid.SetEnabled(idFaktor, 1);
                    this.grid.SetEnabled(idLfm, 1);
                    this.grid.SetEnabled(idBauteilFaktor, 1);
                    this.grid.SetEnabled(idVerlegeFaktor, 1);
                    this.grid.SetEnabled(idUebernehmenBtn, 1);
                    this.grid.SetEnabled(idFlaecheCB, 1);
                    this.grid.SetEnabled(idDelBtn, 0);
                    break;

                case AnzeigeModus.TEXT:

                    // TEXT leaves only the area combobox enabled.
                    this.grid.SetEnabled(idAbstand,0);
                    this.grid.SetEnabled(idElemInfo, 0);
                    this.grid.SetEnabled(idPolyCloseBtn, 0);
                    this.grid.SetEnabled(idFlaeche, 0);
                    this.grid.SetEnabled(idTyp, 0);
                    this.grid.SetEnabled(idPosBez, 0);
                    this.grid.SetEnabled(idFaktor, 0);
                    this.grid.SetEnabled(idLfm, 0);
                    this.grid.SetEnabled(idBauteilFaktor, 0);
                    this.grid.SetEnabled(idVerlegeFaktor, 0);
                    this.grid.SetEnabled(idUebernehmenBtn, 0);
                    this.grid.SetEnabled(idFlaecheCB, 1);
                    this.grid.SetEnabled(idDelBtn, 0);
                    break;
            }
        }

        /// <summary>
        /// Shallow Copy des Controllers
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies references, so the copy shares grid, vorhFlaechen and
            // flaechenNamen with the original; adding to the list through either object changes
            // both.
            var copy =  (UKorbGridController)this.MemberwiseClone();

            return copy;
        }

        #endregion

    }
}
