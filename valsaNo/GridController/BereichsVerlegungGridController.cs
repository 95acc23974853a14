/*
 * Holds the input values for laying mats over a range and mirrors them in a property grid with a
 * single category. The constructor sets defaults (6 m length, 2.5 m width, 0.2 m cross lap, 100 mm
 * spacings, the long diameter list), and InitGrid then adds all rows once. Assigning Matte runs
 * UpdateGrid, which writes the mat's type, position, size and layer. It then picks the diameter
 * list for the selected steel grade, carries the selected diameters over to that list, and finally
 * enables or disables inputs through SperreEingaben. Callers read entered values through the
 * properties; only Z and the two diameter getters compute their result instead of returning a
 * stored field.
 */
using System;
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.GridController
{
    /// <summary>
    /// Klasse zur Steuerung des Grids für die Bereichs gefuehrte Verlegung.
    /// Die Init und Refresh-Routinen rufen das
    /// Grid Control fuer die Eingabe der Mattendaten auf.
    /// </summary>
    class BereichsVerlegungGridController
    {
        private const string catMatte = "Matten";

        /// <summary>
        /// Every grid call addresses a row by one of these ids, so they must stay distinct.
        /// </summary>
        public const int idTyp = 1;
        public const int idBez = 2;
        public const int idXPosVon = 3;
        public const int idXPosBis = 4;
        public const int idYPos = 5;
        public const int idZPos = 6;
        public const int idLaenge = 7;
        public const int idBreite = 8;
        public const int idQuerUeb = 9;
        public const int idBewLage = 10;
        public const int idVerlegefaktor = 11;
        public const int idGrundBewehrung = 12;
        public const int idStahlGuete = 13;
        public const int idDurchmesserLaengs = 14;
        public const int idAbstandLaengs = 15;
        public const int idDurchmesserQuer = 16;
        public const int idAbstandQuer = 17;
        public const int idAutoBiegung = 18;
        public const int idBiegung = 19;
        public const int idHilfeBtn = 20;
        public const int idUebernehmenBtn = 21;

        // das Control
        private AxFLPropList grid;
        private Matte matte;

        /// <summary>
        /// The order gives the Mattenart indices UpdateGrid selects: 0 for a special mat, 1 for a
        /// stock mat.
        /// </summary>
        private string[] mArt = new string[] { "Spezialmatte", "Lagermatte" };
        private string[] mBez = new string[] { " " };
        /// <summary>
        /// Index 0 is the front layer and 1 the back; UpdateGrid picks 1 when the mat's Z is
        /// negative.
        /// </summary>
        private string[] mBewLage = new string[] { "vorne", "hinten" };
        /// <summary>
        /// Index 1 is the grade that switches UpdateGrid to the short diameter list; every other
        /// index uses the long list.
        /// </summary>
        private string[] stahlGueteList = new string[] { "B500A  (SIA)", "B500B  (SIA)", "BSt 500 S  (DIN 1045-1)" };
        /// <summary>
        /// Diameters are kept as strings for the comboboxes; the diameter getters turn the selected
        /// entry into an int with Convert.ToInt32.
        /// </summary>
        private string[] durchmesserListLong = new string[] { "6", "7", "8", "9", "10", "11", "12", "14", "16" };
        private string[] durchmesserListShort = new string[] { "8", "10", "12", "14", "16" };
        /// <summary>
        /// Refers to one of the two lists above; the selected diameter indices are read against
        /// whichever list it currently holds.
        /// </summary>
        private string[] durchmesserList;

        private double mLaenge;
        private double mBreite;
        private double mQuerUeb;
        private double mXVon;
        private double mXBis;
        private double mY;
        private double mZ;
        private double mBiegung;
        private int vFaktor;
        private bool grundBewehrung;
        private string stahlGuete;
        private int durchmesserLaengs;
        private int abstandLaengs;
        private int durchmesserQuer;
        private int abstandQuer;

        /// <summary>
        /// Combobox indices kept between updates; UpdateGrid writes them into the grid rather than
        /// reading the user's choice back.
        /// </summary>
        private int selectedStahlguetenIndex;
        private int selectedLangsDurchmesserIndex;
        private int selectedQuerDurchmesserIndex;

        #region Members und Properties
        /// <summary>
        /// These plain properties only store values; the grid shows a change only on the next Matte
        /// assignment, and several of them are not shown by UpdateGrid at all.
        /// </summary>
        public double Laenge
        {
            get { return mLaenge; }
            set { mLaenge = value; }
        }
        public double Breite
        {
            get { return mBreite; }
            set { mBreite = value; }
        }
        public double QuerUebergreifung
        {
            get { return mQuerUeb; }
            set { mQuerUeb = value; }
        }
        public double XVon
        {
            get { return mXVon; }
            set { mXVon = value; }
        }
        public double XBis
        {
            get { return mXBis; }
            set { mXBis = value; }
        }
        public double Y
        {
            get { return mY; }
            set { mY = value; }
        }
        /// <summary>
        /// The getter returns the grid's current Z value, not mZ; the setter only stores mZ, which
        /// InitGrid uses as the starting value.
        /// </summary>
        public double Z
        {
            get { return (double)grid.GetValue(idZPos); }
            set { mZ = value; }
        }
        public double Biegung
        {
            get { return mBiegung; }
            set { mBiegung = value; }
        }
        public int Verlegefaktor
        {
            get { return vFaktor; }
            set { vFaktor = value; }
        }
        public bool GrundBewehrung
        {
            get { return grundBewehrung; }
            set { grundBewehrung = value; }
        }
        public String StahlGuete
        {
            get { return stahlGuete; }
            set { stahlGuete = value; }
        }
        public int AbstandLaengs
        {
            get { return abstandLaengs; }
            set { abstandLaengs = value; }
        }
        public int AbstandQuer
        {
            get { return abstandQuer; }
            set { abstandQuer = value; }
        }
        public int DurchmesserLaengs
        {
            // There is no setter. The value is taken from the active list at the selected index.
            // UpdateGrid maps the index onto the new list when the grade switches lists.
            get { durchmesserLaengs = Convert.ToInt32(durchmesserList[SelectedLangsDurchmesserIndex]); return durchmesserLaengs; }
        }
        /// <summary>
        /// Works like DurchmesserLaengs for the cross bars; an index outside the active list makes
        /// the array access throw IndexOutOfRangeException.
        /// </summary>
        public int DurchmesserQuer
        {
            get { durchmesserQuer = Convert.ToInt32(durchmesserList[SelectedQuerDurchmesserIndex]); return durchmesserQuer; }
        }

        public int SelectedStahlguetenIndex
        {
            get { return selectedStahlguetenIndex; }
            set { selectedStahlguetenIndex = value; }
        }

        public int SelectedLangsDurchmesserIndex
        {
            get { return selectedLangsDurchmesserIndex; }
            set { selectedLangsDurchmesserIndex = value; }
        }
        public int SelectedQuerDurchmesserIndex
        {
            get { return selectedQuerDurchmesserIndex; }
            set { selectedQuerDurchmesserIndex = value; }
        }

        /// <summary>
        /// Setting the mat refreshes the whole grid. Set MattenBezeichnungen and the selected
        /// indices first, because UpdateGrid reads them at that moment.
        /// </summary>
        public Matte Matte
        {
            get { return matte; }
            set
            {
                matte = value;
                UpdateGrid();
            }
        }

        /// <summary>
        /// Replacing the array does not touch the grid until the next Matte assignment.
        /// </summary>
        public string[] MattenBezeichnungen
        {
            get { return mBez; }
            set { mBez = value; }
        }
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="grid">Zu verwendendes Grid Controll</param>
        public BereichsVerlegungGridController(AxFLPropList grid)
        {
            this.grid = grid;
            // Starting values that InitGrid puts into the rows. UpdateGrid later overwrites Y, Z,
            // length and width from the mat, but keeps Von, Bis and the cross lap from these
            // fields.
            mLaenge = 6;
            mBreite = 2.5;
            mQuerUeb = 0.2;
            mXVon = 0;
            mXBis = 0;
            mY = 0;
            mZ = 0;
            vFaktor = 1;
            // The long list goes with grade index 0, which is set just below, so no remapping is
            // needed at start.
            durchmesserList = durchmesserListLong;
            stahlGuete = stahlGueteList[0];
            abstandLaengs = 100;
            abstandQuer = 100;

            selectedStahlguetenIndex = 0;
            selectedLangsDurchmesserIndex = 0;
            selectedQuerDurchmesserIndex = 0;

            InitGrid();
        }

        /// <summary>
        /// Initialisiert das Grid fuer die Eingabe der Mattendaten
        /// </summary>
        private void InitGrid()
        {
            grid.AddPropertyCombobox(idTyp, catMatte , "Mattenart", mArt,
                                "", 0, eButtonType.ButtonNone, true);

            // The combobox is created from the current mBez, a single blank entry until
            // MattenBezeichnungen is set.
            grid.AddPropertyCombobox(idBez, catMatte,"Bezeichnung", mBez,
                                "", 0, eButtonType.ButtonNone, true);

            // Von and Bis get spin buttons and two decimals, the same as Y and Z.
            grid.AddProperty(idXPosVon, catMatte,"Von", mXVon,
                               "", 2, PropAlignment.AlignRight,
                               eButtonType.ButtonSpin, true);
            grid.SetUnit(idXPosVon, "m");

            grid.AddProperty(idXPosBis, catMatte, "Bis", mXBis,
                               "", 2, PropAlignment.AlignRight,
                               eButtonType.ButtonSpin, true);
            grid.SetUnit(idXPosBis, "m");

            grid.AddProperty(idYPos, catMatte, "Y", mY,
                               "", 2, PropAlignment.AlignRight,
                               eButtonType.ButtonSpin, true);
            grid.SetUnit(idYPos, "m");

            grid.AddProperty(idZPos, catMatte, "Z", mZ,
                               "", 2, PropAlignment.AlignRight,
                               eButtonType.ButtonSpin, true);
            grid.SetUnit(idZPos, "m");
			
            grid.AddProperty(idLaenge, catMatte, "Länge", mLaenge, "",
                               2, PropAlignment.AlignRight,
                               eButtonType.ButtonNone, true);
            grid.SetUnit(idLaenge, "m");			
           
            grid.AddProperty(idBreite, catMatte,"Breite", mBreite,
                               "", 2, PropAlignment.AlignRight,
                               eButtonType.ButtonNone, true);
            grid.SetUnit(idBreite, "m");

            grid.AddProperty(idQuerUeb, catMatte,"Querübergreifung", mQuerUeb,
                               "", 2, PropAlignment.AlignRight,
                               eButtonType.ButtonElipsis, true);
            grid.SetUnit(idQuerUeb, "m");			

            grid.AddPropertyCombobox(idBewLage, catMatte,"Bewehrungslage", mBewLage,
                                "", 0,
                               eButtonType.ButtonNone, true);

            // Created with zero decimals because the laying factor is an int.
            grid.AddProperty(idVerlegefaktor,
                                    catMatte ,
                                    "Verlegefaktor",
                                    vFaktor,
                                    "",
                                    0,
                                    PropAlignment.AlignRight,
                                    eButtonType.ButtonNone ,
                                    true);
           
            grid.AddPropertyCheckbox(idGrundBewehrung,
                                    catMatte ,
                                    "Grundbewehrung erzeugen",
                                    grundBewehrung,
                                    "",
                                    false,
                                    eButtonType.ButtonNone ,
                                    true);

            // This row and the four diameter and spacing rows after it are created with the last
            // argument false. They are the rows SperreEingaben enables only for a special mat with
            // base reinforcement checked.
            grid.AddPropertyCombobox(idStahlGuete,
                                     catMatte ,
                                     "Stahlgüte",
                                     stahlGueteList,
                                     "",
                                     0,
                                     eButtonType.ButtonNone ,
                                    false);

            // Both diameter rows start with the long list; UpdateGrid swaps in the short list when
            // the grade requires it.
            grid.AddPropertyCombobox(idDurchmesserLaengs,
                                     catMatte ,
                                     "LD-Durchmesser",
                                     durchmesserList,
                                     "",
                                     0,
                                     eButtonType.ButtonNone ,
                                    false);

            grid.AddProperty(idAbstandLaengs, catMatte ,
                                    "LD-Teilung", abstandLaengs, "",
                                    2, PropAlignment.AlignRight,
                                    eButtonType.ButtonNone, false);
            grid.SetUnit(idAbstandLaengs, "mm");

            grid.AddPropertyCombobox(idDurchmesserQuer,
                                     catMatte ,
                                     "QD-Durchmesser",
                                     durchmesserList,
                                     "",
                                     0,
                                     eButtonType.ButtonNone ,
                                    false);

            grid.AddProperty(idAbstandQuer, catMatte ,
                                    "QD-Teilung", abstandQuer, "",
                                    2, PropAlignment.AlignRight,
                                    eButtonType.ButtonNone, false);

            grid.SetUnit(idAbstandQuer, "mm");
            // The help row and the apply row carry the value 0 and an ellipsis button instead of a
            // setting.
            grid.AddProperty(idHilfeBtn,
                                    catMatte,
                                    "Verlegehilfe ...",
                                    0,
                                    "",
                                    0,
                                    PropAlignment.AlignRight,
                                    eButtonType.ButtonElipsis ,
                                    true);
           
            grid.AddProperty(idBiegung,
                                    catMatte,
                                    "Biegungen ...",
                                    mBiegung,
                                    "",
                                    2, 
                                    PropAlignment.AlignRight ,
                                    eButtonType.ButtonElipsis ,
                                    true);
           
            grid.AddProperty(idUebernehmenBtn,
                                    catMatte ,
                                    "Verlegung übernehmen",
                                    0,
                                    "",
                                    0,
                                    PropAlignment.AlignRight,
                                    eButtonType.ButtonElipsis ,
                                    true);
        }

        /// <summary>
        /// Aktualisiert das Grid, in dem die Eigenschaften der Matte angezeigt und geändert werden können
        /// </summary>
        private void UpdateGrid()
        {
            // Any exception is caught and dropped. With no mat assigned, the first access throws
            // before any row changes, so the grid keeps its old values.
            try 
            {
                // A mat type other than these two leaves the Mattenart selection unchanged.
                if (matte.MattenArt == MattenArt.SPEZIALMATTE)
                {
                    grid.SetSelectedIndex(idTyp, 0);
                }
                if (matte.MattenArt == MattenArt.LAGERMATTE)
                {
                    grid.SetSelectedIndex(idTyp, 1);
                }
                // Von, Bis and the cross lap come from this controller's fields, while Y, Z,
                // length and width come from the mat.
                grid.SetValue(idBez, mBez);
                grid.SetValue(idXPosVon, mXVon);
                grid.SetValue(idXPosBis, mXBis);
                grid.SetValue(idYPos, matte.Y);
                grid.SetValue(idZPos, matte.Z);

                grid.SetValue(idLaenge, matte.Laenge);
                grid.SetValue(idBreite, matte.Breite);
                grid.SetValue(idQuerUeb, mQuerUeb);

                // Negative Z selects the back layer (index 1); zero or positive selects the front.
                if (matte.Z < 0)
                    grid.SetSelectedIndex(idBewLage, 1);
                else
                    grid.SetSelectedIndex(idBewLage, 0);

                grid.SetValue(idVerlegefaktor, matte.Verlegefaktor);
                // The grade index is written first and then read back from the grid, so the
                // diameter list follows the grade the grid actually holds.
                grid.SetSelectedIndex(idStahlGuete, (short)selectedStahlguetenIndex);

                // Keeps the old reference so a list switch shows up as a reference change, and the
                // selected diameters can be carried over by value.
                string[] alteListe = durchmesserList;
                if (grid.GetSelectedIndex(idStahlGuete) == 1) // B500B
                {
                    durchmesserList = durchmesserListShort;
                }
                else
                {
                    durchmesserList = durchmesserListLong;
                }
                // Remaps only on a switch. For example, going to the short list, long index 1 (7)
                // becomes short index 0 (8), and long index 8 (16) becomes short index 4.
                if (alteListe != durchmesserList)
                {
                    selectedLangsDurchmesserIndex = NeuerDurchmesserIndex(alteListe, selectedLangsDurchmesserIndex);
                    selectedQuerDurchmesserIndex = NeuerDurchmesserIndex(alteListe, selectedQuerDurchmesserIndex);
                }

                // The lists are written before the selected indices, so each index is applied
                // against the list now in the combobox.
                grid.SetValue(idDurchmesserLaengs, durchmesserList);
                grid.SetValue(idDurchmesserQuer, durchmesserList);

                grid.SetValue(idAbstandLaengs, abstandLaengs);
                grid.SetValue(idAbstandQuer, abstandQuer);

                grid.SetSelectedIndex(idDurchmesserLaengs, (short)selectedLangsDurchmesserIndex);
                grid.SetSelectedIndex(idDurchmesserQuer, (short)selectedQuerDurchmesserIndex);

                // Runs last, so enabling depends on the type just written and the checkbox state
                // in the grid.
                SperreEingaben(matte.MattenArt);
            }
            catch (Exception exp)
            {
                exp.ToString();
            
            }
            
        }

        /// <summary>
        /// The base reinforcement checkbox is enabled only for a special mat. The five
        /// reinforcement inputs are enabled only when that checkbox is enabled and checked;
        /// otherwise all five are disabled.
        /// </summary>
        private void SperreEingaben(MattenArt art)
        {
            // sperren einiger Felder, falls eine Lagermatte gewaehlt wurde
            if (art == MattenArt.SPEZIALMATTE)
            {
                grid.SetEnabled(idGrundBewehrung, 1);
            }
            else
            {
                grid.SetEnabled(idGrundBewehrung, 0);
            }

            // Reads the enabled state back from the grid instead of testing art again; both
            // branches above lead here.
            if (grid.GetEnabled(idGrundBewehrung) == 0)
            {
                grid.SetEnabled(idStahlGuete, 0);
                grid.SetEnabled(idDurchmesserLaengs, 0);
                grid.SetEnabled(idAbstandLaengs, 0);
                grid.SetEnabled(idDurchmesserQuer, 0);
                grid.SetEnabled(idAbstandQuer, 0);
            }
            else
            {
                // Uses the checkbox value held by the grid, not the grundBewehrung field, which
                // UpdateGrid does not write.
                if ((bool)grid.GetValue(idGrundBewehrung))
                {
                    grid.SetEnabled(idStahlGuete, 1);
                    grid.SetEnabled(idDurchmesserLaengs, 1);
                    grid.SetEnabled(idAbstandLaengs, 1);
                    grid.SetEnabled(idDurchmesserQuer, 1);
                    grid.SetEnabled(idAbstandQuer, 1);
                }
                else
                {
                    grid.SetEnabled(idStahlGuete, 0);
                    grid.SetEnabled(idDurchmesserLaengs, 0);
                    grid.SetEnabled(idAbstandLaengs, 0);
                    grid.SetEnabled(idDurchmesserQuer, 0);
                    grid.SetEnabled(idAbstandQuer, 0);
                } 
            }
        } 

        /// <summary>
        /// Liefert den Index im aktiven Durchmesser-Array, der dem Durchmesser im alten Array
        /// entspricht, sonst den naechstgroesseren bzw. den groessten Durchmesser.
        /// </summary>
        private int NeuerDurchmesserIndex(string[] alteListe, int index)
        {
            // An index outside the old list is returned unchanged.
            if (index < 0 || index >= alteListe.Length)
                return index;
            // Returns the first entry in the active list that is at least the old diameter, so 12
            // from the short list maps to index 6 in the long list. If every entry is smaller, the
            // last index is used.
            int wert = Convert.ToInt32(alteListe[index]);
            for (int i = 0; i < durchmesserList.Length; i++)
            {
                if (Convert.ToInt32(durchmesserList[i]) >= wert)
                    return i;
            }
            return durchmesserList.Length - 1;
        }

        /// <summary>
        /// Setzt den Focus auf das erste Element im Grid.
        /// </summary>
        public void SetFocusOnFirstElement()
        {
            grid.SetCurrentItemId(idTyp, false);
        }
    }
}
