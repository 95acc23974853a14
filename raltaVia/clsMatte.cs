/*
 * Models one placed mat as two parts: an element from GetCopy that holds the mat's bars and name
 * data, and a VerteilungObvozo that holds the placed corner, size, position number, label, factors
 * and selection. Most size and position properties read and write straight through to the
 * VerteilungObvozo. ErstelleMattenElemente turns that state into a clsElemente of outline,
 * diagonal and labels, all rotated by the laying angle. UpdateZeichnungsElemente stores the result
 * in mattenDrawing and runs whenever Position or ShowMattenSize is set; ZeichneDetailDarstellung
 * saves that drawing in mattenDrawingStored, and ReDrawMattenElemente copies it back. A static
 * counter gives each constructor call its own id, which tags the drawing elements, and the private
 * uniformity checks feed HatGrundbewehrung and GetGrundBewehrung.
 */
using System;
using System.Collections.Generic;
using norreRio;
using raltaVia.Utilities;
using calveLio;
using norviTec;

namespace raltaVia {

    /// <summary>
    /// Each instance takes its id from the static counter in whichever constructor runs. Clone uses
    /// MemberwiseClone, so it keeps the source's id instead of drawing a new one.
    /// </summary>
    [Serializable]
    public class clsMatte : ICloneable {
        #region Members
        /// <summary>
        /// Shared by all instances and only ever incremented. Each constructor raises it by one and
        /// copies the result into id, so the first mat built gets 1, the second 2, and so on.
        /// </summary>
        private static int idMatte;
        /// <summary>
        /// Besides tagging every drawing element, id spaces out the Ptr2Ele numbers. A mat owns
        /// id*8 through id*8+7, so mat 2 uses 16 to 23 and never overlaps mat 3's 24 to 31.
        /// </summary>
        private readonly int id;
        private int linienTyp; //Linientypen für Elemente der Matte
        private int stift; //Stift des Rahmens und der Beschriftung
        private int folie; //Folie in dem der Rahmen und die Beschriftung liegen
        /// <summary>
        /// Only ZeichneDetailDarstellung fills this, copying the basic drawing here before it adds
        /// the bar details; ReDrawMattenElemente copies it back. It stays empty until the detail
        /// view has been drawn once.
        /// </summary>
        private clsElemente mattenDrawingStored; //Gespeicherte Zeichnungselemente der Verlegung ohne Positionierung
        /// <summary>
        /// UpdateZeichnungsElemente replaces this collection as a whole. ErstelleMattenElemente on
        /// its own builds a new collection and leaves this field untouched.
        /// </summary>
        private clsElemente mattenDrawing; //Zeichnungselemente der Verlegung
        /// <summary>
        /// The coordinate constructor and Uebernehme fill this, while the copy constructor forces
        /// it to false.
        /// </summary>
        private bool diagonalLage; //Bei Diagonalverlegung, Lage der Matte für SVG.
        /// <summary>
        /// Only the coordinate constructor reads this, handing it to calcEfp. Values 1 to 24 shift
        /// the stored corner; 0 or any other value leaves it where it is.
        /// </summary>
        private int efPos; //Position des Einfügepunkts auf der Matte
        private double verlegeWinkel; //Winkelposition in einigen Methoden in Grad gespeichert
        /// <summary>
        /// Grows through the Laenge setter, which raises it whenever a larger length is set. The
        /// MaxLaenge setter and Uebernehme can set any value, including a smaller one.
        /// </summary>
        private double maxLaenge; //obere Laengengrenze der Matte
        /// <summary>
        /// Has no setter. Each constructor fixes it from the element's Breite and Uebernehme takes
        /// it from the source mat; the Breite setter never touches it.
        /// </summary>
        private double maxBreite; //obere Breitengrenze der Matte
        private bool isInDetailDarstellung;
        /// <summary>
        /// UpdateZeichnungsElemente passes this to ErstelleMattenElemente as showSize, which
        /// decides whether the size label is visible.
        /// </summary>
        private bool isShowMattenSize;
        /// <summary>
        /// Holds the placed state: corner x and y, size l and b, position p, label, supplementary
        /// text, factors, row and selection. Most properties below are thin wrappers over it.
        /// </summary>
        private VerteilungObvozo verteilungRuwa; //Verteilung der Verlegung
        /// <summary>
        /// Set from GetCopy of a given element in the constructors, Clone and Uebernehme. It is the
        /// target of the pass-through properties such as Bezeichnung, ListenMatte and
        /// IsSpezialMatte.
        /// </summary>
        private clsMattenElement mattenElement; //Matte

        /// <summary>
        /// Matten Darstellungstyp, default ist Lagermatte
        /// </summary>
        private MattenTyp mattenTyp;
        /// <summary>
        /// Each value maps to its own configured pen, both in the constructors and in the
        /// MattenDarstellungsTyp setter. The constructors also set ListenMatte to true for both
        /// list types and to false for LAGERMATTE.
        /// </summary>
        public enum MattenTyp {
            /// <summary>
            /// Listenmatte die definiert werden muss!
            /// </summary>
            LISTENMATTE_DEFINIERT,
            /// <summary>
            /// Listenmatte die undefiniert ist! Diese Matte wurde noch nicht in der MattenBibliothek angelegt!
            /// </summary>
            LISTENMATTE_UNDEFINIERT,
            /// <summary>
            /// Lagermatte
            /// </summary>
            LAGERMATTE
        }
		#endregion

        /// <summary>
        /// Passes straight through to the Win32 helper. ErstelleMattenElemente calls it with Arial
        /// at weight 700 to measure the bold position label, so the asterisk can sit in front of
        /// it.
        /// </summary>
        public static double RechneFontLaenge(string TextInfo, int Anzahl, double Hoehe, double BreFaktor, string NameFont, int weight, int chs) => zenviTix.Win32Support.RechneFontLaenge(TextInfo, Anzahl, Hoehe, BreFaktor, NameFont, weight, chs);

        #region Properties
        /// <summary>
        /// Read-only accessor. X, Y, Laenge, Breite and the other wrappers write into this same
        /// object.
        /// </summary>
        public VerteilungObvozo VerteilungRuwa {
            get { return verteilungRuwa; }
        }

        /// <summary>
        /// The getter has a side effect: it first writes the current placed Laenge, Breite and
        /// Position into the element. After any read, the element's size matches the placement
        /// rather than the size it arrived with.
        /// </summary>
        public clsMattenElement MattenElement {
            get {
                mattenElement.Laenge = Laenge;
                mattenElement.Breite = Breite;
                mattenElement.Position = Position;
                return mattenElement;
            }
            set { mattenElement = value; }
        }

        /// <summary>
        /// istGleich calls Equals on this value, so a null name on the calling side throws there.
        /// </summary>
        public string Bezeichnung {
            get { return mattenElement.MattenName; }
            set { mattenElement.MattenName = value; }
        }

        public int ID {
            get { return id; }
        }

        /// <summary>
        /// Setting X or Y only stores the value. Nothing is redrawn until Position or
        /// ShowMattenSize is set or UpdateZeichnungsElemente is called.
        /// </summary>
        public double X {
            get { return verteilungRuwa.x; }
            set { verteilungRuwa.x = value; }
        }

        public double Y {
            get { return verteilungRuwa.y; }
            set { verteilungRuwa.y = value; }
        }

        /// <summary>
        /// Setting a larger value also raises MaxLaenge. With MaxLaenge 5.0, setting 6.0 makes both
        /// 6.0, while setting 4.0 leaves MaxLaenge at 5.0.
        /// </summary>
        public double Laenge {
            get { return verteilungRuwa.l; }
            set {
                verteilungRuwa.l = value;
                if(maxLaenge < value)
                    MaxLaenge = value;
            }
        }

        /// <summary>
        /// Unlike the Laenge setter, this setter never updates the width limit.
        /// </summary>
        public double Breite {
            get { return verteilungRuwa.b; }
            set { verteilungRuwa.b = value; }
        }

        /// <summary>
        /// When this or Verlegefaktor differs from 1, ErstelleMattenElemente adds a factor text
        /// such as 2 x 1 above the labels.
        /// </summary>
        public int Bauteilfaktor {
            get { return verteilungRuwa.Bauteilfaktor; }
            set { verteilungRuwa.Bauteilfaktor = value; }
        }

        public int Verlegefaktor {
            get { return verteilungRuwa.Verlegefaktor; }
            set { verteilungRuwa.Verlegefaktor = value; }
        }

        /// <summary>
        /// When true, ErstelleMattenElemente appends (G) to the name label; istGleich also compares
        /// this flag.
        /// </summary>
        public bool ShowMatteGebogenText {
            get { return mattenElement.MatteGebogen; }
            set { mattenElement.MatteGebogen = value; }
        }

        /// <summary>
        /// istGleich compares this flag between two mats.
        /// </summary>
        public bool IsSpezialMatte {
            get { return mattenElement.IstSpezialmatte; }
            set { mattenElement.IstSpezialmatte = value; }
        }

        /// <summary>
        /// This setter bypasses the grow-only rule of the Laenge setter and accepts any value.
        /// </summary>
        public double MaxLaenge {
            get { return maxLaenge; }
            set { maxLaenge = value; }
        }

        public double MaxBreite {
            get { return maxBreite; }
        }

        /// <summary>
        /// The setter updates both the distribution and the element, then rebuilds mattenDrawing at
        /// once, so every other state it should draw with must already be set. Uebernehme relies on
        /// this by assigning Position last.
        /// </summary>
        public int Position {
            get { return verteilungRuwa.p; }
            set {
                verteilungRuwa.p = value;
                mattenElement.Position = value;
                UpdateZeichnungsElemente();
            }
        }

        /// <summary>
        /// A non-empty label replaces the numeric position in the drawing and adds an asterisk
        /// marker. Every constructor sets an empty string, which falls back to the number.
        /// </summary>
        public string PositionsBezeichnung {
            get { return verteilungRuwa.PosBezeichnung; }
            set { verteilungRuwa.PosBezeichnung = value;}
        }
        /// <summary>
        /// When non-empty, this is appended after the mat name with a space. Like X and Y, setting
        /// it does not redraw.
        /// </summary>
        public string ErgaenzungsText {
            get { return verteilungRuwa.ErgaenzungsText; }
            set {
                verteilungRuwa.ErgaenzungsText = value;
            }
        }

        /// <summary>
        /// The setter swaps in any collection without rebuilding it. MattenDarstellungsTyp later
        /// re-pens whatever collection is held here.
        /// </summary>
        public clsElemente ZeichnungsElemente {
            get { return mattenDrawing; }
            set { mattenDrawing = value; }
        }

        /// <summary>
        /// Wraps diagonalLage.
        /// </summary>
        public bool DiagonaleUmkehren {
            get { return diagonalLage; }
            set { diagonalLage = value; }
        }

        public int Reihe {
            get { return verteilungRuwa.Reihe; }
            set { verteilungRuwa.Reihe = value; }
        }

        /// <summary>
        /// The constructors set this from the MattenTyp, while the MattenDarstellungsTyp setter
        /// leaves it as it is.
        /// </summary>
        public bool ListenMatte {
            get { return mattenElement.Listenmatte; }
            set { mattenElement.Listenmatte = value; }
        }

        /// <summary>
        /// ZeichneDetailDarstellung sets this to true; ReDrawMattenElemente and every
        /// ErstelleMattenElemente call reset it to false.
        /// </summary>
        public bool IsInDetailDarstellung {
            get { return isInDetailDarstellung; }
            set { isInDetailDarstellung = value; }
        }

        /// <summary>
        /// Setting this rebuilds the drawing at once, and the flag decides whether the length x
        /// width label is made visible.
        /// </summary>
        public bool ShowMattenSize {
            get { return isShowMattenSize; }
            set { isShowMattenSize = value; UpdateZeichnungsElemente(); }
        }

        /// <summary>
        /// Changing this later has no effect on the stored corner, because only the coordinate
        /// constructor applies calcEfp.
        /// </summary>
        public int EinfuegePosition {
            get { return efPos; }
            set { efPos = value; }
        }

        /// <summary>
        /// This angle rotates every drawing element, the detail bars (minus 90) and the point in
        /// calcEfp. The setter does not redraw.
        /// </summary>
        public double VerlegeWinkel {
            get { return verlegeWinkel; }
            set { verlegeWinkel = value; }
        }

        /// <summary>
        /// When true, ErstelleMattenElemente marks every element it creates, so a redraw keeps the
        /// selection visible.
        /// </summary>
        public bool Selected {
            get { return verteilungRuwa.Markiert; }
            set { verteilungRuwa.Markiert = value; }
        }

        /// <summary>
        /// Gibt den Darstellungstyp diese Matte an 
        /// Beim setzen werden alle Element entsprechend umgesetzt
        /// </summary>
        public MattenTyp MattenDarstellungsTyp {
            get { return mattenTyp; }
            // Sets the pen from the new type and re-pens every element already in
            // ZeichnungsElemente without rebuilding. This also gives the error marks and helper
            // texts the type pen until the next redraw. A value outside the three cases keeps the
            // previous pen, and ListenMatte is left unchanged.
            set {
                mattenTyp = value;
                switch(mattenTyp) {
                    case MattenTyp.LAGERMATTE:
                        stift = Configuration.StiftLagerMatte;
                        break;
                    case MattenTyp.LISTENMATTE_DEFINIERT:
                        stift = Configuration.StiftListenMatteDefiniert;
                        break;
                    case MattenTyp.LISTENMATTE_UNDEFINIERT:
                        stift = Configuration.StiftListenMatteUndefiniert;
                        break;
                }
                // This loop needs a non-null drawing collection, which every constructor provides.
                foreach(clsElement e in ZeichnungsElemente.EleModell) {
                    e.Stift = stift;
                }
            }
        }

        /// <summary>
        /// Goes through the MattenElement getter, which first reads Laenge, Breite and Position
        /// from the distribution. That is why the constructors assign Zustand only after
        /// verteilungRuwa is set.
        /// </summary>
        public MattenZustand Zustand {
            get { return MattenElement.Zustand; }
            set { MattenElement.Zustand = value; }
        }

        /// <summary>
        /// Gibt die Matten Darstellung nach Definition der weiteren Punkte zurück.
        /// </summary>
        public List<clsElement> ZustandZeichnungsElemente {
            // Never replaced after construction. Each ErstelleMattenElemente call where Zustand is
            // not Ok appends its error line and error text here, in addition to the returned
            // collection.
            get; private set;
        }

		#endregion

        #region Constructors
        /// <summary>
        /// Builds a mat around an existing distribution without drawing it yet. Callers must set
        /// Position or call UpdateZeichnungsElemente before ZeichnungsElemente holds anything.
        /// </summary>
        public clsMatte(VerteilungObvozo vr, clsMattenElement me, double winkel, int efPos, MattenTyp mType) {
            idMatte++;
            mattenElement = me.GetCopy();
            // An empty steel grade becomes B500A, which GetGrundBewehrung later passes on. Because
            // Length is read here, a null grade throws.
            if(mattenElement.StahlGuete.Length <= 0) {
                mattenElement.StahlGuete = "B500A";
            }
            id = idMatte;
            mattenTyp = mType;
            // The limits start from the element's own size, not from the distribution. A larger
            // length in vr only raises MaxLaenge once it goes through the Laenge setter.
            maxLaenge = mattenElement.Laenge;
            maxBreite = mattenElement.Breite;
            linienTyp = Configuration.mattenLineTyp;
            folie = Configuration.FolieMatten;
            // Same type-to-pen mapping as the MattenDarstellungsTyp setter, plus the ListenMatte
            // flag. A type outside the three cases leaves stift at 0 and ListenMatte as the
            // element had it.
            switch(mattenTyp) {
                case MattenTyp.LAGERMATTE:
                    ListenMatte = false;
                    stift = Configuration.StiftLagerMatte;
                    break;
                case MattenTyp.LISTENMATTE_UNDEFINIERT:
                    ListenMatte = true;
                    stift = Configuration.StiftListenMatteUndefiniert;
                    break;
                case MattenTyp.LISTENMATTE_DEFINIERT:
                    ListenMatte = true;
                    stift = Configuration.StiftListenMatteDefiniert;
                    break;
            }
            diagonalLage = false;
            VerlegeWinkel = winkel;
            isInDetailDarstellung = false;
            isShowMattenSize = false;
            this.efPos = efPos;
            Selected = false;
            verteilungRuwa = vr;
            // Clears the position label and supplementary text on the distribution just taken
            // over, so the drawing shows the numeric position until a label is set.
            PositionsBezeichnung = "";
            ErgaenzungsText = string.Empty;
            mattenDrawing = new clsElemente();
            mattenDrawingStored = new clsElemente();
            // Takes the state from the caller's element. This needs verteilungRuwa, because the
            // MattenElement getter reads the placement first.
            Zustand = me.Zustand;
            ZustandZeichnungsElemente = new List<clsElement>();
        }

        /// <summary>
        /// Builds a new distribution from raw coordinates and size. The given x and y name the
        /// insertion point selected by efPos, and the stored corner is derived from it.
        /// </summary>
        public clsMatte(double x, double y, double l, double b, double winkel, bool lage, int efPos, clsMattenElement me, MattenTyp mType) {
            idMatte++;
            mattenElement = me.GetCopy();
            if(mattenElement.StahlGuete.Length <= 0) {
                mattenElement.StahlGuete = "B500A";
            }
            id = idMatte;
            mattenTyp = mType;
            maxLaenge = mattenElement.Laenge;
            maxBreite = mattenElement.Breite;
            linienTyp = Configuration.mattenLineTyp;
            folie = Configuration.FolieMatten;
            switch(mattenTyp) {
                case MattenTyp.LAGERMATTE:
                    ListenMatte = false;
                    stift = Configuration.StiftLagerMatte;
                    break;
                case MattenTyp.LISTENMATTE_UNDEFINIERT:
                    ListenMatte = true;
                    stift = Configuration.StiftListenMatteUndefiniert;
                    break;
                case MattenTyp.LISTENMATTE_DEFINIERT:
                    ListenMatte = true;
                    stift = Configuration.StiftListenMatteDefiniert;
                    break;
            }
            // Unlike the other constructors, this one keeps the caller's diagonal direction.
            diagonalLage = lage;
            VerlegeWinkel = winkel;
            isInDetailDarstellung = false;
            isShowMattenSize = false;
            this.efPos = efPos;
            Selected = false;
            // l and b go straight into the fields, so MaxLaenge stays at the element's length even
            // when l is larger.
            verteilungRuwa = new VerteilungObvozo();
            verteilungRuwa.l = l;
            verteilungRuwa.b = b;
            PositionsBezeichnung = "";
            ErgaenzungsText = string.Empty;
            // Must follow the size assignment, because calcEfp measures its shift from Laenge and
            // Breite. Example: efPos 12, l 5.0, b 2.0, angle 0 and point (10, 4) give a corner of
            // (7.5, 3.0), so the given point is the centre.
            if(EinfuegePosition != 0) {
                calcEfp(EinfuegePosition, MattenElement.UeLaengs, MattenElement.UeQuer, ref x, ref y);
            }
            verteilungRuwa.x = x;
            verteilungRuwa.y = y;
            mattenDrawing = new clsElemente();
            mattenDrawingStored = new clsElemente();
            Zustand = me.Zustand;
            ZustandZeichnungsElemente = new List<clsElement>();
        }

        /// <summary>
        /// Erzeuge eine neue Matte anhand der gegebenen ab.
        /// Benötigt für das Kopieren!
        /// </summary>
        /// <param name="m"></param>
		public clsMatte(clsMatte m) {
            // Used for duplicating a mat. The new mat gets a new id from the counter, an element
            // from GetCopy, empty drawings and no label or supplementary text. Pens, angle,
            // insertion position, display flags, selection and distribution come from m. MaxLaenge
            // and MaxBreite restart from the element's size rather than from m's current limits.
            idMatte++;
            id = idMatte;
            linienTyp = m.linienTyp;
            stift = m.stift;
            folie = m.folie;
            diagonalLage = false; // Erzwungen durch das Kopieren!
            VerlegeWinkel = m.verlegeWinkel;
            isInDetailDarstellung = m.isInDetailDarstellung;
            isShowMattenSize = m.isShowMattenSize;
            efPos = m.efPos;
            Selected = m.Selected;
            verteilungRuwa = m.VerteilungRuwa;
            PositionsBezeichnung = "";
            ErgaenzungsText = string.Empty;
            mattenElement = m.mattenElement.GetCopy();
            if(mattenElement.StahlGuete.Length <= 0) {
                mattenElement.StahlGuete = "B500A";
            }
            maxLaenge = mattenElement.Laenge;
            maxBreite = mattenElement.Breite;
            mattenDrawing = new clsElemente();
            mattenDrawingStored = new clsElemente();
            Zustand = m.Zustand;
            ZustandZeichnungsElemente = new List<clsElement>();
        }
		#endregion

        /// <summary>
        /// Erstelle die Matten Elemente basierend auf den übergebenen Daten.
        /// </summary>
        /// <param name="x">x-Pos die bestimmt wurden</param>
        /// <param name="y">y-Pos die bestimmt wurden</param>
        /// <param name="pos">Position der Matte</param>
        /// <param name="lUeb">Längsübergreifung</param>
        /// <param name="qUeb">Querübergreifung</param>
        /// <param name="lage">Richtung der Diagonale</param>
        /// <param name="showSize">Mattengröße anzeigen</param>
        /// <returns></returns>
        public clsElemente ErstelleMattenElemente(double x, double y, int pos, double lUeb, double qUeb, bool lage, bool showSize) {
            // Builds a new collection and returns it without storing it; UpdateZeichnungsElemente
            // is what keeps the result. The rectangle has (x, y) as its lower-left corner, with
            // length along x and width along y, and every point is then rotated by VerlegeWinkel
            // about that corner. Labels are first placed around the centre and turned by the
            // diagonal's angle f, then rotated by the laying angle.
            isShowMattenSize = showSize;
            isInDetailDarstellung = false;
            clsElemente eleMatte = new clsElemente();
            double px = x;
            double py = y;
            int[] ptr;

            clsElement linien = eleMatte.AddLinie();
            linien.x0 = px;
            linien.y0 = py;
            linien.x1 = px + verteilungRuwa.l;
            linien.y1 = py;
            linien.Stift = stift;
            linien.LinienTyp = linienTyp;
            linien.tag = id;
            linien.Folie = folie;
            // Each element links to the seven other numbers of its mat's block of eight, leaving
            // out its own slot: the bottom edge omits id*8, the top edge id*8+1, and so on. With
            // id 2 this list is 17 to 23.
            ptr = new[] { id * 8 + 1, id * 8 + 2, id * 8 + 3, id * 8 + 4, id * 8 + 5, id * 8 + 6, id * 8 + 7 };
            linien.Ptr2Ele = ptr;
            // Here x and y equal px and py, so every point pivots around the mat's own corner.
            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien.x0, ref linien.y0);
            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien.x1, ref linien.y1);

            clsElement linien1 = eleMatte.AddLinie();
            linien1.x0 = px;
            linien1.y0 = py + verteilungRuwa.b;
            linien1.x1 = px + verteilungRuwa.l;
            linien1.y1 = py + verteilungRuwa.b;
            linien1.Stift = stift;
            linien1.LinienTyp = linienTyp;
            linien1.tag = id;
            linien1.Folie = folie;
            ptr = new[] { id * 8, id * 8 + 2, id * 8 + 3, id * 8 + 4, id * 8 + 5, id * 8 + 6, id * 8 + 7 };
            linien1.Ptr2Ele = ptr;
            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien1.x0, ref linien1.y0);
            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien1.x1, ref linien1.y1);

            clsElement linien2 = eleMatte.AddLinie();
            linien2.x0 = px;
            linien2.y0 = py;
            linien2.x1 = px;
            linien2.y1 = py + verteilungRuwa.b;
            linien2.Stift = stift;
            linien2.LinienTyp = linienTyp;
            linien2.tag = id;
            linien2.Folie = folie;
            ptr = new[] { id * 8, id * 8 + 1, id * 8 + 3, id * 8 + 4, id * 8 + 5, id * 8 + 6, id * 8 + 7 };
            linien2.Ptr2Ele = ptr;
            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien2.x0, ref linien2.y0);
            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien2.x1, ref linien2.y1);

            clsElement linien3 = eleMatte.AddLinie();
            linien3.x0 = px + verteilungRuwa.l;
            linien3.y0 = py;
            linien3.x1 = px + verteilungRuwa.l;
            linien3.y1 = py + verteilungRuwa.b;
            linien3.Stift = stift;
            linien3.LinienTyp = linienTyp;
            linien3.tag = id;
            linien3.Folie = folie;
            ptr = new[] { id * 8, id * 8 + 1, id * 8 + 2, id * 8 + 4, id * 8 + 5, id * 8 + 6, id * 8 + 7 };
            linien3.Ptr2Ele = ptr;
            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien3.x0, ref linien3.y0);
            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien3.x1, ref linien3.y1);


            // Without lage the diagonal runs from top-left down to bottom-right; with lage it runs
            // from bottom-left up to top-right. Its angle f is taken before rotation, so the texts
            // later use f plus VerlegeWinkel.
            double f = 0.0;
            clsElement linien4 = eleMatte.AddLinie();
            if(!lage) {
                linien4.x0 = px;
                linien4.y0 = py + verteilungRuwa.b;
                linien4.x1 = px + verteilungRuwa.l;
                linien4.y1 = py;
            } else {
                linien4.x0 = px;
                linien4.y0 = py;
                linien4.x1 = px + verteilungRuwa.l;
                linien4.y1 = py + verteilungRuwa.b;
            }
            f = clsVektor2D.Punkt2Winkel(linien4.x0, linien4.y0, linien4.x1, linien4.y1);
            linien4.Stift = stift;
            linien4.LinienTyp = linienTyp;
            linien4.tag = id;
            linien4.Folie = folie;
            ptr = new[] { id * 8, id * 8 + 1, id * 8 + 2, id * 8 + 3, id * 8 + 5, id * 8 + 6, id * 8 + 7 };
            linien4.Ptr2Ele = ptr;
            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien4.x0, ref linien4.y0);
            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien4.x1, ref linien4.y1);

            // The text offsets scale with the configured text size. For size 0.1 the horizontal
            // step is 0.05 and the vertical step 0.12.
            double yOffsetSpace = 0.5 * Configuration.mattenTextSize;
            double xOffsetSpace = 1.2 * Configuration.mattenTextSize;

            // Four anchors around the centre: tx is left of it and one step up, tx1 right and up,
            // tx2 right and down, tx3 centred and two steps up. For centre (2.5, 1.0) and size 0.1
            // this gives tx (2.45, 1.12), tx1 (2.55, 1.12), tx2 (2.55, 0.88) and tx3 (2.5, 1.24).
            double tx = px + verteilungRuwa.l * 0.5 - yOffsetSpace;
            double ty = py + verteilungRuwa.b * 0.5 + xOffsetSpace;

            double tx1 = px + verteilungRuwa.l * 0.5 + yOffsetSpace;
            double ty1 = py + verteilungRuwa.b * 0.5 + xOffsetSpace;

            double tx2 = px + verteilungRuwa.l * 0.5 + yOffsetSpace;
            double ty2 = py + verteilungRuwa.b * 0.5 - xOffsetSpace;

            double tx3 = px + verteilungRuwa.l * 0.5;
            double ty3 = py + verteilungRuwa.b * 0.5 + 2 * xOffsetSpace;

            // Turning the anchors by f about the centre lays the labels along the diagonal. Each
            // text is then rotated by the laying angle separately once it is created.
            clsVektor2D.DrehePunktXY(f, px + verteilungRuwa.l * 0.5, py + verteilungRuwa.b * 0.5, ref tx, ref ty);
            clsVektor2D.DrehePunktXY(f, px + verteilungRuwa.l * 0.5, py + verteilungRuwa.b * 0.5, ref tx1, ref ty1);
            clsVektor2D.DrehePunktXY(f, px + verteilungRuwa.l * 0.5, py + verteilungRuwa.b * 0.5, ref tx2, ref ty2);
            clsVektor2D.DrehePunktXY(f, px + verteilungRuwa.l * 0.5, py + verteilungRuwa.b * 0.5, ref tx3, ref ty3);

            // The drawn position is the number p unless a label is set; an empty string counts as
            // no label.
            string posBez = verteilungRuwa.p.ToString();
            if(PositionsBezeichnung != "") {
                posBez = PositionsBezeichnung;
            }

            // The position text is bold, sits on the mat layer with alignment 5, and its angle
            // combines the diagonal angle with the laying angle.
            clsEleText EleMTEXT = eleMatte.AddText();
            EleMTEXT.x0 = tx;
            EleMTEXT.y0 = ty;
            EleMTEXT.Texthoehe = Configuration.mattenTextSize;
            EleMTEXT.Text = posBez;
            EleMTEXT.Freigestellt = true;
            EleMTEXT.Stift = stift;
            EleMTEXT.StiftUmrandung = stift;
            EleMTEXT.StiftHintergrund = Configuration.StiftBG;
            EleMTEXT.LinienTyp = 0;
            EleMTEXT.Ausrichtung = 5;
            EleMTEXT.Winkel = f + VerlegeWinkel;
            EleMTEXT.Fett = 1;
            EleMTEXT.tag = id;
            EleMTEXT.Folie = folie;
            ptr = new[] { id * 8, id * 8 + 1, id * 8 + 2, id * 8 + 3, id * 8 + 4, id * 8 + 6, id * 8 + 7 };
            EleMTEXT.Ptr2Ele = ptr;

            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref EleMTEXT.x0, ref EleMTEXT.y0);

            // When a label is set, an asterisk goes on the helper layer in front of the text,
            // shifted left by the measured text width. For centre x 2.5, size 0.1 and width 0.3,
            // its x is 2.5 - 0.05 - 0.3 - 0.4 + 0.1 = 1.85 before the two rotations.
            if (PositionsBezeichnung != "") {
                double fontLenInMM = clsMatte.RechneFontLaenge(
                    EleMTEXT.Text, EleMTEXT.Text.Length, EleMTEXT.Texthoehe, EleMTEXT.Breitenfaktor, "Arial", 700, 0);
                double tX0 = px + verteilungRuwa.l * 0.5 - yOffsetSpace - fontLenInMM - 0.4 + EleMTEXT.Texthoehe;
                double tY0 = py + verteilungRuwa.b * 0.5 + xOffsetSpace;

                clsVektor2D.DrehePunktXY(f, px + verteilungRuwa.l * 0.5, py + verteilungRuwa.b * 0.5, ref tX0, ref tY0);

                clsEleText EleText2 = eleMatte.AddText();
                EleText2.x0 = tX0;
                EleText2.y0 = tY0;
                EleText2.Texthoehe = Configuration.mattenTextSize;
                EleText2.Text = "*";
                EleText2.Freigestellt = false;
                EleText2.Stift = stift;
                EleText2.StiftUmrandung = Configuration.StiftBG;
                EleText2.StiftHintergrund = Configuration.StiftBG;
                EleText2.LinienTyp = 0;
                EleText2.Ausrichtung = 5;
                EleText2.Winkel = f + VerlegeWinkel;
                EleText2.Fett = 1;
                EleText2.tag = id;
                EleText2.Folie = Configuration.HILFSELEMENTE_FOLIE;
                ptr = new[] { id * 8, id * 8 + 1, id * 8 + 2, id * 8 + 3, id * 8 + 4, id * 8 + 6, id * 8 + 7 };
                EleText2.Ptr2Ele = ptr;

                clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref EleText2.x0, ref EleText2.y0);
            }

            // The factor text appears only when a factor differs from 1. Factors 2 and 1 give 2 x
            // 1, drawn at tx3 in the factor text size on the helper layer.
            if(verteilungRuwa.Bauteilfaktor != 1 || verteilungRuwa.Verlegefaktor != 1) {
                clsEleText EleText3 = eleMatte.AddText();
                EleText3.x0 = tx3;
                EleText3.y0 = ty3;
                EleText3.Texthoehe = Configuration.mattenFaktorenTextSize;
                EleText3.Text = verteilungRuwa.Bauteilfaktor + " x " + verteilungRuwa.Verlegefaktor;
                EleText3.Freigestellt = true;
                EleText3.Stift = stift;
                EleText3.StiftUmrandung = Configuration.StiftBG;
                EleText3.StiftHintergrund = Configuration.StiftBG;
                EleText3.LinienTyp = 0;
                EleText3.Ausrichtung = 0;
                EleText3.Winkel = f + VerlegeWinkel;
                EleText3.Fett = 0;
                EleText3.tag = id;
                EleText3.Folie = Configuration.HILFSELEMENTE_FOLIE;
                ptr = new[] { id * 8, id * 8 + 1, id * 8 + 2, id * 8 + 3, id * 8 + 4, id * 8 + 5, id * 8 + 7 };
                EleText3.Ptr2Ele = ptr;

                clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref EleText3.x0, ref EleText3.y0);
            }

            // The name label at tx1 shows the mat name, then a space and the supplementary text if
            // there is one, then (G) for bent mats.
            clsEleText EleText4 = eleMatte.AddText();
            EleText4.x0 = tx1;
            EleText4.y0 = ty1;
            EleText4.Texthoehe = Configuration.mattenBezTextSize;
            EleText4.Text = mattenElement.MattenName;
            if (!string.IsNullOrEmpty(ErgaenzungsText)) {
                EleText4.Text += " " + ErgaenzungsText;
            }
            if(ShowMatteGebogenText) {
                EleText4.Text += " (G)";
            }
            EleText4.Freigestellt = true;
            EleText4.Stift = stift;
            EleText4.StiftUmrandung = Configuration.StiftBG;
            EleText4.StiftHintergrund = Configuration.StiftBG;
            EleText4.LinienTyp = 0;
            EleText4.Ausrichtung = 3;
            EleText4.Winkel = f + VerlegeWinkel;
            EleText4.Fett = 0;
            EleText4.tag = id;
            EleText4.Folie = folie;
            ptr = new[] { id * 8, id * 8 + 1, id * 8 + 2, id * 8 + 3, id * 8 + 4, id * 8 + 5, id * 8 + 7 };
            EleText4.Ptr2Ele = ptr;

            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref EleText4.x0, ref EleText4.y0);

            // The size label at tx2 uses two decimals in the current culture, so 5 by 2.15 reads
            // 5.00 x 2.15. It is created hidden and made visible only when showSize is true.
            clsEleText EleText5 = eleMatte.AddText();
            EleText5.x0 = tx2;
            EleText5.y0 = ty2;
            EleText5.Texthoehe = Configuration.mattenBezTextSize;
            EleText5.Text = verteilungRuwa.l.ToString("0.00") + " x " + verteilungRuwa.b.ToString("0.00");
            EleText5.Freigestellt = true;
            EleText5.Stift = stift;
            EleText5.StiftUmrandung = Configuration.StiftBG;
            EleText5.StiftHintergrund = Configuration.StiftBG;
            EleText5.LinienTyp = 0;
            EleText5.Ausrichtung = 4;
            EleText5.Winkel = f + VerlegeWinkel;
            EleText5.Fett = 0;
            EleText5.tag = id;
            EleText5.Folie = folie;
            EleText5.NichtDarstellen = true;
            ptr = new[] { id * 8, id * 8 + 1, id * 8 + 2, id * 8 + 3, id * 8 + 4, id * 8 + 5, id * 8 + 6 };
            EleText5.Ptr2Ele = ptr;

            clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref EleText5.x0, ref EleText5.y0);

            if(showSize) {
                EleText5.NichtDarstellen = false;
            }

            // For any state other than Ok, a second diagonal is drawn against the first with the
            // error pen, so the mat shows a cross, followed by a centred error text. Both elements
            // also go into ZustandZeichnungsElemente.
            if(Zustand != MattenZustand.Ok) {
                double winkel = 0.0;
                clsElement linien5 = eleMatte.AddLinie();
                if(lage) {
                    linien5.x0 = px;
                    linien5.y0 = py + verteilungRuwa.b;
                    linien5.x1 = px + verteilungRuwa.l;
                    linien5.y1 = py;
                } else {
                    linien5.x0 = px;
                    linien5.y0 = py;
                    linien5.x1 = px + verteilungRuwa.l;
                    linien5.y1 = py + verteilungRuwa.b;
                }
                winkel = clsVektor2D.Punkt2Winkel(linien5.x0, linien5.y0, linien5.x1, linien5.y1);
                linien5.Stift = Configuration.StiftMatteFehler;
                linien5.LinienTyp = linienTyp;
                linien5.tag = id;
                linien5.Folie = folie;
                ptr = new[] { id * 8, id * 8 + 1, id * 8 + 2, id * 8 + 3, id * 8 + 5, id * 8 + 6, id * 8 + 7 };
                linien5.Ptr2Ele = ptr;
                clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien5.x0, ref linien5.y0);
                clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref linien5.x1, ref linien5.y1);
                ZustandZeichnungsElemente.Add(linien5);

                // The anchor is turned by f about the centre, which leaves the centre itself in
                // place. The text's angle, however, comes from the second diagonal.
                double tx4 = px + verteilungRuwa.l * 0.5;
                double ty4 = py + verteilungRuwa.b * 0.5;

                clsVektor2D.DrehePunktXY(f, px + verteilungRuwa.l * 0.5, py + verteilungRuwa.b * 0.5, ref tx4, ref ty4);

                clsEleText EleText6 = eleMatte.AddText();
                EleText6.x0 = tx4;
                EleText6.y0 = ty4;
                EleText6.Texthoehe = Configuration.mattenTextSize * 1.2;
                // Fehlerhaft and FatalerFehler each get their own text, and any other non-Ok state
                // gets an empty one.
                switch(Zustand) {
                    case MattenZustand.Fehlerhaft:
                        EleText6.Text = "Fehlerhaft";
                        break;
                    case MattenZustand.FatalerFehler:
                        EleText6.Text = "Matte nicht produzierbar";
                        break;
                    default:
                        EleText6.Text = string.Empty;
                        break;
                }
                EleText6.Freigestellt = true;
                EleText6.Stift = Configuration.StiftMatteFehler;
                EleText6.StiftUmrandung = Configuration.StiftMatteFehler;
                EleText6.StiftHintergrund = Configuration.StiftBG;
                EleText6.LinienTyp = 0;
                EleText6.Ausrichtung = 4;
                EleText6.Winkel = winkel + VerlegeWinkel;
                EleText6.Fett = 1;
                EleText6.tag = id;
                EleText6.Folie = folie;
                ptr = new[] { id * 8, id * 8 + 1, id * 8 + 2, id* 8 + 3, id * 8 + 4, id * 8 + 6, id * 8 + 7 };
                EleText6.Ptr2Ele = ptr;

                clsVektor2D.DrehePunktXY(VerlegeWinkel, x, y, ref EleText6.x0, ref EleText6.y0);
                ZustandZeichnungsElemente.Add(EleText6);
            }

            // The range covers all elements: 8 in the plain case (end index 7), and up to 12 with
            // the asterisk, factor text and error marks (end index 11).
            eleMatte.StartElement = 0;
            eleMatte.EndeElement = eleMatte.EleModell.Count - 1;

            // Marking happens after all elements exist, so the optional texts and error marks are
            // marked as well.
            if(Selected) {
                foreach(clsElement e in eleMatte.EleModell) {
                    e.Markiert = true;
                }
            }

            return eleMatte;
        }

        /// <summary>
        /// Compares the name exactly, then the placed length and width within 0.0005, then the bars
        /// index by index. Diameter d must match exactly; start, length and distance must agree
        /// within 0.0005. Finally the label, bent flag and special flag must match. Bars in a
        /// different order compare unequal. Example: lengths 5.0000 and 5.0004 pass, while 5.0000
        /// and 5.0006 fail.
        /// </summary>
        public bool istGleich(clsMatte vergleichsMatte) {
            double eps = 0.0005;
            if(Bezeichnung.Equals(vergleichsMatte.Bezeichnung) && Math.Abs(Laenge - vergleichsMatte.Laenge) < eps && Math.Abs(Breite - vergleichsMatte.Breite) < eps) {
                // Reading vergleichsMatte.MattenElement also writes that mat's placed size and
                // position into its element.
                if(mattenElement.GetAnzahlElemente() == vergleichsMatte.MattenElement.GetAnzahlElemente()) {
                    for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                        MatteObvozo mt = mattenElement.GetMattenElement(i);
                        MatteObvozo vt = vergleichsMatte.MattenElement.GetMattenElement(i);
                        if(mt.d != vt.d) {
                            return false;
                        }
                        if(Math.Abs(mt.Anfang - vt.Anfang) > eps || Math.Abs(mt.Laenge - vt.Laenge) > eps) {
                            return false;
                        }
                        if(Math.Abs(mt.Distanz - vt.Distanz) > eps) {
                            return false;
                        }
                    }
                    if(PositionsBezeichnung != vergleichsMatte.PositionsBezeichnung) { return false; }
                    if(ShowMatteGebogenText != vergleichsMatte.ShowMatteGebogenText) { return false; }
                    if(IsSpezialMatte != vergleichsMatte.IsSpezialMatte) { return false; }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Clears the current drawing and refills it with the elements saved by
        /// ZeichneDetailDarstellung, ending the detail view. If that method has not run yet, the
        /// store is empty, and so is the drawing afterwards.
        /// </summary>
        public void ReDrawMattenElemente() {
            mattenDrawing.ClearElemente();
            foreach(clsElement e in mattenDrawingStored.EleModell) {
                mattenDrawing.AddElement(e);
            }
            isInDetailDarstellung = false;
        }

        /// <summary>
        /// Saves the current drawing, then returns a new collection holding one line per drawn bar
        /// followed by the saved basic elements. mattenDrawing itself is left as it was.
        /// </summary>
        public clsElemente ZeichneDetailDarstellung() {
            mattenDrawingStored.ClearElemente(); 

            //Kopiere erstmal die Grunddarstellung in unsere Storage
            foreach(clsElement e in mattenDrawing.EleModell) {
                mattenDrawingStored.AddElement(e);
            }

            // Bars are rotated by the laying angle minus 90, so at a VerlegeWinkel of 90 they are
            // not turned at all.
            double ang = verlegeWinkel - 90;
            //Zeichne auf dieser neuen Ansicht die Detail-Zusatzangaben
            clsElemente eleDrawn = new clsElemente();
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                clsEleLinie ln;
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                bool Draw;
                // Bars whose distance reaches or exceeds the mat's extent are skipped: cross bars
                // are measured against Laenge, the others against Breite. With Laenge 5.0, a cross
                // bar at 5.0 is not drawn.
                if(mr.Querstab) {
                    if(mr.Distanz >= mattenElement.Laenge) {
                        Draw = false;
                    } else {
                        Draw = true;
                    }
                } else {
                    if(mr.Distanz >= mattenElement.Breite) {
                        Draw = false;
                    } else {
                        Draw = true;
                    }
                }
                if(Draw) {
                    ln = eleDrawn.AddLinie();
                    // The origin is the distribution's xPunkt moved back by its Breite, with
                    // yPunkt unchanged. The rotation below turns about the unshifted point.
                    double x = verteilungRuwa.xPunkt - VerteilungRuwa.Breite;
                    double y = verteilungRuwa.yPunkt;
                    double len = mr.Laenge;
                    // Cross bars run along x at height Distanz, clipped to the element's Breite;
                    // the others run along y at offset Distanz, clipped to Laenge. A cross bar
                    // with Anfang 0.1, Distanz 0.5, length 3.0 and Breite 2.15 spans x+0.1 to
                    // x+2.25 at y+0.5.
                    if(mr.Querstab) {
                        if(len > mattenElement.Breite) {
                            len = mattenElement.Breite;
                        }
                        ln.x0 = x + mr.Anfang;
                        ln.y0 = y + mr.Distanz;
                        ln.x1 = ln.x0 + len;
                        ln.y1 = ln.y0;
                    } else {
                        if(len > mattenElement.Laenge) {
                            len = mattenElement.Laenge;
                        }
                        ln.x0 = x + mr.Distanz;
                        ln.y0 = y + mr.Anfang;
                        ln.x1 = ln.x0;
                        ln.y1 = ln.y0 + len;
                    }
                    clsVektor2D.DrehePunktXY(ang, verteilungRuwa.xPunkt, verteilungRuwa.yPunkt, ref ln.x0, ref ln.y0);
                    clsVektor2D.DrehePunktXY(ang, verteilungRuwa.xPunkt, verteilungRuwa.yPunkt, ref ln.x1, ref ln.y1);
                    // Detail bars use the detail pen and a solid line type, but get neither
                    // Ptr2Ele links nor the selection mark.
                    ln.Stift = Configuration.StiftMatteDetail;
                    ln.LinienTyp = Configuration.LineTypeDurchgehend;
                    ln.Folie = folie;
                    ln.tag = id;
                }
            }

            //Ergebnis soll Ansicht im Speicher enthalten. Draw() useriert nur über ZeichnungsElemente Liste!!!!
            foreach(clsElement e in mattenDrawingStored.EleModell) {
                eleDrawn.AddElement(e);
            }

            isInDetailDarstellung = true;
            return eleDrawn;
        }

        /// <summary>
        /// Rebuilds from the stored corner and the current flags, then replaces mattenDrawing. It
        /// passes false as the diagonal direction.
        /// </summary>
        public void UpdateZeichnungsElemente() {
            mattenDrawing = ErstelleMattenElemente(X, Y, efPos, mattenElement.UeLaengs, mattenElement.UeQuer, false, isShowMattenSize);
        }

        /// <summary>
        /// MemberwiseClone carries over every field including id, so the clone and the original
        /// report the same ID, unlike with the copy constructor. The clone gets its element from
        /// GetCopy but shares both drawing collections with the original. ReDrawMattenElemente or
        /// ZeichneDetailDarstellung on one therefore changes what the other holds, until either is
        /// rebuilt.
        /// </summary>
        public object Clone() {
            clsMatte cM = (clsMatte)this.MemberwiseClone();
            cM.mattenElement = mattenElement.GetCopy();
            cM.mattenDrawing = mattenDrawing;
            cM.mattenDrawingStored = mattenDrawingStored;
            return cM;
        }

        /// <summary>
        /// Takes over pens, layer, diagonal, angle, detail flag, type, element, limits, size, state
        /// and position from m. X, Y, insertion position, size display, labels, factors and
        /// selection stay as they were. The type goes into the field directly, so nothing is
        /// re-penned, but the final redraw uses the copied pen.
        /// </summary>
        public void Uebernehme(clsMatte m) {
            linienTyp = m.linienTyp;
            stift = m.stift;
            folie = m.folie;
            diagonalLage = m.diagonalLage;
            verlegeWinkel = m.verlegeWinkel;
            isInDetailDarstellung = m.isInDetailDarstellung;
            mattenTyp = m.MattenDarstellungsTyp;
            mattenElement = m.MattenElement.GetCopy();
            // The limits are copied before Laenge, so the Laenge setter compares against m's limit
            // and only raises it when m's length is above that limit.
            maxLaenge = m.MaxLaenge;
            maxBreite = m.MaxBreite;
            Laenge = m.Laenge;
            Breite = m.Breite;
            // Goes through MattenElement, which at this point still writes the old position into
            // the element; the Position assignment below overwrites it.
            Zustand = m.Zustand;
            // Position comes last, since its setter redraws at once with the size and state.
            Position = m.Position;
        }

        /// <summary>
        /// Builds a clsMattenElement that carries only the header values listed below, with no
        /// bars, state or steel grade set here, and passes it to AddMatte on the current element.
        /// </summary>
        public void ClearMattenElement() {
            clsMattenElement me = new clsMattenElement();
            me.Bits = mattenElement.Bits;
            me.Breite = mattenElement.Breite;
            me.Laenge = mattenElement.Laenge;
            me.Listenmatte = mattenElement.Listenmatte;
            me.MaschinenDaten = mattenElement.MaschinenDaten;
            me.MattenName = mattenElement.MattenName;
            me.ObenliegendLD = mattenElement.ObenliegendLD;
            me.Position = mattenElement.Position;
            me.UeLaengs = mattenElement.UeLaengs;
            me.UeQuer = mattenElement.UeQuer;
            mattenElement.AddMatte(me);
        }

        /// <summary>
        /// Prüft ob die Matte eine Grundbewehrung hat
        /// </summary>
        /// <returns></returns>
        public bool HatGrundbewehrung() {
            // A mat counts as uniform when it has at least one bar, one diameter and one length
            // per direction, equal edge distances on both sides in each direction, and even
            // spacing in each direction. The checks stop at the first failure.
            if(mattenElement.GetAnzahlElemente() <= 0) {
                return false;
            }
            if(!HatGleicheLaengsDurchmesser()) {
                return false;
            }
            if(!HatGleicheQuerDurchmesser()) {
                return false;
            }
            if(!HatGleicheLaengsDrahtLaenge()) {
                return false;
            }
            if(!HatGleicheQuerDrahtLaenge()) {
                return false;
            }
            if(!HatGleicheRandAbstaendeLaengs()) {
                return false;
            }
            if(!HatGleicheRandAbstaendeQuer()) {
                return false;
            }
            if(!HatGleicheAbstaendeLD()) {
                return false;
            }
            if(!HatGleicheAbstaendeQD()) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Erstelle die Grundbewehrung für diese Matte
        /// </summary>
        /// <returns></returns>
        public GrundBewehrung GetGrundBewehrung() {
            // Returns null unless HatGrundbewehrung holds. Spacings are multiplied by 1000, and
            // every value is converted with Convert.ToInt32, which rounds to the nearest integer
            // with ties to even: a spacing of 0.15 gives 150 and a diameter of 6.5 gives 6.
            GrundBewehrung gd = null;
            if(HatGrundbewehrung()) {
                int sLD = Convert.ToInt32(GetAbstandLD() * 1000);
                int sQD = Convert.ToInt32(GetAbstandQD() * 1000);
                int dLD = Convert.ToInt32(GetDurchmesserLD());
                int dQD = Convert.ToInt32(GetDurchmesserQD());
                string gLD = mattenElement.StahlGuete;
                gd = new GrundBewehrung(sLD, dLD, sQD, dQD, gLD);
            }
            return gd;
        }
        #region Private Methods
        /// <summary>
        /// Moves the insertion point to the lower-left corner on a 5 by 5 grid. efpos % 5 picks the
        /// length offset (0, lUeb, half length, length minus lUeb, full length) and efpos / 5 the
        /// width offset in the same pattern with qUeb. The result is then rotated about the
        /// original point. Example: efpos 18, l 5.0, b 2.15, lUeb 0.3, qUeb 0.2 and point (10, 10)
        /// give (5.3, 8.05). Values outside 1 to 24 shift nothing.
        /// </summary>
        private void calcEfp(int efpos, double lUeb, double qUeb, ref double sx, ref double sy) {
            double asx = sx, asy = sy;
            switch(efpos) {
                case 0:
                    break;
                case 1:
                    sx -= lUeb;
                    break;
                case 2:
                    sx -= 0.5 * Laenge;
                    break;
                case 3:
                    sx -= verteilungRuwa.l - lUeb;
                    break;
                case 4:
                    sx -= 1 * verteilungRuwa.l;
                    break;
                case 5:
                    sy -= qUeb;
                    break;
                case 6:
                    sx -= lUeb;
                    sy -= qUeb;
                    break;
                case 7:
                    sx -= 0.5 * Laenge;
                    sy -= qUeb;
                    break;
                case 8:
                    sx -= (verteilungRuwa.l - lUeb);
                    sy -= qUeb;
                    break;
                case 9:
                    sx -= 1 * Laenge;
                    sy -= qUeb;
                    break;
                case 10:
                    sy -= 0.5 * Breite;
                    break;
                case 11:
                    sx -= lUeb;
                    sy -= 0.5 * Breite;
                    break;
                case 12:
                    sx -= 0.5 * Laenge;
                    sy -= 0.5 * Breite;
                    break;
                case 13:
                    sx -= verteilungRuwa.l - lUeb;
                    sy -= 0.5 * Breite;
                    break;
                case 14:
                    sx -= 1 * verteilungRuwa.l;
                    sy -= 0.5 * Breite;
                    break;
                case 15:
                    sy -= verteilungRuwa.b - qUeb;
                    break;
                case 16:
                    sx -= lUeb;
                    sy -= verteilungRuwa.b - qUeb;
                    break;
                case 17:
                    sx -= 0.5 * Laenge;
                    sy -= verteilungRuwa.b - qUeb;
                    break;
                case 18:
                    sx -= verteilungRuwa.l - lUeb;
                    sy -= verteilungRuwa.b - qUeb;
                    break;
                case 19:
                    sx -= 1 * Laenge;
                    sy -= verteilungRuwa.b - qUeb;
                    break;
                case 20:
                    sy -= 1 * Breite;
                    break;
                case 21:
                    sx -= lUeb;
                    sy -= 1 * Breite;
                    break;
                case 22:
                    sx -= 0.5 * Laenge;
                    sy -= 1 * Breite;
                    break;
                case 23:
                    sx -= verteilungRuwa.l - lUeb;
                    sy -= 1 * Breite;
                    break;
                case 24:
                    sx -= 1 * Laenge;
                    sy -= 1 * Breite;
                    break;
            }
            clsVektor2D.DrehePunktXY(VerlegeWinkel, asx, asy, ref sx, ref sy);
        }

        /// <summary>
        /// Draws a closed hexagon of radius r around (x, y). The first corner sits r above the
        /// centre, turned by w; six further 60 degree turns give six connected edges, the last
        /// ending back at the first corner.
        /// </summary>
        private clsElemente DrawHexagon(double x, double y, double r, double w) {
            clsElemente e = new clsElemente();
            double x0 = x;
            double y0 = y + r;
            clsVektor2D.DrehePunktXY(w, x, y, ref x0, ref y0);
            double x1 = x0;
            double y1 = y0;
            int i;
            for(i = 0; i < 6; i++) {
                clsVektor2D.DrehePunktXY(60.0, x, y, ref x1, ref y1);
                clsEleLinie sLine = e.AddLinie();
                sLine.x0 = x0;
                sLine.y0 = y0;
                sLine.x1 = x1;
                sLine.y1 = y1;
                sLine.Stift = stift;
                sLine.LinienTyp = linienTyp;
                sLine.tag = id;
                sLine.Folie = folie;
                x0 = x1;
                y0 = y1;
            }
            return e;
        }

        /// <summary>
        /// Hole die Anzahl der Querstäbe auf dieser Matte
        /// </summary>
        /// <returns></returns>
        private int GetAnzahlQuerstaebe() {
            // Counts the elements flagged Querstab; every other element counts as a longitudinal
            // bar in GetAnzahlLaengsstaebe.
            int rv = 0;
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                if(mattenElement.GetMattenElement(i).Querstab) {
                    rv += 1;
                }
            }
            return rv;
        }

        /// <summary>
        /// Hole die Anzahl der Laengsstaebe auf dieser Matte
        /// </summary>
        /// <returns></returns>
        private int GetAnzahlLaengsstaebe() {
            // The result also serves as an index: the edge-distance checks use it to find the last
            // longitudinal bar and the first cross bar.
            int rv = 0;
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                if(!mattenElement.GetMattenElement(i).Querstab) {
                    rv += 1;
                }
            }
            return rv;
        }

        /// <summary>
        /// Prüft ob alle Längsstäbe den gleichen Durchmesser haben
        /// </summary>
        /// <returns></returns>
        private bool HatGleicheLaengsDurchmesser() {
            // The first longitudinal bar sets the reference, and later ones must match after
            // rounding with Convert.ToInt32, so 6.4 and 6.0 both count as 6. While the reference
            // is 0 or below, the next bar replaces it instead of being compared. A mat with no
            // longitudinal bars passes.
            if(mattenElement.GetAnzahlElemente() <= 0) {
                return false;
            }

            int d = -1;
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                if(!mr.Querstab) {
                    if(d > 0 && d != Convert.ToInt32(mr.Durchmesser)) {
                        return false;
                    } else {
                        d = Convert.ToInt32(mr.Durchmesser);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Prüft ob alle Querstäbe den gleichen Durchmesser haben
        /// </summary>
        /// <returns></returns>
        private bool HatGleicheQuerDurchmesser() {
            // Same rule as the longitudinal check, applied to the bars flagged Querstab.
            if(mattenElement.GetAnzahlElemente() <= 0) {
                return false;
            }

            int d = -1;
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                if(mr.Querstab) {
                    if(d > 0 && d != Convert.ToInt32(mr.Durchmesser)) {
                        return false;
                    } else {
                        d = Convert.ToInt32(mr.Durchmesser);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Prüft ob alle Längsstäbe die gleiche Länge haben
        /// </summary>
        /// <returns></returns>
        private bool HatGleicheLaengsDrahtLaenge() {
            // Lengths are compared exactly as doubles, with no tolerance, so 3.0 and 3.0000001
            // differ. As with diameters, a reference of 0 or less is replaced rather than
            // compared.
            if(mattenElement.GetAnzahlElemente() <= 0) {
                return false;
            }

            double l = -1;
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                if(!mr.Querstab) {
                    if(l > 0 && l != mr.Laenge) {
                        return false;
                    } else {
                        l = mr.Laenge;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Prüft ob alle Querstäbe die gleiche Länge haben
        /// </summary>
        /// <returns></returns>
        private bool HatGleicheQuerDrahtLaenge() {
            // Same exact comparison, applied to the lengths of the cross bars.
            if(mattenElement.GetAnzahlElemente() <= 0) {
                return false;
            }

            double l = -1;
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                if(mr.Querstab) {
                    if(l > 0 && l != mr.Laenge) {
                        return false;
                    } else {
                        l = mr.Laenge;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Prüft ob alle Längsstäbe den gleichen Randabstand haben
        /// </summary>
        /// <returns></returns>
        private bool HatGleicheRandAbstaendeLaengs() {
            // Works by index: element 0 is taken as the first longitudinal bar and the element at
            // the longitudinal count minus one as the last, so longitudinal bars must come first
            // in ascending order. With Breite 2.15 and distances 0.075 and 2.075, both edges are
            // 0.075 and the check passes; the tolerance is 0.01.
            if(mattenElement.GetAnzahlElemente() <= 0) {
                return false;
            }

            double r, bb;
            MatteObvozo mrLinks = mattenElement.GetMattenElement(0);
            r = mrLinks.Distanz;
            bb = mattenElement.Breite - mattenElement.GetMattenElement(GetAnzahlLaengsstaebe() - 1).Distanz;
            if(Math.Abs(r - bb) > 0.01) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prüft ob alle Querstäbe den gleichen Randabstand haben
        /// </summary>
        /// <returns></returns>
        private bool HatGleicheRandAbstaendeQuer() {
            // The first cross bar is the element right after the longitudinal bars, and the last
            // is the final element; both edges are measured against Laenge. With Laenge 5.0 and
            // distances 0.125 and 4.875, the check passes.
            if(mattenElement.GetAnzahlElemente() <= 0) {
                return false;
            }

            double r, bb;
            MatteObvozo mrLinks = mattenElement.GetMattenElement(GetAnzahlLaengsstaebe());
            r = mrLinks.Distanz;
            bb = mattenElement.Laenge - mattenElement.GetMattenElement(mattenElement.GetAnzahlElemente() - 1).Distanz;
            if(Math.Abs(r - bb) > 0.01) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prüft ob alle Längsstäbe den gleichen Abstand zueinander haben
        /// </summary>
        /// <returns></returns>
        private bool HatGleicheAbstaendeLD() {
            // After sorting, the first gap sets d, and each later gap must lie within 0.01 of the
            // gap just before it. Distances 0, 0.15, 0.30, 0.45 pass, while 0, 0.15, 0.35 fail.
            // With fewer than three bars nothing is compared, so the check passes.
            if(mattenElement.GetAnzahlElemente() <= 0) {
                return false;
            }

            List<MatteObvozo> lst = new List<MatteObvozo>();
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                if(!mr.Querstab) {
                    lst.Add(mr);
                }
            }

            //Wir sortieren die Liste nach den Distanzen, um einfach vergleichen zu können!
            lst.Sort(new SortStabByDistance());
            double d = -1;
            for(int i = 0; i < lst.Count; i++) {
                if(i < lst.Count - 1) {
                    if(i != 0) {
                        if(Math.Abs(d - (lst[i + 1].Distanz - lst[i].Distanz)) > 0.01) {
                            return false;
                        }
                    }
                    MatteObvozo mrE = lst[i + 1];
                    d = mrE.Distanz - lst[i].Distanz;
                }
            }

            return true;
        }

        /// <summary>
        /// Prüft ob alle Querstäbe den gleichen Abstand zueinander haben
        /// </summary>
        /// <returns></returns>
        private bool HatGleicheAbstaendeQD() {
            // Same gap rule as for the longitudinal bars, applied to the cross bars after sorting.
            if(mattenElement.GetAnzahlElemente() <= 0) {
                return false;
            }

            List<MatteObvozo> lst = new List<MatteObvozo>();
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                if(mr.Querstab) {
                    lst.Add(mr);
                }
            }

            //Wir sortieren die Liste nach den Distanzen, um einfach vergleichen zu können!
            lst.Sort(new SortStabByDistance());
            double d = -1;
            for(int i = 0; i < lst.Count; i++) {
                if(i < lst.Count - 1) {
                    if(i != 0) {
                        if(Math.Abs(d - (lst[i + 1].Distanz - lst[i].Distanz)) > 0.01) {
                            return false;
                        }
                    }
                    MatteObvozo mrE = lst[i + 1];
                    d = mrE.Distanz - lst[i].Distanz;
                }
            }

            return true;
        }

        /// <summary>
        /// Gibt den Abstand der Längsstäbe zueinander wieder
        /// Basiert auf der Annahme, dass alle Längsstäbe gleich sind und haben!
        /// </summary>
        /// <returns></returns>
        private double GetAbstandLD() {
            // Returns the gap between the first longitudinal bar and the element right after it by
            // index, or 0.0 when there is no longitudinal bar. GetGrundBewehrung calls it only
            // after HatGrundbewehrung holds. Distances 0.075 and 0.225 give 0.15.
            double r = 0.0;
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                if(!mr.Querstab) {
                    r = mattenElement.GetMattenElement(i + 1).Distanz - mr.Distanz;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Gibt den Abstand der Querstäbe zueinander wieder
        /// Basiert auf der Annahme, dass alle Querstäbe gleich sind und haben!
        /// </summary>
        /// <returns></returns>
        private double GetAbstandQD() {
            // Returns the gap from the first cross bar to the element after it by index. In the
            // order the edge check relies on, the cross bars follow the longitudinal bars.
            double r = 0.0;
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                if(mr.Querstab) {
                    r = mattenElement.GetMattenElement(i + 1).Distanz - mr.Distanz;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Gibt den Durchmesser der Querstäbe wieder
        /// Basiert auf der Annahme, dass alle Querstäbe gleich sind und haben!
        /// </summary>
        /// <returns></returns>
        private double GetDurchmesserQD() {
            // Returns the first cross bar's diameter, or 0.0 without cross bars;
            // HatGleicheQuerDurchmesser has already ensured that the others match after rounding.
            double r = 0.0;
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                if(mr.Querstab) {
                    r = Convert.ToDouble(mr.Durchmesser);
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Gibt den Durchmesser der Längsstäbe wieder
        /// Basiert auf der Annahme, dass alle Längsstäbe gleich sind und haben!
        /// </summary>
        /// <returns></returns>
        private double GetDurchmesserLD() {
            // Returns the first longitudinal bar's diameter, or 0.0 without one; GetGrundBewehrung
            // then rounds it with Convert.ToInt32.
            double r = 0.0;
            for(int i = 0; i < mattenElement.GetAnzahlElemente(); i++) {
                MatteObvozo mr = mattenElement.GetMattenElement(i);
                if(!mr.Querstab) {
                    r = Convert.ToDouble(mr.Durchmesser);
                    break;
                }
            }
            return r;
        }
        #endregion
    }
}
