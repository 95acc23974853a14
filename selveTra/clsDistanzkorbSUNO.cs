/*
 * Collects basket entries keyed by name, position, position label and height, summing the lengths
 * of matching entries. It has the same structure as the KUFU list but different height tables:
 * exact heights run from 40 to 500, and the bands start at 510. RechneGewicht divides each length
 * into pieces of 2.5, rounding up, and sets the weight to pieces × G × 2.5. It must be run again
 * after further AddDistanzkorb calls. SortAlphaNumeric orders the entries by label, or by
 * position.
 */
using System;
using System.Collections.Generic;

namespace selveTra
{
   /// <summary>
   /// List of Distanzkorb entries
   /// </summary>
   public class clsDistanzkorbSUNO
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
               // All four keys must match; a matching call only adds its length to the existing
               // entry.
               if (DKorb[I].NameKorb == NameKorb && DKorb[I].Position == Position && 
                   DKorb[I].PositionsBezeichnung == PositionsBezeichnung && DKorb[I].Hoehe == Hoe)
               {
                   DKorb[I].Laenge = DKorb[I].Laenge + Laenge;
                   break;
               }
           }
           if (I == DKorb.Length)
           {
               // A new key is appended by resizing the array by one, so entries stay in insertion
               // order until sorted.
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
            // G is reset for each basket, so an unmatched height below 510 gives a factor of 0.
            double G = 0;
            for (int I = 0; I < DKorb.Length; I++)
            {
                G = 0;
                // G ist das korrekte Gewicht für jeden einzelnen Distanzkorb
                switch (DKorb[I].Hoehe)
                {
                    // The table starts at 40, so heights 20 to 35 fall through to default and get
                    // 0 like any other unlisted height below 510.
                    case 40:
                        G = 0.534;
                        break;
                    case 50:
                        G = 0.550;
                        break;
                    case 60:
                        G = 0.566;
                        break;
                    case 70:
                        G = 0.584;
                        break;
                    case 80:
                        G = 0.600;
                        break;
                    case 90:
                        G = 0.616;
                        break;
                    case 100:
                        G = 0.632;
                        break;
                    case 110:
                        G = 0.648;
                        break;
                    case 120:
                        G = 0.664;
                        break;
                    case 130:
                        G = 0.680;
                        break;
                    case 140:
                        G = 0.696;
                        break;
                    case 150:
                        G = 0.712;
                        break;
                    case 160:
                        G = 0.728;
                        break;
                    case 170:
                        G = 0.744;
                        break;
                    case 180:
                        G = 0.760;
                        break;
                    case 190:
                        G = 0.776;
                        break;
                    case 200:
                        G = 0.792;
                        break;
                    case 220:
                        G = 1.003;
                        break;
                    case 240:
                        G = 1.049;
                        break;
                    case 260:
                        G = 1.095;
                        break;
                    case 280:
                        G = 1.142;
                        break;
                    case 300:
                        G = 1.180;
                        break;
                    case 320:
                        G = 1.484;
                        break;
                    case 340:
                        G = 1.544;
                        break;
                    case 360:
                        G = 1.604;
                        break;
                    case 380:
                        G = 1.665;
                        break;
                    case 400:
                        G = 1.725;
                        break;
                    case 420:
                        G = 2.030;
                        break;
                    case 440:
                        G = 2.090;
                        break;
                    case 460:
                        G = 2.150;
                        break;
                    case 480:
                        G = 2.211;
                        break;
                    case 500:
                        G = 2.271;
                        break;
                    
                    default:
                        // Bands are tested from the top down, and the first one reached wins. For
                        // example, 515 gets 3.151, 650 gets 3.465, and 1300 gets 6.787.
                        if (DKorb[I].Hoehe >= 1210)
                            G = 6.787;
                        else if (DKorb[I].Hoehe >= 1110)
                            G = 6.377;
                        else if (DKorb[I].Hoehe >= 1010)
                            G = 5.966;
                        else if (DKorb[I].Hoehe >= 910)
                            G = 5.556;
                        else if (DKorb[I].Hoehe >= 810)
                            G = 5.146;
                        else if (DKorb[I].Hoehe >= 710)
                            G = 4.735;
                        else if (DKorb[I].Hoehe >= 610)
                            G = 3.465;
                        else if (DKorb[I].Hoehe >= 510)
                            G = 3.151;
                        break;
                }
                // The piece count is the length divided by 2.5, rounded up, with remainders up to
                // 0.00001 ignored. For example, Laenge 5 gives exactly 2, while 5.1 gives 3.
                Double x = DKorb[I].Laenge / 2.5;
                int L = Convert.ToInt32(Math.Truncate(x));
                if (x - Convert.ToDouble(L) > 0.00001) L++;
                DKorb[I].Anzahl = L;
                // For example, 2 pieces at height 500 (G 2.271) weigh 2 × 2.271 × 2.5 = 11.355.
                DKorb[I].Gewicht = Convert.ToDouble(L) * G * 2.5;
            }
        }
        public void SortAlphaNumeric()
        {
            // Keys are built at the same indices as DKorb, so that the paired sort moves each
            // basket with its key.
            String[] PositionsBez = new String[DKorb.Length];

            for (int I = 0; I < DKorb.Length; I++)
            {
                if (String.IsNullOrEmpty(DKorb[I].PositionsBezeichnung))
                    PositionsBez[I] = DKorb[I].Position.ToString();
                else
                    PositionsBez[I] = DKorb[I].PositionsBezeichnung;
            }
            // DKorb is reordered together with PositionsBez by AlphanumComparatorFast; the sort is
            // not stable for equal keys.
            Array.Sort(PositionsBez, DKorb, new AlphanumComparatorFast());
        }
        /// <summary>
        /// Starts as an empty array, so the count is 0 and loops run zero times before any add.
        /// </summary>
        private Distanzkorb[] DKorb = new Distanzkorb[0];

   }
}
