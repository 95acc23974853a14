/*
 * Mirrors one mat in a property grid with a mat category and a positioning category. The
 * constructor sets starting values, and InitGrid adds the rows once. Each assignment to Matte runs
 * UpdateGrid, which copies type, designation, selection list, position, size, layer, details flag,
 * position label and laying factor from the mat into the grid. It then locks fields for forwa2000
 * mats. Apart from the selection list, the shown values come from the mat; the list comes from
 * MattenAuswahl, so that property must be set before Matte.
 */
using System;
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.GridController
{
    /// <summary>
    /// Klasse zur Steuerung des Grids für eine Matte. Die Init und Refresh-Routinen rufen das
    /// Grid Control fuer die Eingabe der Mattendaten auf.
    /// </summary>
    public class MatteGridController
    {
        // Konstanten einer Eigenschaft
        private const string catMatte = "Matte";
        private const string catPos   = "Positionierung";

        /// <summary>
        /// Every grid call addresses a row by one of these ids, so they must not repeat.
        /// </summary>
        public const int idTyp = 1;
        public const int idBez = 2;
        public const int idAuswahl = 3;
        public const int idLaenge = 4;
        public const int idBreite = 5;
        public const int idBewLage = 6;
        public const int idAutoBiegung = 7;
        public const int idBiegung  = 8;
        public const int idShowDetails = 9;
        public const int idPosBez = 10;
        public const int idVerlegefaktor = 11;
        public const int idXPos = 12;
        public const int idYPos = 13;
        public const int idZPos = 24;

        // das Control
        private AxFLPropList grid;

        // die Matten
        Matte matte;
        /// <summary>
        /// Starting values for InitGrid; apart from mAuswahl, UpdateGrid shows values from the mat,
        /// not from these fields.
        /// </summary>
        string mBez;
        double mLaenge;
        double mBreite;
        double mBiegung;
        bool mDetails;
        string mPosBez;
        int vFaktor;
        bool grundBewehrung;
        string stahlGuete;
        int durchmesserLaengs;
        int abstandLaengs;
        int durchmesserQuer;
        int abstandQuer;
        double mX;
        double mY;
        double mZ;

        #region Members und Properties

        /// <summary>
        /// Laenge
        /// </summary>
        public double Laenge
        {
            // Laenge, Breite and X, Y, Z only store values; apart from the starting values in
            // InitGrid, nothing in this controller copies them to or from the grid.
            get { return mLaenge; }
            set { mLaenge = value; }
        }

        /// <summary>
        /// Breite
        /// </summary>
        public double Breite
        {
            get { return mBreite; }
            set { mBreite = value; }
        }

        /// <summary>
        /// Position in X-Richtung
        /// </summary>
        public double X
        {
            get { return mX; }
            set { mX = value; }
        }

        /// <summary>
        /// Position in Y-Richtung
        /// </summary>
        public double Y
        {
            get { return mY; }
            set { mY = value; }
        }

        /// <summary>
        /// Position in Z-Richtung
        /// </summary>
        public double Z
        {
            get { return mZ; }
            set { mZ = value; }
        }

        /// <summary>
        /// Biegung
        /// </summary>
        public double Biegung
        {
            get { return mBiegung; }
            set { mBiegung = value; }
        }

        /// <summary>
        /// Matte
        /// </summary>
        public Matte Matte
        {
            get { return matte; }
            set
            {
                // UpdateGrid reads the field just stored; a null mat makes it stop at its first
                // access with the grid unchanged.
                matte = value;
                UpdateGrid();
            }
        }

        /// <summary>
        /// Liste der Mattenbezeichnungen, die aktuell zur Auswahl angeboten werden
        /// </summary>
        public string[] MattenAuswahl
        {
            // Set this before Matte; the new list reaches the grid only when UpdateGrid runs.
            get { return mAuswahl; }
            set { mAuswahl = value; }
        }

        /// <summary>
        /// Mattenbezeichnung
        /// </summary>
        public string MattenBezeichnung
        {
            get { return mBez; }
            set { mBez = value; }
        }

        /// <summary>
        /// Positionsbezeichnung
        /// </summary>
        public string PositionsBezeichnung
        {
            get { return mPosBez;  }
            set { mPosBez = value; }
        }

        /// <summary>
        /// Verlegefaktor
        /// </summary>
        public int Verlegefaktor
        {
            get { return vFaktor; }
            set { vFaktor = value; }
        }

        #endregion

        /// <summary>
        /// The order gives the Mattenart indices used in UpdateGrid: 0 special mat, 1 stock mat, 2
        /// forwa2000.
        /// </summary>
        private string[] mArt = new string[] { "Spezialmatte", "Lagermatte", "forwa2000" };
        private string[] mAuswahl = new string[] { " " };
        /// <summary>
        /// Index 0 is front and 1 is back; UpdateGrid chooses by the sign of Z.
        /// </summary>
        private string[] mBewLage = new string[] { "vorne", "hinten" };
       
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="grid">Zu verwendendes Grid Controll</param>
        public MatteGridController(AxFLPropList grid)
        {
            this.grid = grid;
            // A blank designation and a 6 m by 2.5 m mat at the origin are what the grid shows
            // before any mat is assigned.
            mBez = " ";
            mLaenge = 6;
            mBreite = 2.5;
            mX = 0;
            mY = 0;
            mZ = 0;
            mDetails = false;
            mPosBez = "";
            vFaktor = 1;
            
            InitGrid();
        }

        /// <summary>
        /// Initialisiert das Grid fuer die Eingabe der Mattendaten
        /// </summary>
        private void InitGrid()
        {
            grid.AddPropertyCombobox(idTyp, catMatte , "Mattenart", mArt,
                                "", 0, eButtonType.ButtonNone, true);

            // The designation is a free text row, while the Mattenauswahl combobox below offers
            // the names from mAuswahl.
            grid.AddProperty(idBez, catMatte,"Bezeichnung", mBez,
                                "", 0, PropAlignment.AlignRight,
                                eButtonType.ButtonNone, true);

            grid.AddPropertyCombobox(idAuswahl, catMatte,"Mattenauswahl", mAuswahl,
                                "", 0, eButtonType.ButtonNone, true);

            grid.AddProperty(idLaenge, catMatte, "Länge", mLaenge, "",
                               2, PropAlignment.AlignRight,
                               eButtonType.ButtonNone, true);
            grid.SetUnit(idLaenge, "m");

            grid.AddProperty(idBreite, catMatte,"Breite", mBreite,
                               "", 2, PropAlignment.AlignRight,
                               eButtonType.ButtonNone, true);
            grid.SetUnit(idBreite, "m");

            grid.AddPropertyCombobox(idBewLage, catMatte,"Bewehrungslage", mBewLage,
                                "", 0,
                               eButtonType.ButtonNone, true);

            grid.AddProperty(idBiegung, catMatte,
                                "Biegungen ...",
                                mBiegung,
                                "",
                                2, 
                                PropAlignment.AlignRight ,
                                eButtonType.ButtonElipsis ,
                                true);

            // Created with the last argument false; UpdateGrid enables it only when the mat has
            // bars.
            grid.AddPropertyCheckbox(idShowDetails , catMatte , "Detailansicht", mDetails, "",
                                    false , eButtonType.ButtonNone , false);

            grid.AddProperty(idPosBez,
                                    catMatte,
                                    "altern. Positionsbezeichnung",
                                    mPosBez,
                                    "",
                                    0,
                                    PropAlignment.AlignRight,
                                    eButtonType.ButtonNone,
                                    true);
            grid.AddProperty(idVerlegefaktor,
                                    catMatte ,
                                    "Verlegefaktor",
                                    vFaktor,
                                    "",
                                    2,
                                    PropAlignment.AlignRight,
                                    eButtonType.ButtonNone ,
                                    true);


            // The position rows go into their own category and get spin buttons.
            grid.AddProperty(idXPos, catPos, "X", mX,
                               "", 2, PropAlignment.AlignRight,
                               eButtonType.ButtonSpin, true);
            grid.SetUnit(idXPos, "m");

            grid.AddProperty(idYPos, catPos, "Y", mY,
                               "", 2, PropAlignment.AlignRight,
                               eButtonType.ButtonSpin, true);
            grid.SetUnit(idYPos, "m");

            grid.AddProperty(idZPos, catPos, "Z", mZ,
                               "", 2, PropAlignment.AlignRight,
                               eButtonType.ButtonSpin, true);
            grid.SetUnit(idZPos, "m");
        }

        /// <summary>
        /// Aktualisiert das Grid, in dem die Eigenschaften der Matte angezeigt und geändert werden können
        /// </summary>
        private void UpdateGrid()
        {
            try 
            {
                // A type outside the three cases leaves the previous Mattenart selection in place.
                if (matte.MattenArt == MattenArt.SPEZIALMATTE)
                {
                    grid.SetSelectedIndex(idTyp, 0);
                }
                if (matte.MattenArt == MattenArt.LAGERMATTE)
                {
                    grid.SetSelectedIndex(idTyp, 1);
                }
                if (matte.MattenArt == MattenArt.FORWA2000)
                {
                    grid.SetSelectedIndex(idTyp, 2);
                }
                grid.SetValue(idBez, matte.Bezeichnung);

                // Selects the last entry equal to the mat's designation. With no match, index 0 is
                // selected, so a designation missing from the list shows the first entry.
                grid.SetValue(idAuswahl, mAuswahl);
                int index = 0;
                for (int i = 0; i < mAuswahl.Length; i++)
                {
                    if (matte.Bezeichnung.Equals(mAuswahl[i]))
                        index = i;
                }
                grid.SetSelectedIndex(idAuswahl, (short)index);

                grid.SetValue(idXPos, matte.X);
                grid.SetValue(idYPos, matte.Y);
                grid.SetValue(idZPos, matte.Z);

                grid.SetValue(idLaenge, matte.Laenge);
                grid.SetValue(idBreite, matte.Breite);

                // Zero counts as the front layer.
                if (matte.Z >= 0)
                    grid.SetSelectedIndex(idBewLage, 0);
                else
                    grid.SetSelectedIndex(idBewLage, 1);
               
                // Details can be toggled only for a mat that has bars; the stored ShowDetails
                // value is written either way.
                if (matte.MattenStaebe.Count > 0)
                    grid.SetEnabled(idShowDetails, 1);
                else
                    grid.SetEnabled(idShowDetails, 0);

                grid.SetValue(idShowDetails, matte.ShowDetails);
                grid.SetValue(idPosBez, matte.PositionsBezeichnung);
                grid.SetValue(idVerlegefaktor, matte.Verlegefaktor);

                // Applied last, so the lock matches the type just shown.
                SperreEingaben(matte.MattenArt);
            }
            catch (Exception exp)
            {
                exp.ToString();
            
            }
            
        }

        /// <summary>
        /// forwa2000 mats get type, designation, length and width locked. Every other type unlocks
        /// them, so switching away from forwa2000 restores editing.
        /// </summary>
        private void SperreEingaben(MattenArt art)
        {
            // sperren einiger Felder, falls eine forwa 2000 Matte gewaehlt wurde
            if (art == MattenArt.FORWA2000)
            {
                grid.SetEnabled(idTyp, 0);
                grid.SetEnabled(idBez, 0);
                grid.SetEnabled(idLaenge, 0);
                grid.SetEnabled(idBreite, 0);
            }
            else
            {
                grid.SetEnabled(idTyp, 1);
                grid.SetEnabled(idBez, 1);
                grid.SetEnabled(idLaenge, 1);
                grid.SetEnabled(idBreite, 1);
            
            }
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
