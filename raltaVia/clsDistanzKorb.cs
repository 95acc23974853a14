/*
 * Holds the data of one DistanzKorb type as plain settable properties and builds a display label
 * from product group and height.
 */
namespace raltaVia
{
    public class clsDistanzKorb
    {
        #region private members
        /// <summary>
        /// Each field backs one property with no validation, so any value, including null or
        /// negative, is stored as given.
        /// </summary>
        private string produktGruppe;
        private int h;
        private int a;
        private int b;
        private int n;
        private double dB;
        private int teilung;
        private double lo;
        private double lu;
        private double gewicht;
        #endregion

        #region properties

        public string Bezeichnung
        {
            // The label has the form ProduktGruppe + " Typ " + Hoehe: product group A with height
            // 120 gives "A Typ 120". A null product group adds nothing, giving " Typ 120".
            get {return (ProduktGruppe + " Typ " + Hoehe.ToString());}
        }
        public string ProduktGruppe
        {
            get { return produktGruppe; }
            set { produktGruppe = value; }
        }
        public int Hoehe
        {
            get { return h; }
            set { h = value; }
        }
        public int AbstandObenQuer
        {
            get { return a; }
            set { a = value; }
        }
        public int Breite
        {
            get { return b; }
            set { b = value; }
        }
        public int AnzahlBügel
        {
            get { return n; }
            set { n = value; }
        }
        public double DurchmesserBügel
        {
            get { return dB; }
            set { dB = value; }
        }
        public int TeilungBügel
        {
            get { return teilung; }
            set { teilung = value; }
        }
        public double DurchmesserLo
        {
            get { return lo; }
            set { lo = value;  }
        }
        public double DurchmesserLu
        {
            get { return lu; }
            set { lu = value;  }
        }
        /// <summary>
        /// Gewicht is stored as set; it is not derived from the other dimensions.
        /// </summary>
        public double Gewicht
        {
            get { return gewicht; }
            set { gewicht = value;  }
        }

        #endregion

    }
}
