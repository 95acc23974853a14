/*
 * Collects component entries keyed only by name. Each AddSystem call adds three rounded-up counts,
 * taken from height, length and breadth. RechneGewicht then turns each count into a weight by
 * multiplying it by a fixed factor of 2.5, 1.25 or 0.8 and by a unit weight G chosen by name.
 * RechneGewicht reads the counts, so it must run after the last AddSystem call to reflect all of
 * them.
 */
using System;
using System.Collections.Generic;

namespace selveTra
{
   /// <summary>
   /// List of AnschlusssystemEBEA entries
   /// </summary>
    public class clsAnschlussEBEA
    {
       /// <summary>
       /// Rounds up to the next whole number, ignoring fractions of 0.0001 or less: 3.2 gives 4,
       /// 3.00005 gives 3, and 3 gives 3. For negative input, Truncate moves toward zero, so -1.5
       /// gives -1 + 1 = 0. Values outside the int range make Convert.ToInt32 throw
       /// OverflowException.
       /// </summary>
       private int HoleAnzahl(double Laenge)
       {
           double R = Math.Truncate(Laenge);
           int Anzahl = Convert.ToInt32(R); 
           if (Math.Abs(Laenge - R) > 0.0001) 
               Anzahl++;
           return Anzahl;
       }
       /// <summary>
       /// Add items to list of Anschlusssystem
       /// </summary>
       /// <param name="NameAnschluss">Name Bauteile</param>
       /// <param name="Hoehe">Hoehe</param>
       /// <param name="Breite">Breite</param>
       /// <param name="Laenge">Laenge, Länge</param>
       public void AddSystem(string NameAnschluss, double Laenge, double Breite, double Hoehe)
       {
           int I;
           //Searching if there isn't exist an entry in the system
           for (I = 0; I < ASystem.Length; I++)
           {
               // Only the name is compared, so the dimensions of every later call with that name
               // are rounded and added onto the first entry's counts.
               if (ASystem[I].NameAnschluss == NameAnschluss)
               {
                   // Height feeds Anzahl250, length feeds Anzahl125 and breadth feeds Anzahl80,
                   // matching the factors 2.5, 1.25 and 0.8 applied in RechneGewicht. Each
                   // dimension is rounded up on its own before adding, so 1.2 + 1.2 adds 4, not 3.
                   ASystem[I].Anzahl250 = ASystem[I].Anzahl250 + HoleAnzahl(Hoehe);
                   ASystem[I].Anzahl125 = ASystem[I].Anzahl125 + HoleAnzahl(Laenge);
                   ASystem[I].Anzahl80 = ASystem[I].Anzahl80 + HoleAnzahl(Breite);
                   break;
               }
           }
           if (I == ASystem.Length)
           {
               Array.Resize(ref ASystem, I + 1);
               ASystem[I] = new AnschlusssystemEBEA();
               ASystem[I].NameAnschluss = NameAnschluss;
               // The new entry is filled the same way as a merged one, by adding each rounded
               // count onto the fresh object's value.
               ASystem[I].Anzahl250 = ASystem[I].Anzahl250 + HoleAnzahl(Hoehe);
               ASystem[I].Anzahl125 = ASystem[I].Anzahl125 + HoleAnzahl(Laenge);
               ASystem[I].Anzahl80 = ASystem[I].Anzahl80 + HoleAnzahl(Breite);
           }
       }
        /// <summary>
        /// clear every unit until the next search
        /// </summary>
        public void ErfasstNeu()
        {
            int i;

            for (i = 0; i < ASystem.Length; i++)
            {
                // Resets the Erfasst flag of every entry; nothing in this class reads it.
                ASystem[i].Erfasst = false;
            }
        }
        /// <summary>
        /// Gives back the number of all materialtypes
        /// </summary>
        /// <returns>number of all elements in Anlagen</returns>
        public int AnzahlAnschluss()
        {
            return ASystem.Length;
        }
        /// <summary>
        /// Gives back one entry of the list
        /// </summary>
        /// <param name="Idx">number of index</param>
        /// <returns> Anschlusssystem in ASystem list </returns>
        public AnschlusssystemEBEA GetAnschluss(int Idx)
        {
            // There is no range check; an index outside 0 to AnzahlAnschluss()-1 throws
            // IndexOutOfRangeException.
            return ASystem[Idx];
        }
        public void SetAnschluss(int Idx, AnschlusssystemEBEA a)
        {
            ASystem[Idx] = a;
        }
        public void RechneGewicht()
        {
            for (int I = 0; I < ASystem.Length; I++)
            {
                // G stays 0 for a name missing from the table, so all three weights of that entry
                // become 0 while its counts stay.
                double G = 0;
                switch (ASystem[I].NameAnschluss)
                {
                    case "2":
                        G = 3.0;
                        break;
                    case "41":
                        G = 3.2;
                        break;
                    case "42":
                        G = 3.4;
                        break;
                    case "5":
                        G = 4.8;
                        break;
                    case "43":
                        G = 5.1;
                        break;
                    case "44":
                        G = 5.4;
                        break;
                    case "6":
                        G = 2.6;
                        break;
                    case "8":
                        G = 4.5;
                        break;
                    case "9":
                        G = 4.8;
                        break;
                    case "13":
                        G = 4.4;
                        break;
                    case "12":
                        G = 5.2;
                        break;
                    case "15":
                        G = 6.0;
                        break;
                    case "16":
                        G = 6.1;
                        break;
                    case "17":
                        G = 7.6;
                        break;
                    case "70":
                        G = 5.8;
                        break;
                    case "45":
                        G = 8.7;
                        break;
                    case "46":
                        G = 9.3;
                        break;
                    case "47":
                        G = 9.8;
                        break;
                    case "20":
                        G = 4.5;
                        break;
                    case "19":
                        G = 5.4;
                        break;
                    case "22":
                        G = 5.8;
                        break;
                    case "23":
                        G = 6.2;
                        break;
                    case "24":
                        G = 8.9;
                        break;
                    case "37":
                        G = 9.4;
                        break;
                    case "38":
                        G = 10.0;
                        break;
                    case "28":
                        G = 4.7;
                        break;
                    case "27":
                        G = 5.6;
                        break;
                    case "30":
                        G = 6.0;
                        break;
                    case "31":
                        G = 6.4;
                        break;
                    case "32":
                        G = 9.2;
                        break;
                    case "39":
                        G = 9.7;
                        break;
                    case "40":
                        G = 10.2;
                        break;
                    case "48":
                        G = 5.1;
                        break;
                    case "55":
                        G = 2.8;
                        break;
                    case "34":
                        G = 2.7;
                        break;
                    case "35":
                        G = 4.3;
                        break;
                    case "36":
                        G = 4.7;
                        break;
                }
                // Each weight is count × factor × G. Assigning the int count to the double field
                // first makes the multiplications floating-point. For example, Anzahl250 4 with
                // name "2" gives 4 × 2.5 × 3.0 = 30.
                ASystem[I].Gewicht250 = ASystem[I].Anzahl250;
                ASystem[I].Gewicht250 *= 2.5;
                ASystem[I].Gewicht250 *= G;
                // The same pattern with factor 1.25; for example, Anzahl125 4 with name "2" gives
                // 4 × 1.25 × 3.0 = 15.
                ASystem[I].Gewicht125 = ASystem[I].Anzahl125;
                ASystem[I].Gewicht125 *= 1.25;
                ASystem[I].Gewicht125 *= G;
                // The same pattern with factor 0.8; for example, Anzahl80 5 with name "6" gives 5
                // × 0.8 × 2.6 = 10.4.
                ASystem[I].Gewicht80 = ASystem[I].Anzahl80;
                ASystem[I].Gewicht80 *= 0.8;
                ASystem[I].Gewicht80 *= G;
            }
        }
        /// <summary>
        /// actual list of Anschlusssystemess
        /// </summary>
        private AnschlusssystemEBEA[] ASystem = new AnschlusssystemEBEA[0];
    }
}
