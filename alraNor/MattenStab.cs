/*
 * Holds one bar's diameter, position, length, start and type as a serializable value struct; the
 * constructor fills the D-suffixed length and start only when the type includes Doppelstab.
 */
using System;

namespace alraNor
{
    [Serializable]
    public struct MattenStab
    {
        int durchmesser;
        double lage;
        double laenge;
        double laengeD;
        double anfang;
        double anfangD;
        StabTyp typ;

        public MattenStab(int durchmesser, double lage, double laenge, double anfang, StabTyp typ)
        {
            this.durchmesser = durchmesser;
            this.lage = lage;
            this.laenge = laenge;
            this.anfang = anfang;
            this.typ = typ;

            // Bitwise flag test, so Doppelstab combined with other StabTyp flags still counts;
            // e.g. laenge 250 and anfang 10 give laengeD 250 and anfangD 10, otherwise both stay
            // 0.
            if ((typ & StabTyp.Doppelstab) == StabTyp.Doppelstab)
            {
                this.laengeD = laenge;
                this.anfangD = anfang;
            }
            else
            {
                this.laengeD = 0;
                this.anfangD = 0;
            }
        }

        public int Durchmesser
        {
            get { return this.durchmesser; }
            set { this.durchmesser = value; }
        }

        public double Lage
        {
            get { return this.lage; }
            set { this.lage = value; }
        }

        /// <summary>
        /// Later sets of Laenge or Anfang leave LaengeD and AnfangD unchanged; being a struct,
        /// setting through a copy does not alter the stored value.
        /// </summary>
        public double Laenge
        {
            get { return this.laenge; }
            set { this.laenge = value; }
        }

        public double LaengeD
        {
            get { return this.laengeD; }
            set { this.laengeD = value; }
        }

        public double Anfang
        {
            get { return this.anfang; }
            set { this.anfang = value; }
        }

        public double AnfangD
        {
            get { return this.anfangD; }
            set { this.anfangD = value; }
        }

        public StabTyp Typ
        {
            get { return this.typ; }
            set { this.typ = value; }
        }
    }
}
