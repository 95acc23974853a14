/*
 * Reinforcement connection that keeps its elements in the inherited element list and lays them up
 * the height of its outgoing wall. VerlegeBewehrungsElemente fills that list from the elements in
 * a catalogue that share one Bezeichnung. The count properties and quantity strings then read the
 * list, matching elements by a Laenge of 1.25 or 0.8. AbgehendeWand must be set before laying,
 * because its Hoehe bounds the run.
 */
using System;
using System.Collections.Generic;

namespace alraNor.Anschluesse
{
    [Serializable]
    public class BewehrungsAnschluss : Anschluss
    {
        #region Attributes
        /// <summary>
        /// Counts entries whose Laenge equals 1.25 exactly, one per entry whether full or cut.
        /// GetAnzahl125er weights the same entries by PercentalLength instead.
        /// </summary>
        public int NumberOf125erElements
        {
            get
            {
                int cnt = 0;
                foreach (BewehrungsAnschlussElement bae in anschlussElemente)
                {
                    if (bae.Laenge.Equals(1.25)) { cnt++; }
                }
                return cnt;
            }
        }
        /// <summary>
        /// Same plain count as NumberOf125erElements, for entries of length 0.8.
        /// </summary>
        public int NumberOf80erElements
        {
            get
            {
                int cnt = 0;
                foreach (BewehrungsAnschlussElement bae in anschlussElemente)
                {
                    if (bae.Laenge.Equals(0.8)) { cnt++; }
                }
                return cnt;
            }
        }
        public AbgehendeWand AbgehendeWand
        {
            get { return aWand; }
            set { aWand = value; }
        }
        /// <summary>
        /// Reads the name from the first entry only. The list is expected to hold one Bezeichnung,
        /// since VerlegeBewehrungsElemente fills it from a single name.
        /// </summary>
        public string ElementBezeichnung
        {
            get
            {
                string bzg = "";
                if ((BewehrungsAnschlussElement)anschlussElemente[0] != null)
                {
                    bzg = ((BewehrungsAnschlussElement)anschlussElemente[0]).Bezeichnung;
                }
                return bzg;
            }
        }
        /// <summary>
        /// Same first-entry name with the prefix "EBEA Pos. ". It gives an empty string when the
        /// first entry is null.
        /// </summary>
        public string Bezeichnung
        {
            get
            {
                string bzg = "";
                if ((BewehrungsAnschlussElement)anschlussElemente[0] != null)
                {
                    bzg = "EBEA Pos. " + ((BewehrungsAnschlussElement)anschlussElemente[0]).Bezeichnung;
                }
                return bzg;
            }
        }
        public string StueckAngabe125er
        {
            get { return GetStueckAngabe125er(); }
        }
        public string StueckAngabe80er
        {
            get { return GetStueckAngabe80er(); }
        }
        #endregion Attributes

        #region Operators

        #endregion Operators

        #region Methods (public/virtual)
        /// <summary>
        /// Only BewehrungsAnschlussElement instances are stored. Any other object passed here, such
        /// as a Matte, is dropped without error.
        /// </summary>
        public override void AddElement(object element)
        {
            if (element is BewehrungsAnschlussElement)
            {
                AddElement((BewehrungsAnschlussElement)element);
            }
        }

        private void AddElement(BewehrungsAnschlussElement bae)
        {
            anschlussElemente.Add(bae);
        }
        #region GetStueckAngabe
        private string GetStueckAngabe125er()
        {
            double cnt = GetAnzahl125er();
            string retVal = cnt.ToString("0.0") + " Stk.  125 cm";
            return retVal;
        }

        /// <summary>
        /// Sums PercentalLength over entries with Laenge exactly 1.25, so the result is a count
        /// weighted by PercentalLength, not a plain count. GetStueckAngabe125er shows it with one
        /// decimal.
        /// </summary>
        public double GetAnzahl125er()
        {
            List<BewehrungsAnschlussElement> elList = new List<BewehrungsAnschlussElement>();

            foreach (BewehrungsAnschlussElement bae in anschlussElemente)
            {
                if (bae.Laenge.Equals(1.25)) { elList.Add(bae); }
            }

            double done = 0;
            foreach (BewehrungsAnschlussElement bae in elList)
            {
                done += bae.PercentalLength;
            }

            return done;
        }

        private string GetStueckAngabe80er()
        {
            double cnt = GetAnzahl80er();
            string retVal = cnt.ToString("0.0") + " Stk.  80 cm";
            return retVal;
        }

        /// <summary>
        /// Same weighted sum for entries of length 0.8.
        /// </summary>
        public double GetAnzahl80er()
        {
            List<BewehrungsAnschlussElement> elList = new List<BewehrungsAnschlussElement>();

            foreach (BewehrungsAnschlussElement bae in anschlussElemente)
            {
                if (bae.Laenge.Equals(0.8)) { elList.Add(bae); }
            }

            double done = 0;
            foreach (BewehrungsAnschlussElement bae in elList)
            {
                done += bae.PercentalLength;
            }

            return done;
        }
        #endregion GetStueckAngabe

        public void ClearElements()
        {
            this.anschlussElemente.Clear();
        }

        /// <summary>
        /// Clears the list and rebuilds it from catalogue entries named like anschlussElement. Only
        /// the first two matches count: the longer one becomes baeLang and the other becomes
        /// baeKurz. With a single match, every piece is long. At least one match is required, or
        /// aeList[0] throws.
        /// </summary>
        public void VerlegeBewehrungsElemente(BewehrungsAnschlussElement anschlussElement, List<BewehrungsAnschlussElement> ebeaList)
        {
            this.ClearElements();
            
            List<BewehrungsAnschlussElement> aeList = ebeaList.FindAll(delegate(BewehrungsAnschlussElement bae){
                return bae.Bezeichnung.Equals(anschlussElement.Bezeichnung);
            });
            
            BewehrungsAnschlussElement baeLang = null;
            BewehrungsAnschlussElement baeKurz = null;

            if(aeList.Count == 1)
            {
                baeLang = aeList[0];
            }
            else if(aeList[0].Laenge > aeList[1].Laenge)
            {
                baeLang = aeList[0];
                baeKurz = aeList[1];
            }
            else
            {
                baeLang = aeList[1];
                baeKurz = aeList[0];
            }

            //innere Schleife
            double currYPos = 0.00;

            // Adds full long pieces only while the next one would end strictly below the wall
            // height. Example: with Hoehe 2.8 and a long piece of 1.25, pieces end at 1.25 and
            // 2.5, then 3.75 >= 2.8 stops the loop with currYPos at 2.5.
            while (currYPos < this.aWand.Hoehe)
            {
                if (currYPos + baeLang.Laenge >= this.aWand.Hoehe) { break; }

                currYPos += baeLang.Laenge;
                this.AddElement((BewehrungsAnschlussElement)(baeLang.Clone()));
            }
            // The rest is positive whenever Hoehe is positive. Even an exact fit leaves a rest:
            // with Hoehe 2.5 the loop stops at 1.25, leaving a full 1.25.
            double restLaenge = this.aWand.Hoehe - currYPos;
            BewehrungsAnschlussElement baeRest = null;

            if (baeKurz != null)
            {
                // A short piece is used when the rest fits it, otherwise a long piece.
                // GeschnitteneLaenge gets the rest times 100, matching the cm labels. Example: a
                // rest of 0.3 ≤ 0.8 gives a short piece cut to 30, and a rest of 1.25 > 0.8 gives
                // a long piece cut to 125.
                if (restLaenge <= baeKurz.Laenge)
                {
                    baeRest = (BewehrungsAnschlussElement)(baeKurz.Clone());
                    baeRest.GeschnitteneLaenge = restLaenge * 100;
                    this.AddElement(baeRest);
                }
                else
                {
                    baeRest = (BewehrungsAnschlussElement)(baeLang.Clone());
                    baeRest.GeschnitteneLaenge = restLaenge * 100;
                    this.AddElement(baeRest);
                }
            }
            else
            {
                // With no short type in the catalogue, the rest is always cut from a long piece.
                baeRest = (BewehrungsAnschlussElement)(baeLang.Clone());
                baeRest.GeschnitteneLaenge = restLaenge * 100;
                this.AddElement(baeRest);
            }
        }
        #endregion Methods

    }
}
