using norreRio;
using System;

namespace raltaVia
{
    /// <summary>
    /// 
    /// </summary>
    public class clsUKorbVerteilung : ICloneable
    {
        #region PRIVATE ATTRIBUTE
        /// <summary>
        /// 
        /// </summary>
        readonly int id;

        /// <summary>
        /// 
        /// </summary>
        private static int idKorbVerteilung = 0;

        private clsUmriss umrandung;

        private string name;

        private double flaeche;

        private string typ;

        private double faktor;

        private int anzahl;

        private int btFaktor;

        private int vFaktor;

        /// <summary>
        /// Position der Verteilung ist default eine durchlaufende Nummerierung
        /// </summary>
        int position;

        /// <summary>
        /// Position als Text optional änderbar statt Nummer
        /// </summary>
        private string positionsBezeichnung = string.Empty;

        /// <summary>
        /// Ergänzung der Typbezeichnung
        /// </summary>
        private string ergaenzungsText = string.Empty;

        /// <summary>
        /// x-Koordinate fuer die Position des Verhersagetextes (oben links)
        /// </summary>
        private Double xText;

        /// <summary>
        /// y-Koordinate fuer die Position des Verhersagetextes (oben links)
        /// </summary>
        private Double yText;

        /// <summary>
        /// 
        /// </summary>
        clsElemente textZeichnungsElemente = new clsElemente();

        /// <summary>
        /// This is a fixed basket length of 2.5 in drawing units.
        /// </summary>
        public readonly double KORBLAENGE = 2.5;

        /// <summary>
        /// Wird die Distanzkorbverteilung ausgewählt z.b. beim Verschieben, Drehen, Positionieren...?
        /// </summary>
        private bool _selected;
        #endregion
    

        #region PUBLIC METHODEN

        /// <summary>
        /// Geerbte Methode für eine bitweise Kopie des Distanzkorbes.
        /// Wird bei Copy and Past verwendet. 
        /// ACHTUNG WICHTIG: ändern sich Variablen innerhalb von diese Klasse, und bereits in den 
        /// aktuellen Stand im Speicher ist dann durch ein Kopieren Execute am Copy and Past, davon
        /// nichts mehr übrig.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy is shallow. The outline, the text elements and the strings are shared with
            // the original.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Prüfen ob die Position für einen Bezugspunkt der Zeichnungselemente existiert
        /// Wird beim Umgruppieren der Distanzkörbe benötigt
        /// </summary>
        /// <param name="ukv"></param>
        /// <returns></returns>
        public bool IsPositionGleich(clsUKorbVerteilung ukv)
        {
            if (Typ.Equals(ukv.Typ))
            {
                if (this.PositionsBezeichnung != ukv.PositionsBezeichnung)
                    return false;
                else
                    return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public clsUKorbVerteilung()
        {
            // The static counter gives each instance a sequential id. It is not synchronised
            // between threads.
            idKorbVerteilung++;
            id = idKorbVerteilung;

            this.btFaktor = 1;
            this.vFaktor = 1;
            this.position = 1;
            this.Selected = false;
           
        }

        /// <summary>
        /// Konstruktor mit Umriss des Distanzkorbes
        /// </summary>
        /// <param name="umrandung"></param>
        public clsUKorbVerteilung(clsUmriss umrandung)
            : this()
        {
            // The chained default constructor has already taken an id. This constructor increments
            // the counter a second time, so ids created this way skip a number.
            idKorbVerteilung++;
            id = idKorbVerteilung;
            this.umrandung = (clsUmriss)umrandung.Clone();
        }

        /// <summary>
        /// Holt aus der Bezeichnung die Balkenhoehe
        /// </summary>
        /// <param name="bez">Volle Bezeichnung z.B. K 30</param>
        /// <returns>Liefert die Balkenhoehe</returns>
        public int GetDKorbHoeheFromBez(string bez)
        {
            string[] split = bez.Split(' ');
            // The height is the last token after splitting on spaces. For "K 30" that gives 30. A
            // non-numeric last token throws a FormatException.
            return Convert.ToInt32(split[split.Length-1]); 
        }
        /// <summary>
        /// Holt alle Buchstaben vor dem Leerzeichen
        /// </summary>
        /// <param name="bez"></param>
        /// <returns></returns>
        public string GetDKorbGruppeFromBez(string bez)
        {
            string[] split = bez.Split(' ');
            return split[0];
        }

        /// <summary>
        /// Erstellt aus den Parametern Anzahl, Verlegefaktor und Bauteilfaktor den Verhersagetext
        /// Oben links an der Ecke des Distanzkorb
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public clsElemente ErstelleDistanzKorbText(double x, double y)
        {
            this.TextX = x;
            this.TextY = y;

            clsElemente handler = new clsElemente();
            string position = Position.ToString();

            // A custom position label replaces the running number in the drawn text.
            if (this.PositionsBezeichnung != "")
                position = this.PositionsBezeichnung;

            clsEleText t = handler.AddText();
            t.Texthoehe = Configuration.mattenTextSize;
            t.x0 = x;
            t.y0 = y;
            t.Text = position;
            t.Freigestellt = true;
            t.Stift = Configuration.StiftUKorbText;
            t.StiftHintergrund = Configuration.StiftBG;
            t.StiftUmrandung = Configuration.StiftUKorbText;
            t.LinienTyp = (int)enumLinienTypEllelor.VOLL;
            t.Ausrichtung = (int)enumTextAusrichtung.LINKSUNTEN;
            t.tag = ID;
            t.Folie = Configuration.FolieUKorb;

            if (PositionsBezeichnung != "") //wenn keine Default Nummerierung dann Sternchen Symbolisierung
            {
                //Ist hier nur zur Abschätzung die Textlänge für ein *
                double px = RechneFontLaenge(t.Text,t.Text.Length,t.Texthoehe,t.Breitenfaktor,"Arial",700,(int)enumFontCharset.ANSI);

                // The asterisk is placed to the left of the label, using its rendered width
                // measured by the native font routine.
                double xAst = x - px - 0.4 + t.Texthoehe;
                double yAst = y;

                clsEleText ast = handler.AddText();
                ast.x0 = xAst;
                ast.y0 = yAst;
                ast.Texthoehe = Configuration.mattenTextSize;
                ast.Text = "*";
                ast.Freigestellt = false;
                ast.Stift = Configuration.StiftUKorbText;
                ast.StiftUmrandung = Configuration.StiftBG;
                ast.StiftHintergrund = Configuration.StiftBG;
                ast.LinienTyp = (int)enumLinienTypEllelor.VOLL;
                ast.Ausrichtung = (int)enumTextAusrichtung.LINKSUNTEN;
                ast.Fett = (int)enumFontStrich.DICK;
                ast.tag = ID;
                ast.Folie = Configuration.HILFSELEMENTE_FOLIE;
                // The pointer ids are derived from id times 8, with offsets 0 to 7 except 5.
                ast.Ptr2Ele = new int[] { id * 8, id * 8 + 1, id * 8 + 2, id * 8 + 3, id * 8 + 4, id * 8 + 6, id * 8 + 7 };                
            }

            // The factor line is drawn only when a factor differs from 1. For example, factors 2
            // and 1 give "2 x 1".
            if (Bauteilfaktor != 1 || Verlegefaktor != 1)
            {
                clsEleText f = handler.AddText();
                f.x0 = x + 1.0 * t.Texthoehe;
                f.y0 = y + 1.2 * t.Texthoehe;
                f.Texthoehe = Configuration.mattenFaktorenTextSize;
                f.Text = this.Bauteilfaktor + " x " + Verlegefaktor;
                f.Freigestellt = true;
                f.Stift = Configuration.StiftUKorbText;
                f.StiftUmrandung = Configuration.StiftBG;
                f.StiftHintergrund = Configuration.StiftBG;
                f.LinienTyp = (int)enumLinienTypEllelor.VOLL;
                f.Ausrichtung = 0;
                f.Fett = (int)enumFontStrich.STANDARD;
                f.tag = ID;
                f.Folie = Configuration.FolieUKorb;

            }
            //Anzahl und Typ in eine Zeile
            // e.g. 15 x DiB 21/1800/375 
            double x2 = x + 1 * t.Texthoehe;
            double y2 = y;
            clsEleText text2 = handler.AddText();
            string text = this.Anzahl + " x " + this.Typ;
            if (!string.IsNullOrEmpty(ErgaenzungsText))
                text = text + " " + this.ErgaenzungsText;

            text2.Texthoehe = Configuration.mattenBezTextSize;
            text2.x0 = x2;
            text2.y0 = y2;
            text2.Text = text;
            text2.Freigestellt = true;
            text2.Stift = Configuration.StiftUKorbText;
            text2.StiftHintergrund = Configuration.StiftBG;
            text2.StiftUmrandung = Configuration.StiftBG;
            text2.LinienTyp = (int)enumLinienTypEllelor.VOLL;
            text2.Ausrichtung = (int)enumTextAusrichtung.LINKSOBEN;
            text2.tag = ID;
            text2.Folie = Configuration.FolieUKorb;

            handler.StartElement = 0;
            handler.EndeElement = handler.EleModell.Count - 1;
            // A selected distribution has all its generated text elements marked.
            if (this.Selected)
            {
                foreach (clsElement e in handler.EleModell)
                {
                    e.Markiert = true;
                }
            }

            return handler;
        }

        /// <summary>
        /// Update für Distanzkorb Verhersagetest (falls xText, yText geändert werden).
        /// </summary>
        public void UpdateText()
        {
            TextZeichnungsElemente = ErstelleDistanzKorbText(TextX, TextY);
        }

        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// 
        /// </summary>
        public int Anzahl
        {
            get { return anzahl; }
            set { anzahl = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public double Faktor
        {
            get { return faktor; }
            set { faktor = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public double Flaeche
        {
            get { return flaeche; }
            set { flaeche = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        public int ID
        {
            get { return id; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int Position
        {
            get { return position; }
            // Setting any of these three properties regenerates the text at the stored text
            // position.
            set { position = value; UpdateText(); }
        }

        /// <summary>
        /// 
        /// </summary>
        public string PositionsBezeichnung
        {
            get { return positionsBezeichnung; }
            set { positionsBezeichnung = value; UpdateText(); }
        }

        /// <summary>
        /// 
        /// </summary>
        public string ErgaenzungsText
        {
            get { return ergaenzungsText; }
            set { ergaenzungsText = value; UpdateText(); }
        }
        /// <summary>
        /// 
        /// </summary>
        public clsElemente TextZeichnungsElemente
        {
            get { return textZeichnungsElemente; }
            set { textZeichnungsElemente = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Typ
        {
            get { return typ; }
            set { typ = value; }
        }

        /// <summary>
        /// Umriss des Distanzkorbes
        /// </summary>
        public clsUmriss Umrandung
        {
            get { return umrandung; }
            set { umrandung = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public double TextX
        {
            get { return xText; }
            set { xText = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public double TextY
        {
            get { return yText; }
            set { yText = value; }
        }

        /// <summary>
        /// Bauteil Faktor in der Verteilung
        /// </summary>
        public int Bauteilfaktor
        {
            get { return btFaktor; }
            set { btFaktor = value; }
        }

        /// <summary>
        /// Verlegefaktor in der Verteilung
        /// </summary>
        public int Verlegefaktor
        {
            get { return vFaktor; }
            set { vFaktor = value; }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }
        #endregion

        /// <summary>
        /// The native text-width function used to place the asterisk next to a custom position
        /// label.
        /// </summary>
        public static double RechneFontLaenge(string TextInfo, int Anzahl, double Hoehe,
                                double BreFaktor, string NameFont,
                                     int weight, int chs) => zenviTix.Win32Support.RechneFontLaenge(TextInfo, Anzahl, Hoehe, BreFaktor, NameFont, weight, chs);
    }
}
