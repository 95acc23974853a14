/*
 * Holds the bar spacing and bar diameter for each of two directions (Laengs and Quer) plus a steel
 * grade string, and decides whether two such sets are the same by comparing all five values.
 */
using System;

namespace raltaVia
{
    public class GrundBewehrung
    {
        // basic reinforcement mesh

        private int abstandLaengs;
        private int durchmesserLaengs;

        private int abstandQuer;
        private int durchmesserQuer;

        private string stahlGuete;

        public int AbstandLaengs
        {
            get { return this.abstandLaengs; }
            set { this.abstandLaengs = value; }
        }

        public int DurchmesserLaengs
        {
            get { return this.durchmesserLaengs; }
            set { this.durchmesserLaengs = value; }
        }

        public int AbstandQuer
        {
            get { return this.abstandQuer; }
            set { this.abstandQuer = value; }
        }

        public int DurchmesserQuer
        {
            get { return this.durchmesserQuer; }
            set { this.durchmesserQuer = value; }
        }

        public string StahlGuete
        {
            get { return this.stahlGuete; }
            set { this.stahlGuete = value; }
        }

        public GrundBewehrung(int pAbstandLaengs, int pDurchmesserLaengs, int pAbstandQuer, int pDurchmesserQuer, string pStahlGuete)
        {
            this.abstandLaengs = pAbstandLaengs;
            this.durchmesserLaengs = pDurchmesserLaengs;
            this.abstandQuer = pAbstandQuer;
            this.durchmesserQuer = pDurchmesserQuer;
            this.stahlGuete = pStahlGuete;
        }

        /// <summary>
        /// Checks spacings first, then diameters, then steel grade, and returns false at the first
        /// difference; a null argument throws ArgumentNullException instead of returning false.
        /// </summary>
        public bool Gleicht(GrundBewehrung vergleichsBew)
        {
            if (vergleichsBew == null)
            {
                throw new ArgumentNullException("Der Parameter darf nicht null sein.");
            }

            if (this.abstandLaengs != vergleichsBew.AbstandLaengs)
            {
                return false;
            }

            if (this.abstandQuer != vergleichsBew.AbstandQuer)
            {
                return false;
            }

            if (this.durchmesserLaengs != vergleichsBew.DurchmesserLaengs)
            {
                return false;
            }

            if (this.durchmesserQuer != vergleichsBew.DurchmesserQuer)
            {
                return false;
            }

            // C# compares strings by value here, so two equal texts match even as different
            // instances, and two null grades count as equal.
            if (this.stahlGuete != vergleichsBew.StahlGuete)
            {
                return false;
            }

            return true;
        }
    }
}
