/*
 * Collects basket entries keyed by name, position, position label and height, adding up the
 * lengths of matching entries. RechneGewicht picks a factor G from the height, using a table of
 * exact heights from 20 to 540 and, for other heights, bands from 550 upward. It then divides the
 * length into pieces of 2.5, rounding up, and sets the weight to pieces × G × 2.5.
 * SortAlphaNumeric orders entries by label, or by position where the label is empty. Counts and
 * weights reflect only the lengths present when RechneGewicht last ran.
 */
using System;
using System.Collections.Generic;

namespace selveTra
{
   /// <summary>
   /// List of Distanzkorb entries
   /// </summary>
   public class clsDistanzkorbKUFU
   {
       /// <summary>
       /// Add items to list of Distanzkorb
       /// </summary>
       /// <param name="NameKorb">Name System</param>
       /// <param name="Position">Position</param>
       /// <param name="PositionsBezeichnung">Positionsbezeichnung</param>
       /// <param name="Hoe">Hoehe</param>
       /// <param name="Laenge">Laenge, Länge</param>
       public void AddDistanzkorb(string NameKorb, int Position, string PositionsBezeichnung, int Hoe, double Laenge)
       {
           int I;
           //Searching if there isn't exist an entry in the system
           for (I = 0; I < DKorb.Length; I++)
           {
               // All four keys must match; the length is left out of the key because it is the
               // value that gets summed.
               if (DKorb[I].NameKorb == NameKorb && DKorb[I].Position == Position && 
                   DKorb[I].PositionsBezeichnung == PositionsBezeichnung && DKorb[I].Hoehe == Hoe)
               {
                   // A repeated key only lengthens the existing basket; for example, two calls
                   // with 3.0 and 2.0 leave one entry with Laenge 5.0.
                   DKorb[I].Laenge = DKorb[I].Laenge + Laenge;
                   break;
               }
           }
           if (I == DKorb.Length)
           {
               // A new key is appended by copying into an array one longer, keeping insertion
               // order until SortAlphaNumeric.
               Array.Resize(ref DKorb, I + 1);
               DKorb[I] = new Distanzkorb();
               DKorb[I].NameKorb = NameKorb;
               DKorb[I].Position = Position;
               DKorb[I].PositionsBezeichnung = PositionsBezeichnung;
               DKorb[I].Hoehe = Hoe;
               DKorb[I].Laenge = Laenge;
           }
       }
        /// <summary>
        /// clear every unit until the next search
        /// </summary>
        public void ErfasstNeu()
        {
            int i;

            for (i = 0; i < DKorb.Length; i++)
            {
                // Resets the Erfasst flag of every entry; nothing in this class reads it.
                DKorb[i].Erfasst = false;
            }
        }
        /// <summary>
        /// Gives back the number of all materialtypes
        /// </summary>
        /// <returns>number of all elements in Anlagen</returns>
        public int AnzahlDistanzkorb()
        {
            return DKorb.Length;
        }

        /// <summary>
        /// Gives back one entry of the list
        /// </summary>
        /// <param name="Idx">number of index</param>
        /// <returns> Distanzkorb in DKorb list </returns>
        public Distanzkorb GetDistanzkorb(int Idx)
        {
            // There is no range check; an index outside 0 to AnzahlDistanzkorb()-1 throws
            // IndexOutOfRangeException.
            return DKorb[Idx];
        }
        public void SetDistanzkorb(int Idx, Distanzkorb k)
        {
            DKorb[Idx] = k;
        }
        public void RechneGewicht()
        {
            // G is reset for each basket, so a height that matches no case and is below 550
            // gives 0.
            double G = 0;
            for (int I = 0; I < DKorb.Length; I++)
            {
                G = 0;
                // G ist das korrekte Gewicht für jeden einzelnen Distanzkorb
                switch (DKorb[I].Hoehe)
                {
                    // Exact heights are matched first. A height between listed values, such as 45
                    // or 210, falls to default, and being below 550 it keeps G 0.
                    case 20:
                        G = 0.292;
                        break;
                    case 25:
                        G = 0.296;
                        break;
                    case 30:
                        G = 0.304;
                        break;
                    case 35:
                        G = 0.312;
                        break;
                    case 40:
                        G = 0.322;
                        break;
                    case 50:
                        G = 0.338;
                        break;
                    case 60:
                        G = 0.352;
                        break;
                    case 70:
                        G = 0.574;
                        break;
                    case 80:
                        G = 0.588;
                        break;
                    case 90:
                        G = 0.600;
                        break;
                    case 100:
                        G = 0.610;
                        break;
                    case 110:
                        G = 0.624;
                        break;
                    case 120:
                        G = 0.638;
                        break;
                    case 130:
                        G = 0.651;
                        break;
                    case 140:
                        G = 0.665;
                        break;
                    case 150:
                        G = 0.678;
                        break;
                    case 160:
                        G = 0.692;
                        break;
                    case 170:
                        G = 0.706;
                        break;
                    case 180:
                        G = 0.719;
                        break;
                    case 190:
                        G = 0.732;
                        break;
                    case 200:
                        G = 0.774;
                        break;
                    case 220:
                        G = 0.961;
                        break;
                    case 240:
                        G = 1.004;
                        break;
                    case 260:
                        G = 1.046;
                        break;
                    case 280:
                        G = 1.085;
                        break;
                    case 300:
                        G = 1.132;
                        break;
                    case 320:
                        G = 1.275;
                        break;
                    case 340:
                        G = 1.322;
                        break;
                    case 360:
                        G = 1.368;
                        break;
                    case 380:
                        G = 1.414;
                        break;
                    case 400:
                        G = 1.460;
                        break;
                    case 420:
                        G = 1.939;
                        break;
                    case 440:
                        G = 1.997;
                        break;
                    case 460:
                        G = 2.055;
                        break;
                    case 480:
                        G = 2.113;
                        break;
                    case 500:
                        G = 2.171;
                        break;
                    case 520:
                        G = 2.229;
                        break;
                    case 540:
                        G = 2.287;
                        break;
                    default:
                        // Bands are tested from the top down, so the first threshold the height
                        // reaches wins. For example, 1150 fails 1210 but passes 1110 and gets
                        // 5.64, while 600 lands in the 550 band with 3.30.
                        if (DKorb[I].Hoehe >= 1210)
                            G = 5.98;
                        else if (DKorb[I].Hoehe >= 1110)
                            G = 5.64;
                        else if (DKorb[I].Hoehe >= 1010)
                            G = 5.30;
                        else if (DKorb[I].Hoehe >= 910)
                            G = 4.96;
                        else if (DKorb[I].Hoehe >= 810)
                            G = 4.62;
                        else if (DKorb[I].Hoehe >= 710)
                            G = 4.28;
                        else if (DKorb[I].Hoehe >= 610)
                            G = 3.94;
                        else if (DKorb[I].Hoehe >= 550)
                            G = 3.30;
                        break;
                }
                // The piece count is the length divided by 2.5, rounded up, with remainders up to
                // 0.00001 dropped. For example, Laenge 6 gives x 2.4, truncated to 2, then raised
                // to 3.
                Double x = DKorb[I].Laenge / 2.5;
                int L = Convert.ToInt32(Math.Truncate(x));
                if (x - Convert.ToDouble(L) > 0.00001) L++;
                DKorb[I].Anzahl = L;
                // For example, 3 pieces at height 100 (G 0.610) weigh 3 × 0.610 × 2.5 = 4.575.
                DKorb[I].Gewicht = Convert.ToDouble(L) * G * 2.5;
            }
        }
        public void SortAlphaNumeric()
        {
            // Builds one sort key per basket, in the same order as DKorb.
            String[] PositionsBez = new String[DKorb.Length];

            for (int I = 0; I < DKorb.Length; I++)
            {
                if (String.IsNullOrEmpty(DKorb[I].PositionsBezeichnung))
                    PositionsBez[I] = DKorb[I].Position.ToString();
                else
                    PositionsBez[I] = DKorb[I].PositionsBezeichnung;
            }
            // Sorts DKorb in step with its keys using AlphanumComparatorFast; Array.Sort is not
            // stable, so baskets with equal keys may swap.
            Array.Sort(PositionsBez, DKorb, new AlphanumComparatorFast());
        }
        /// <summary>
        /// Starts empty rather than null, so Length-based loops work before any basket is added.
        /// </summary>
        private Distanzkorb[] DKorb = new Distanzkorb[0];

   }
}
