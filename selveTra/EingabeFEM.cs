using System;

namespace selveTra
{
    /// <summary>
    /// Input of the FEM bar calculation for one direction: the base spacing, the norm parameters,
    /// the spacings of the extra layers and, per layer (0 = base reinforcement, 1..n = extra
    /// layers), which diameters of the bar table may be used.
    /// </summary>
    public class EingabeFEM
    {
        public int Grundabstand = 100;
        public int LandesNorm = 1;   // 1 = SIA, 0 = DIN 1045-1
        public int Verbund = 0;      // 0 = Verbund I, 1 = Verbund II
        public int Versatzmass = 170;
        public int Betonguete = 25;
        public int Stahlguete = 500;

        private int[] AbstandZulagen = new int[0];
        private bool[,] AuswahlDu = new bool[0, 0];

        public int AnzahlZulagen
        {
            get { return AbstandZulagen.Length; }
        }

        public void InitAbstandZulagen(int Anzahl)
        {
            AbstandZulagen = new int[Anzahl];
        }

        public int GetAbstandZulagen(int Index)
        {
            return AbstandZulagen[Index];
        }

        public void SetAbstandZulagen(int Index, int Abstand)
        {
            AbstandZulagen[Index] = Abstand;
        }

        public void InitAuswahlDu(int AnzahlLagen, int AnzahlDu)
        {
            AuswahlDu = new bool[AnzahlLagen, AnzahlDu];
        }

        /// <summary>
        /// A layer or diameter not yet set up counts as not chosen.
        /// </summary>
        public bool GetAuswahlDu(int Lage, int Du)
        {
            if (Lage >= AuswahlDu.GetLength(0) || Du >= AuswahlDu.GetLength(1))
                return false;
            return AuswahlDu[Lage, Du];
        }

        public void SetAuswahlDu(int Lage, int Du, bool Auswahl)
        {
            AuswahlDu[Lage, Du] = Auswahl;
        }
    }
}
