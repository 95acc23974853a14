/*
 * Models a reinforcement mat on a wall: its placement, its size in metres, rotations in degrees, a
 * list of bars measured in millimetres and two lists of bends. The bend lists feed the
 * GetSchenkelLaengen methods, which turn bend positions into leg lengths. SammleXKoordinaten and
 * SammleYKoordinaten walk those legs with summed bend angles to give the MinX, MaxX, MinY and MaxY
 * extents. Making a mat with bars shorter or narrower cuts it through SchneideQuer or
 * SchneideLaengs, which split or share out the bars, and then adopts the first piece through
 * ApplyValuesFrom, which shares list objects rather than copying them. GeneriereGrundbewehrung
 * fills the bar list with evenly spaced bars, IsEqual compares type, size, bars and bends, and
 * Clone makes a deep copy through binary serialization.
 */
using System;
using System.Collections.Generic;
using alraNor.Exceptions;

namespace alraNor
{
    //das ist die Klasse Matte
    [Serializable]
    public class Matte : System.ICloneable
    {
        #region variablen

        //die variablen der Matte
        private String bezeichnung;
        /// <summary>
        /// Backing field for PositionsNummer; the constructors leave it at 0 and ApplyValuesFrom
        /// does not change it.
        /// </summary>
        private int position;
        private String positionsBezeichnung;
        /// <summary>
        /// Placement on the wall; SchneideQuer moves the second piece along Y and SchneideLaengs
        /// along X, each by the cut position.
        /// </summary>
        private double x, y, z;
        /// <summary>
        /// Placement of the mat in the view, separate from x and y, and set and read only through
        /// AnsichtX and AnsichtY.
        /// </summary>
        private double ansichtX, ansichtY;
        /// <summary>
        /// Size of the mat; the cut methods multiply a position by 1000 to compare it with bar
        /// values in millimetres, so these are in metres.
        /// </summary>
        private double laenge, breite;
        /// <summary>
        /// Minimum overlaps along and across; every cut passes both unchanged to both pieces.
        /// </summary>
        private double minUebL, minUebQ;
        /// <summary>
        /// Set to 1 by the constructor and left unchanged by ApplyValuesFrom.
        /// </summary>
        private int verlegeFaktor;
        private string stahlGuete;

        /// <summary>
        /// Bars of the mat, each with a Typ of Laengsstab or Querstab and Lage, Anfang and Laenge
        /// values in millimetres, which the cut methods split or move.
        /// </summary>
        private List<MattenStab> staebe = new List<MattenStab>();

        /// <summary>
        /// BiegeLaengs and BiegeQuer insert into these lists in ascending Position order, and the
        /// GetSchenkelLaengen methods sort them again before use.
        /// </summary>
        private List<MattenBiegung> laengsBiegungen = new List<MattenBiegung>();
        private List<MattenBiegung> querBiegungen = new List<MattenBiegung>();

        /// <summary>
        /// Angles in degrees; the Sammle methods turn them into radians with PI/180.
        /// </summary>
        private double xRot, yRot, zRot; // Rotations-Winkel

        private Wand wand;
        private MattenArt art;
        private bool showDetail;
        private bool hasGrundBewehrung;
        #endregion

        #region properties

        /// <summary>
        /// Bezeichnung der Matte
        /// </summary>
        public String Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                bezeichnung = value;
            }
        }

        /// <summary>
        /// Positionsnummer der Matte
        /// </summary>
        public int PositionsNummer
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
        }

        /// <summary>
        /// Positionsbezeichnung der Matte
        /// </summary>
        public String PositionsBezeichnung
        {
            get
            {
                return positionsBezeichnung;
            }
            set
            {
                positionsBezeichnung = value;
            }
        }

        /// <summary>
        /// Verlegefaktor der Matte
        /// </summary>
        public int Verlegefaktor
        {
            get
            {
                return verlegeFaktor;
            }
            set
            {
                verlegeFaktor = value;
            }
        }

        public string StahlGuete
        {
            get { return stahlGuete; }
            set { stahlGuete = value; }
        }

        /// <summary>
        /// Position der Matte auf der Wand in x-Richtung
        /// </summary>
        public double X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }

        /// <summary>
        /// Position der Matte auf der Wand in y-Richtung
        /// </summary>
        public double Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }

        /// <summary>
        /// Position der Matte auf der Wand in z-Richtung
        /// </summary>
        public double Z
        {
            get
            {
                return z;
            }
            set
            {
                z = value;
            }
        }

        /// <summary>
        /// Drehung Matte um X-Achse
        /// </summary>
        public double XRotation
        {
            get { return xRot; }
            set
            {
                xRot = value;
            }
        }

        /// <summary>
        /// Drehung Matte um Y-Achse
        /// </summary>
        public double YRotation
        {
            get { return yRot; }
            set { yRot = value; }
        }

        /// <summary>
        /// Drehung Matte um Z-Achse
        /// </summary>
        public double ZRotation
        {
            get { return zRot; }
            set { zRot = value; }
        }


        /// <summary>
        /// Die Länge der Matte
        /// </summary>
        public double Laenge
        {
            get
            {
                return laenge;
            }
            set
            {
                // Only a mat that already has bars is cut. On an empty mat, or with a value that
                // is not below the current length, the setter just stores the new length.
                if (MattenStaebe.Count > 0)
                {
                    // SchneideQuer throws MatteRuwaException for a negative value. Example:
                    // setting Laenge from 3.0 to 2.0 keeps the bars up to 2000 mm and splits a
                    // full-length bar at 2000, leaving the rest to the discarded second piece.
                    if (value < Laenge)
                    {
                        //die Matte muss abgeschnitten werden
                        Matte[] abgeschMatten = SchneideQuer(value);
                        // SchneideQuer copies only YRotation, so the X and Z rotations are carried
                        // over here before the piece is adopted.
                        abgeschMatten[0].XRotation = XRotation;
                        abgeschMatten[0].ZRotation = ZRotation;
                        // The piece was built by the constructor with new, empty bend lists, so
                        // adopting it clears this mat's bends, and a SPEZIALMATTE becomes a
                        // LAGERMATTE. PositionsNummer, Verlegefaktor, StahlGuete and Wand keep
                        // their values.
                        this.ApplyValuesFrom(abgeschMatten[0]);
                    }
                    else laenge = value;
                }
                else laenge = value;
            }
        }

        /// <summary>
        /// Die Breite der Matte
        /// </summary>
        public double Breite
        {
            get
            {
                return breite;
            }
            set
            {
                // Same scheme as Laenge, but the cut runs lengthwise through SchneideLaengs, so
                // bars are kept or split across the width instead.
                if (MattenStaebe.Count > 0)
                {
                    if (value < Breite)
                    {
                        //die Matte muss abgeschnitten werden
                        Matte[] abgeschMatten = SchneideLaengs(value);
                        abgeschMatten[0].XRotation = XRotation;
                        abgeschMatten[0].ZRotation = ZRotation;
                        this.ApplyValuesFrom(abgeschMatten[0]);
                    }
                    else breite = value;
                }
                else breite = value;
            }

        }


        /// <summary>
        /// Mindest-Überlappung für Längs-Stäbe
        /// </summary>
        public double MindestUebergreifungLaengs
        {
            get
            {
                return minUebL;
            }
            set
            {
                minUebL = value;
            }
        }


        /// <summary>
        /// Mindest-Überlappung für Quer-Stäbe
        /// </summary>
        public double MindestUebergreifungQuer
        {
            get
            {
                return minUebQ;
            }
            set
            {
                minUebQ = value;
            }

        }

        /// <summary>
        /// MattenArt
        /// </summary>
        public MattenArt MattenArt
        {
            get
            {
                return art;
            }
            set
            {
                art = value;
            }

        }

        /// <summary>
        /// die Wand, auf der die Matte liegt
        /// </summary>
        public Wand Wand
        {
            get
            {
                return wand;
            }
            set
            {
                wand = value;
            }
        }


        #region Mattenstäbe
        /// <summary>
        /// die verlegten Stäbe der Matte
        /// </summary>
        public List<MattenStab> MattenStaebe
        {
            get { return staebe; }
            // The setter replaces the list object itself; ApplyValuesFrom uses it to share another
            // mat's list.
            set { staebe = value; }
        }

        public double MinX
        {
            // Each read rebuilds and sorts the leg end coordinates, and as a side effect also
            // sorts LaengsBiegungen in place.
            get { return GetMinX(); }
        }

        public double MaxX
        {
            get { return GetMaxX(); }
        }

        public double MinY
        {
            // Works like MinX but walks the legs along Y and sorts QuerBiegungen in place.
            get { return GetMinY(); }
        }

        public double MaxY
        {
            get { return GetMaxY(); }
        }

        #endregion

        #region Mattenbiegungen

        /// <summary>
        /// liste der Biegungen der Querstäbe
        /// </summary>
        public List<MattenBiegung> QuerBiegungen
        {
            // Returns the live list; adding to it directly skips the ordered insert that BiegeQuer
            // does.
            get { return querBiegungen; }
        }
        /// <summary>
        /// Liste der Biegungen der Längsstäbe
        /// </summary>
        public List<MattenBiegung> LaengsBiegungen
        {
            get { return laengsBiegungen; }
        }

        #endregion

        /// <summary>
        /// Details der Matte anzeigen
        /// </summary>
        public bool ShowDetails
        {
            get { return showDetail; }
            set { showDetail = value; }
        }

        /// <summary>
        /// X-Position der Matte in der Ansicht
        /// </summary>
        public double AnsichtX
        {
            get { return ansichtX; }
            set { ansichtX = value; }
        }

        /// <summary>
        /// Y-Position der Matte in der Ansicht
        /// </summary>
        public double AnsichtY
        {
            get { return ansichtY; }
            set { ansichtY = value; }
        }

        #endregion


        #region Konstruktoren

        /// <summary>
        /// Matte-Konstruktor, überladen
        /// </summary>
        public Matte(double x, double y, double l, double b, double uebL, double uebQ)
        {
            // New mats start with empty strings, Z and all rotations at 0, Verlegefaktor 1 and
            // kind SPEZIALMATTE; the bar and bend lists come from the field initialisers, so each
            // instance gets its own empty lists.
            bezeichnung = "";
            this.x = x;
            this.y = y;
            this.z = 0.0;
            this.laenge = l;
            this.breite = b;
            this.minUebL = uebL;
            this.minUebQ = uebQ;
            positionsBezeichnung = "";
            verlegeFaktor = 1;
            art = MattenArt.SPEZIALMATTE;
            stahlGuete = "";
            this.xRot = 0;
            this.yRot = 0;
            this.zRot = 0;
        }

        /// <summary>
        /// Matte-Konstruktor, überladen
        /// </summary>
        public Matte(double l, double b, double uebL, double uebQ)
            : this(0.0, 0.0, l, b, uebL, uebQ)
        { }

        /// <summary>
        /// Matte-Konstruktor, Default
        /// </summary>
        public Matte()
            : this(0.0, 0.0, 3.0, 2.5, 0.25, 0.2)
        { }

        #endregion





        #region MatteObvozoModell-Methoden

        #region Private Methoden

        /// <summary>
        /// The coordinate list is sorted ascending and holds at least the start and the end of the
        /// first leg, so the last entry is the largest and index 0 the smallest.
        /// </summary>
        private double GetMaxY()
        {
            List<double> ypos = SammleYKoordinaten();
            return ypos[ypos.Count - 1];
        }

        private double GetMinY()
        {
            List<double> ypos = SammleYKoordinaten();
            return ypos[0];
        }

        private double GetMaxX()
        {
            List<double> xpos = SammleXKoordinaten();
            return xpos[xpos.Count - 1];
        }

        private double GetMinX()
        {
            List<double> xpos = SammleXKoordinaten();
            return xpos[0];
        }

        private List<double> SammleXKoordinaten()
        {
            List<double> koordinaten = new List<double>();

            // ROT starts at YRotation and each bend adds its BiegeWinkel, so the direction of each
            // leg is the sum of all angles before it.
            double ROT = YRotation;
            // One leg more than there are longitudinal bends. This call also sorts
            // LaengsBiegungen, so the foreach below visits the bends in the same order as the
            // legs.
            double[] laengs = GetSchenkelLaengenInQuerRichtung();

            double xstart = X;
            koordinaten.Add(xstart);
            double xende = 0;

            if ((ROT < 180 && ROT >= 0))
                xende = xstart + laengs[0] * Math.Cos((Math.PI * (ROT)) / 180);
            else
                xende = xstart + laengs[0] * Math.Cos((Math.PI * (ROT)) / 180);


            koordinaten.Add(xende);
            double last = 0;
            int cnt = 1;
            double term;

            // Example: X 0, YRotation 0, Breite 2.5 and one bend at 1.0 by 90 give legs [1.0, 1.5]
            // and a first end at 1.0. The second leg adds 1.5 times cos 90°, which is about 0, so
            // the sorted list is [0, 1.0, 1.0], with MinX 0 and MaxX 1.0.
            foreach (MattenBiegung b in LaengsBiegungen)
            {
                ROT += b.BiegeWinkel;
                term = laengs[cnt] * Math.Cos((Math.PI * (ROT)) / 180);
                // The first bend continues from xende and later bends continue from last; both
                // paths build a running sum of the projected legs.
                if (cnt == 1)
                {
                    last = xende + term;
                }
                else
                {
                    last = last + term;
                }

                koordinaten.Add(last);
                cnt++;
            }
            // Sorting puts the minimum at index 0 and the maximum at the last index, which GetMinX
            // and GetMaxX rely on.
            koordinaten.Sort();
            return koordinaten;
        }


        /// <summary>
        /// Mirror of SammleXKoordinaten for Y: it starts at Y with XRotation and walks the legs
        /// along the length, as split by QuerBiegungen.
        /// </summary>
        private List<double> SammleYKoordinaten()
        {
            List<double> koordinaten = new List<double>();

            double ROT = XRotation;
            double[] laengs = GetSchenkelLaengenInLaengsRichtung();

            double ystart = Y;
            koordinaten.Add(ystart);
            double yende = ystart + laengs[0] * Math.Cos((Math.PI * (ROT)) / 180);
            koordinaten.Add(yende);
            double last = 0;
            int cnt = 1;
            double term;

            foreach (MattenBiegung b in QuerBiegungen)
            {
                ROT += b.BiegeWinkel;
                term = laengs[cnt] * Math.Cos((Math.PI * (ROT)) / 180);
                if (cnt == 1)
                {
                    last = yende + term;
                }
                else
                {
                    last = last + term;
                }

                koordinaten.Add(last);
                cnt++;
            }
            koordinaten.Sort();
            return koordinaten;
        }

        #endregion

        /// <summary>
        /// schneidet die Matte auf der angegebenen Position in Querrichtung
        /// </summary>
        private Matte[] SchneideQuer(double position)
        {
            // position uses the unit of laenge; both 0 and laenge itself are accepted and give one
            // piece of zero length.
            if (position > laenge || position < 0.0)
                throw new alraNor.Exceptions.MatteRuwaException("Die Matte kann an dieser Position nicht geschnitten werden.");
            Matte[] result = new Matte[2];
            //x,y rechnen
            //einfachste Annahme: reicht für gerade Matten aus
            result[0] = new Matte(this.X, this.Y, position, this.Breite, MindestUebergreifungLaengs, MindestUebergreifungQuer);
            // The second piece starts at Y + position and keeps the rest of the length. For Laenge
            // 3.0 cut at 1.2, the pieces are 1.2 and 1.8 long.
            result[1] = new Matte(X, Y + position, Laenge - position, Breite, MindestUebergreifungLaengs, MindestUebergreifungQuer);
            //Art setzen
            if (MattenArt == MattenArt.SPEZIALMATTE)
            {
                // A SPEZIALMATTE yields LAGERMATTE pieces and FORWA2000 stays FORWA2000; any other
                // kind leaves the pieces at the constructor's SPEZIALMATTE.
                result[0].MattenArt = MattenArt.LAGERMATTE;
                result[1].MattenArt = MattenArt.LAGERMATTE;
            }
            else if (MattenArt == MattenArt.FORWA2000)
            {
                result[0].MattenArt = MattenArt.FORWA2000;
                result[1].MattenArt = MattenArt.FORWA2000;
            }

            // Only Bezeichnung, Z and YRotation are copied here; position number, Verlegefaktor,
            // StahlGuete, Wand and bends are not passed on.
            result[0].Bezeichnung = Bezeichnung;
            result[1].Bezeichnung = Bezeichnung;
            result[0].Z = Z;
            result[1].Z = Z;
            result[0].YRotation = YRotation;
            result[1].YRotation = YRotation;
            //Bewehrung aufteilen
            foreach (MattenStab s in staebe)
            {
                //a) Längsstab
                if (s.Typ == StabTyp.Laengsstab)
                {
                    // Holds the one or two parts of the current longitudinal bar.
                    MattenStab[] ms = new MattenStab[2];
                    //teilen
                    if (s.Anfang <= position * 1000 && s.Anfang + s.Laenge > position * 1000)
                    {
                        // Split example: with the cut at 1200 mm and a bar from Anfang 0 with
                        // length 3000, the first part keeps Anfang 0 with length 1200, and the
                        // second gets length 1800 with Anfang 1200.
                        ms[0] = new MattenStab(s.Durchmesser, s.Lage, position * 1000 - s.Anfang, s.Anfang, StabTyp.Laengsstab);
                        ms[1] = new MattenStab(s.Durchmesser, s.Lage, (s.Anfang + s.Laenge) - position * 1000, position * 1000, StabTyp.Laengsstab);
                        result[0].MattenStaebe.Add(ms[0]);
                        result[1].MattenStaebe.Add(ms[1]);
                    }
                    //oder einfach in einen Teil packen
                    //vorne
                    else if (s.Anfang + s.Laenge < position * 1000)
                    {
                        // A bar ending before the cut goes to the first piece as the same object,
                        // so this mat and the piece then both refer to it.
                        ms[0] = s;
                        result[0].MattenStaebe.Add(ms[0]);
                    }
                    //hinten
                    else if (s.Anfang > position * 1000)
                    {
                        // A bar starting after the cut is copied with its Anfang moved back by the
                        // cut. For a cut at 1200 mm, a bar starting at 1500 starts at 300 in the
                        // second piece.
                        ms[1] = new MattenStab(s.Durchmesser, s.Lage, s.Laenge, s.Anfang - position * 1000, StabTyp.Laengsstab);
                        result[1].MattenStaebe.Add(ms[1]);
                    }
                }
                else if (s.Typ == StabTyp.Querstab)
                {
                    // Lage of a cross bar is in millimetres, so the cut position is converted.
                    if (s.Lage <= position * 1000)
                    {
                        // A cross bar lying exactly at the cut goes to the first piece. Cross bars
                        // are handed over as the same objects, not copied.
                        result[0].MattenStaebe.Add(s);
                    }
                    else result[1].MattenStaebe.Add(s);
                }
            }

            return result;
        }



        /// <summary>
        /// schneidet die Matte auf der angegebenen Position in Längsrichtung
        /// </summary>
        private Matte[] SchneideLaengs(double position)
        {
            // Checked against breite; the second piece starts at X + position with width Breite -
            // position, and both pieces keep the full Laenge.
            if (position > breite || position < 0.0)
                throw new alraNor.Exceptions.MatteRuwaException("Die Matte kann an dieser Position nicht geschnitten werden.");
            Matte[] result = new Matte[2];
            //x,y rechnen
            //einfachste Annahme: reicht für gerade Matten aus
            result[0] = new Matte(this.X, this.Y, Laenge, position, MindestUebergreifungLaengs, MindestUebergreifungQuer);
            result[1] = new Matte(X + position, Y, Laenge, Breite - position, MindestUebergreifungLaengs, MindestUebergreifungQuer);
            //Art setzen
            if (MattenArt == MattenArt.SPEZIALMATTE)
            {
                result[0].MattenArt = MattenArt.LAGERMATTE;
                result[1].MattenArt = MattenArt.LAGERMATTE;
            }
            else if (MattenArt == MattenArt.FORWA2000)
            {
                result[0].MattenArt = MattenArt.FORWA2000;
                result[1].MattenArt = MattenArt.FORWA2000;
            }

            result[0].Bezeichnung = Bezeichnung;
            result[1].Bezeichnung = Bezeichnung;
            result[0].Z = Z;
            result[1].Z = Z;
            result[0].YRotation = YRotation;
            result[1].YRotation = YRotation;
            //Bewehrung aufteilen
            foreach (MattenStab s in staebe)
            {
                //a) Längsstab
                if (s.Typ == StabTyp.Laengsstab)
                {
                    //packen
                    if (s.Lage <= position * 1000)
                    {
                        // Longitudinal bars are never split in this direction; each whole bar goes
                        // to one side by its Lage, and one lying exactly at the cut goes to the
                        // first piece.
                        result[0].MattenStaebe.Add(s);
                    }
                    else
                    {
                        result[1].MattenStaebe.Add(s);
                    }
                }
                //Quer
                else if (s.Typ == StabTyp.Querstab)
                {
                    MattenStab[] ms = new MattenStab[2];
                    //teilen
                    if (s.Anfang <= position * 1000 && s.Anfang + s.Laenge > position * 1000)
                    {
                        // Cross bars that cross the cut are split the way SchneideQuer splits
                        // longitudinal bars: each part keeps its Lage, and the split falls at
                        // position * 1000.
                        ms[0] = new MattenStab(s.Durchmesser, s.Lage, position * 1000 - s.Anfang, s.Anfang, StabTyp.Querstab);
                        ms[1] = new MattenStab(s.Durchmesser, s.Lage, (s.Anfang + s.Laenge) - position * 1000, position * 1000, StabTyp.Querstab);
                        result[0].MattenStaebe.Add(ms[0]);
                        result[1].MattenStaebe.Add(ms[1]);
                    }
                    //oder einfach in einen Teil packen
                    //vorne
                    else if (s.Anfang + s.Laenge < position * 1000)
                    {
                        ms[0] = s;
                        result[0].MattenStaebe.Add(ms[0]);
                    }
                    //hinten
                    else if (s.Anfang > position * 1000)
                    {
                        ms[1] = new MattenStab(s.Durchmesser, s.Lage, s.Laenge, s.Anfang - position * 1000, StabTyp.Querstab);
                        result[1].MattenStaebe.Add(ms[1]);
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Starts at 0.004 and rises to any larger Durchmesser / 1000 among the cross bars, so the
        /// result is never below 0.004 and stays 0.004 when there are no cross bars.
        /// </summary>
        public double GetMaxDsQuer()
        {
            double max = 0.004;
            foreach (MattenStab m in staebe)
            {
                if (m.Typ == StabTyp.Querstab)
                {
                    if (((m.Durchmesser) / 1000) > max)
                    {
                        max = ((m.Durchmesser) / 1000);
                    }
                }
            }
            return max;
        }


        /// <summary>
        /// Same as GetMaxDsQuer, but over the longitudinal bars.
        /// </summary>
        public double GetMaxDsLaengs()
        {
            double max = 0.004;
            foreach (MattenStab m in staebe)
            {
                if (m.Typ == StabTyp.Laengsstab)
                {
                    if (((m.Durchmesser) / 1000) > max)
                    {
                        max = ((m.Durchmesser) / 1000);
                    }
                }
            }
            return max;
        }

        /// <summary>
        /// gibt ein Array mit den Schenkel-Laengen in Längsrichtung zurück
        /// </summary>
        public double[] GetSchenkelLaengenInLaengsRichtung()
        {
            // One leg more than there are cross bends; with no bends the array holds just Laenge.
            double[] result = new double[querBiegungen.Count + 1];

            // Sorts the stored list in place with the default comparer of MattenBiegung, so
            // positions are in order before the differences are taken.
            querBiegungen.Sort();
            double last = 0;
            int cnt = 0;
            // Example: bends at 0.5 and 1.2 with Laenge 3.0 give [0.5, 0.7, 1.8]. The first leg
            // runs from 0, each later leg is the gap to the previous bend, and the last runs to
            // the end.
            foreach (MattenBiegung m in querBiegungen)
            {
                if (cnt == 0)
                    result[cnt] = m.Position;
                else
                {
                    result[cnt] = m.Position - last;
                }
                last = m.Position;
                cnt++;
            }
            result[cnt] = Laenge - last;
            return result;
        }

        /// <summary>
        ///  gibt ein Array mit den Schenkel-Laengen in Querrichtung zurück
        /// </summary>
        public double[] GetSchenkelLaengenInQuerRichtung()
        {
            // Same as the method above, but for the longitudinal bends, with the last leg running
            // to Breite.
            double[] result = new double[laengsBiegungen.Count + 1];

            laengsBiegungen.Sort();
            double last = 0;
            int cnt = 0;
            foreach (MattenBiegung m in laengsBiegungen)
            {
                if (cnt == 0)
                    result[cnt] = m.Position;
                else
                {
                    result[cnt] = m.Position - last;
                }
                last = m.Position;
                cnt++;
            }
            result[cnt] = Breite - last;
            return result;
        }


        /// <summary>
        /// Biegung des Längsstabes für die einzelne Matte
        /// </summary>
        public void BiegeLaengs(double position, double winkel, double radius)
        {
            // The new bend goes after every bend with a smaller Position, so a list in ascending
            // order stays that way. With positions [0.5, 1.5], a bend at 1.0 lands at index 1, and
            // one equal to an existing position goes before it.
            MattenBiegung b = new MattenBiegung(position, winkel, radius);

            //hinzufügen, ohne die Liste zu sortieren
            int i = 0;
            foreach (MattenBiegung p in LaengsBiegungen)
            {
                if (b.Position > p.Position)
                    i++;

            }
            laengsBiegungen.Insert(i, b);
        }

        /// <summary>
        /// Biegung des Querstabes für die einzelne Matte
        /// </summary>
        public void BiegeQuer(double position, double winkel, double radius)
        {
            // Ordered insert as in BiegeLaengs, but into the cross bend list.
            MattenBiegung b = new MattenBiegung(position, winkel, radius);
            //hinzufügen, ohne die Liste zu sortieren
            int i = 0;
            foreach (MattenBiegung p in QuerBiegungen)
            {
                if (b.Position > p.Position)
                    i++;
            }
            querBiegungen.Insert(i, b);
        }

        /// <summary>
        /// entfernt die Biegung in der gewünschten Position
        /// </summary>
        public void RemoveQuerBiegung(double position)
        {
            // Any bend whose Position lies within 0.01 of position counts as a match.
            for (int i = 0; i < querBiegungen.Count; i++)
            {
                MattenBiegung m = querBiegungen[i];
                if (Math.Abs(m.Position - position) < 0.01)
                {
                    querBiegungen.Remove(m);
                }
            }
        }

        public void RemoveLaengsBiegung(double position)
        {
            for (int i = 0; i < laengsBiegungen.Count; i++)
            {
                MattenBiegung m = laengsBiegungen[i];
                if (Math.Abs(m.Position - position) < 0.01)
                {
                    laengsBiegungen.Remove(m);
                }
            }
        }
        /// <summary>
        /// gibt die MattenBiegung auf der gewünschten Position zurück
        /// </summary>
        public MattenBiegung GetQuerBiegungOnPosition(double position)
        {
            // Positions must agree within 1e-9, which in practice means an exact match.
            foreach (MattenBiegung m in querBiegungen)
            {
                if (Math.Abs(m.Position - position) < 0.000000001)
                    return m;
            }
            // When nothing matches, the caller gets a default-built MattenBiegung rather than
            // null.
            return new MattenBiegung();

        }


        /// <summary>
        /// ändert die Querbiegung
        /// </summary>
        public void ChangeQuerBiegung(MattenBiegung mb)
        {
            // index stops at the first bend whose Position equals mb.Position within 1e-9. If no
            // bend does, index equals Count and the list indexer throws
            // ArgumentOutOfRangeException.
            int index = 0;
            foreach (MattenBiegung m in querBiegungen)
            {
                if (Math.Abs(mb.Position - m.Position) < 0.000000001)
                    break;
                index++;
            }

            // A new bend built from mb's values replaces the stored one, so the caller's object
            // itself is not kept in the list.
            querBiegungen[index] = new MattenBiegung(mb.Position, mb.BiegeWinkel, mb.BiegeRadius);
        }


        /// <summary>
        /// uebernimmt die Werte von der angegebenen Matte
        /// </summary>
        public void ApplyValuesFrom(Matte m)
        {
            // Placement, size, rotations, name and kind are copied as values; the bend and bar
            // lists below are taken over as references.
            this.x = m.X;
            this.y = m.Y;
            this.z = m.Z;
            this.laenge = m.Laenge;
            this.breite = m.Breite;
            this.XRotation = m.XRotation;
            this.YRotation = m.YRotation;
            this.ZRotation = m.ZRotation;
            Bezeichnung = m.Bezeichnung;
            // After these lines both mats hold the same list objects, so a bar or bend added to
            // one shows up on the other.
            laengsBiegungen = m.LaengsBiegungen;
            querBiegungen = m.QuerBiegungen;
            MattenArt = m.MattenArt;
            MattenStaebe = m.MattenStaebe;
        }

        public void UebernehmeBiegungenVon(Matte m)
        {
            // Shares the other mat's bend lists by reference, as ApplyValuesFrom does.
            this.querBiegungen = m.QuerBiegungen;
            this.laengsBiegungen = m.LaengsBiegungen;
        }

        public void UebernehmePositionVon(Matte m)
        {
            this.X = m.X;
            this.Y = m.Y;
            this.Z = m.Z;
        }

        public bool IsEqual(Matte vergleichsMatte)
        {
            // null never compares equal. Otherwise kind, exact length and width, bars and bends
            // must all agree, while placement, rotation and name are not compared.
            if (vergleichsMatte == null) return false;

            bool ok;
            if (MattenArt.Equals(vergleichsMatte.art))
            {
                // Exact double comparison, so 3.0 and a computed 2.9999999 differ.
                if (laenge == vergleichsMatte.laenge && breite == vergleichsMatte.breite)
                {
                    //Bewehrung muss gleich sein
                    if (MattenStaebe.Count == vergleichsMatte.MattenStaebe.Count)
                    {
                        // With equal counts, each of this mat's bars must be found in the other
                        // list through List.Contains, which uses MattenStab's equality.
                        foreach (MattenStab ms in MattenStaebe)
                        {
                            if (!vergleichsMatte.MattenStaebe.Contains(ms))
                            {
                                return false;
                            }

                        }
                    }
                    else return false;


                    //längsbiegungen gleich
                    ok = true;
                    // For each own bend, ok stays false unless an equal bend is found on the
                    // other mat.
                    foreach (MattenBiegung mb in LaengsBiegungen)
                    {
                        ok = false;
                        foreach (MattenBiegung mb2 in vergleichsMatte.LaengsBiegungen)
                        {
                            // A bend matches on Anfang, BiegeWinkel, Laenge and Position, but not
                            // on BiegeRadius; matching runs from this mat's bends to the other
                            // mat's only.
                            if (mb2.Anfang == mb.Anfang && mb2.BiegeWinkel == mb.BiegeWinkel && mb2.Laenge == mb.Laenge && mb2.Position == mb.Position)
                            {
                                ok = true;
                                break;
                            }
                            else
                            {
                                ok = false;
                            }
                        }
                        if (!ok)
                            break;
                    }
                    if (!ok)
                        return false;

                    ok = true;
                    foreach (MattenBiegung mb in QuerBiegungen)
                    {
                        ok = false;
                        foreach (MattenBiegung mb2 in vergleichsMatte.QuerBiegungen)
                        {
                            if (mb2.Anfang == mb.Anfang && mb2.BiegeWinkel == mb.BiegeWinkel && mb2.Laenge == mb.Laenge && mb2.Position == mb.Position)
                            {
                                ok = true;
                                break;
                            }
                            else
                            {
                                ok = false;
                            }
                        }
                        if (!ok)
                            break;
                    }
                    if (!ok)
                        return false;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Appends to the existing bar list, keeping a 25 mm margin at each edge and centring the
        /// space left over. Spacings are in millimetres, and a spacing of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public void GeneriereGrundbewehrung(string stahlguete, int durchmesserLaengs, int abstandLaengs, int durchmesserQuer, int abstandQuer)
        {
            int offset = 25;

            //quer
            int length = (int)(Laenge * 1000) - offset * 2;
            // Example: Laenge 3.0 with abstandQuer 150 gives length 2950, 19 gaps and a rest of
            // 100. pos then starts at 75, and 20 cross bars sit at 75, 225, and so on up to 2925.
            int anzahlStaebe = length / abstandQuer;
            int rest = length % abstandQuer;
            int pos = (int)(offset + rest * 0.5);
            // i runs up to anzahlStaebe inclusive, giving one bar more than there are full gaps.
            for (int i = 0; i <= anzahlStaebe; i++)
            {
                // Each cross bar spans the full width from 0; the int cast cuts the width down to
                // whole millimetres.
                MattenStab m = new MattenStab(durchmesserQuer, pos + i * abstandQuer, (int)(Breite * 1000), 0, StabTyp.Querstab);
                MattenStaebe.Add(m);
            }

            //laengs
            length = (int)(Breite * 1000) - offset * 2;
            // Example: Breite 2.5 with abstandLaengs 100 gives length 2450, 24 gaps and a rest of
            // 50, so 25 longitudinal bars sit at 50, 150, and so on up to 2450.
            anzahlStaebe = length / abstandLaengs;
            rest = length % abstandLaengs;
            pos = (int)(offset + rest * 0.5);
            for (int i = 0; i <= anzahlStaebe; i++)
            {
                MattenStab m = new MattenStab(durchmesserLaengs, pos + i * abstandLaengs, (int)(Laenge * 1000), 0, StabTyp.Laengsstab);
                MattenStaebe.Add(m);
            }

            this.StahlGuete = stahlguete;
        }



        #region Clone





        /// <summary>
        /// Deep copy made by serializing this mat into memory and reading it back. Every object it
        /// reaches, including its Wand, bars and bends, is copied, and each must be marked
        /// Serializable.
        /// </summary>
        public object Clone()
        {
            System.IO.MemoryStream _memStr = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter _bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            _bf.Serialize(_memStr, this);
            // Rewinds the stream so that Deserialize reads from the start.
            _memStr.Position = 0;
            return (_bf.Deserialize(_memStr) as Matte);

        }

        #endregion
        #endregion
    }

}
