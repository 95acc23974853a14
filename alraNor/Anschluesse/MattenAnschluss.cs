/*
 * Connection whose elements are mats: AddElement admits only Matte objects, marks each as
 * FORWA2000 and stores it. VerlegeAnschlussElemente cuts each stored mat into copies that together
 * fill the distribution length. The result maps each original mat to its pieces, and
 * GetDecimalAnzahlMattenAtIndex turns those pieces into a fractional count of stock lengths.
 */
#region using directives

using System;
using System.Collections.Generic;

#endregion

namespace alraNor.Anschluesse
{
    [Serializable]
    public class MattenAnschluss: Anschluss
    {
        #region Beziehungen

        private Dictionary<Matte, List<Matte>> verlegteElemente = new Dictionary<Matte, List<Matte>>();

        #endregion 
    
        public int AnzahlElementeTypen
        {
            get { return anschlussElemente.Count; }
        }

        public Dictionary<Matte, List<Matte>> VerlegteElemente
        {
            get { return verlegteElemente; }
        }

        private void AddMatte(Matte matte)
        {
            matte.MattenArt = MattenArt.FORWA2000;
            this.anschlussElemente.Add(matte);
        }

        private void RemoveMatte(Matte matte)
        {
        }

        /// <summary>
        /// Objects that are not a Matte are ignored without error.
        /// </summary>
        public override void AddElement(object element)
        {
            if (element is Matte)
            {
                Matte m = (Matte)element;
                AddMatte(m);
            }
        }

        /// <summary>
        /// Rebuilds the layout from scratch; the same Matte listed twice makes Dictionary.Add throw
        /// on the repeated key.
        /// </summary>
        protected void VerlegeAnschlussElemente()
        {
            ClearElements();
            double anzMatten = this.verteilungsLaenge;
            foreach (object o in this.AnschlussElemente)
            {
                if (o is Matte)
                {
                    List<Matte> liste = new List<Matte>();
                    Matte eMatte = (Matte)o;
                    double mattenLaenge = eMatte.Laenge;
                    double ueberstand;
                    // Pieces of mats named with AU advance by a further 0.16, others step back
                    // 0.35, and the last piece is cut to the rest: height 2.75 and AU length 2.0
                    // give 2.16, then 4.16, so the second piece is 2.0 - 1.41 = 0.59.
                    if(eMatte.Bezeichnung.StartsWith("AU"))
                        ueberstand = 0.16;
                    else
                        ueberstand = -0.35;
                    double sLaenge = 0;
                    while (sLaenge < anzMatten)
                    {
                        Matte cMatte = (Matte)eMatte.Clone();
                        sLaenge += mattenLaenge;
                        if (sLaenge < anzMatten)
                        {
                            sLaenge += ueberstand;
                        }
                        else
                        {
                            double subtr = anzMatten - sLaenge;
                            cMatte.Laenge = mattenLaenge + subtr;
                        }
                        liste.Add(cMatte);
                    }
                    this.verlegteElemente.Add(eMatte, liste);
                }
            }
        }

        private void ClearElements()
        {
            this.verlegteElemente.Clear();
        }

        /// <summary>
        /// Gibt die Anzahl der Elemente als Dezimalzahl an.
        /// </summary>
        /// <param name="keyMatte"></param>
        /// <returns></returns>
        public double GetDecimalAnzahlMattenAtIndex(Matte keyMatte)
        {
            List<Matte> l = verlegteElemente[keyMatte];
            double d = 0;
            foreach (Matte m in l)
            {
                d += LengthToPercentalValue(m);
            }
            return d;
        }

        private double LengthToPercentalValue(Matte m)
        {
            double lagerLaenge = 0;
            if (m.Bezeichnung.StartsWith("AU"))
                lagerLaenge = 3.04;
            else if (m.Bezeichnung.StartsWith("WS"))
                lagerLaenge = 2.50;
            else if (m.Bezeichnung.StartsWith("WR"))
                lagerLaenge = 2.50;
            else
                lagerLaenge = 5.00;
            return m.Laenge / lagerLaenge;
        }
    }
}
