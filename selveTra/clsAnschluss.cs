/*
 * Collects connection entries in an array that grows one slot at a time. Entries with the same
 * name, position, position label and bend are merged by adding their lengths. RechneGewicht then
 * turns each entry's total length into a piece count by dividing by a piece length chosen by name,
 * rounding up. It multiplies that count by a unit weight, also chosen by name. Call RechneGewicht
 * after the last AddSystem, because counts and weights are not updated when lengths change;
 * SortAlphaNumeric reorders the entries by label, or by position where the label is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace selveTra
{
   /// <summary>
   /// List of Anschlusssystem entries
   /// </summary>
   public class clsAnschluss
   {
       /// <summary>
       /// Add items to list of Anschlusssystem
       /// </summary>
       /// <param name="NameAnschluss">Name System</param>
       /// <param name="Position">Position</param>
       /// <param name="PosBezeichnung">Positionsbezeichnung</param>
       /// <param name="Biegung">Biegung</param>
       /// <param name="Laenge">Laenge, Länge</param>
       public void AddSystem(string NameAnschluss, int Position, string PosBezeichnung, int Biegung, double Laenge)
       {
           int I;
           //Searching if there isn't exist an entry in the system
           for (I = 0; I < ASystem.Length; I++)
           {
               // All four keys must match, and string == compares by value. Length is not part of
               // the key, so adding the same key with 2.0 and then 3.5 gives one entry of 5.5.
               if (ASystem[I].NameAnschluss == NameAnschluss && ASystem[I].Position == Position &&
                   ASystem[I].PositionsBezeichnung == PosBezeichnung && ASystem[I].Biegung == Biegung)
               {
                   ASystem[I].Laenge = ASystem[I].Laenge + Laenge;
                   break;
               }
           }
           // No match was found, so a new entry is appended. Array.Resize copies everything into
           // an array one longer, so every new key costs a full copy, and entries stay in
           // insertion order until SortAlphaNumeric.
           if (I == ASystem.Length)
           {
               Array.Resize(ref ASystem, I + 1);
               ASystem[I] = new Anschlusssystem();
               ASystem[I].NameAnschluss = NameAnschluss;
               ASystem[I].Position = Position;
               ASystem[I].PositionsBezeichnung = PosBezeichnung;
               ASystem[I].Biegung = Biegung;
               ASystem[I].Laenge = Laenge;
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
               // Resets the Erfasst flag of every entry; nothing in this class reads or sets it
               // otherwise.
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
       public int AnzahlAnschlussSystem()
       {
           // Entries whose name has no slash, found as the total minus the slash-named entries.
           return ASystem.Length - AnzahlAnschlussKorb();
       }
       public int AnzahlAnschlussKorb()
       {
           int I = 0;
           for (int J = 0; J < ASystem.Length; J++)
           {
               // Names containing a slash, such as "AU25/09" or "MA26/10" in the RechneGewicht
               // table, are counted here; a null name would throw NullReferenceException.
               if (ASystem[J].NameAnschluss.Contains("/"))
                   I++;
           }
           return I;
       }
       /// <summary>
       /// Gives back one entry of the list
       /// </summary>
       /// <param name="Idx">number of index</param>
       /// <returns> Anschlusssystem in ASystem list </returns>
       public Anschlusssystem GetAnschluss(int Idx)
       {
           // There is no range check, so an index outside 0 to AnzahlAnschluss()-1 throws
           // IndexOutOfRangeException.
           return ASystem[Idx];
       }
       public void SetAnschluss(int Idx, Anschlusssystem a)
       {
           ASystem[Idx] = a;
       }
       public void RechneGewicht()
       {
           for (int I = 0; I < ASystem.Length; I++)
           {
               // E is the piece length, 5 unless the name's case sets another. G stays 0 for a
               // name that is not listed, so such an entry still gets a piece count but weight 0.
               double E = 5;
               double G = 0;
               switch (ASystem[I].NameAnschluss)
               {
                   case "AA250":
                       G = 36.30;
                       break;
                   case "AA330":
                       G = 41.40;
                       break;
                   case "AA420":
                       G = 53.20;
                       break;
                   case "AAL330":
                       G = 35.40;
                       break;
                   case "AI250":
                       G = 14.30;
                       break;
                   case "AI330":
                       G = 18.70;
                       break;
                   case "GA330":
                       G = 45.40;
                       break;
                   case "GA420":
                       G = 58.30;
                       break;
                   case "GA520":
                       G = 72.80;
                       break;
                   case "GI330":
                       G = 23.10;
                       break;
                   case "GI420":
                       G = 29.20;
                       break;
                   case "WS250":
                       G = 18.60;
                       E = 2.5;
                       break;
                   case "WS330":
                       G = 24.30;
                       E = 2.5;
                       break;
                   case "WR420":
                       G = 23.90;
                       E = 2.5;
                       break;
                   case "UNI330":
                       G = 61.40;
                       E = 6;
                       break;
                   case "UNI420":
                       G = 77.50;
                       E = 6;
                       break;
                   case "AU25/09":
                       G = 10.20;
                       E = 3;
                       break;
                   case "AU25/12":
                       G = 10.50;
                       E = 3;
                       break;
                   case "AU25/14":
                       G = 10.50;
                       E = 3;
                       break;
                   case "AU25/17":
                       G = 10.68;
                       E = 3;
                       break;
                   case "AU33/11":
                       G = 13.38;
                       E = 3;
                       break;
                   case "AU33/17":
                       G = 13.62;
                       E = 3;
                       break;
                   case "AU39/11":
                       G = 17.75;
                       E = 3;
                       break;
                   case "AU39/14":
                       G = 18.30;
                       E = 3;
                       break;
                   case "AU39/17":
                       G = 18.30;
                       E = 3;
                       break;
                   case "AU52/11":
                       G = 22.78;
                       E = 3;
                       break;
                   case "AU52/14":
                       G = 23.52;
                       E = 3;
                       break;
                   case "AU52/17":
                       G = 23.52;
                       E = 3;
                       break;
                   case "AU75/19":
                       G = 36.59;
                       E = 3;
                       break;
                   case "AU75/24":
                       G = 37.47;
                       E = 3;
                       break;
                   case "MA26/10":
                       G = 21.56;
                       E = 3.04;
                       break;
                   case "MA31/10":
                       G = 24.39;
                       E = 3.04;
                       break;
                   case "MA26/14":
                       G = 22.27;
                       E = 3.04;
                       break;
                   case "MA31/14":
                       G = 25.23;
                       E = 3.04;
                       break;
                   case "MA38/14":
                       G = 30.41;
                       E = 3.04;
                       break;
                   case "MA45/14":
                       G = 34.85;
                       E = 3.04;
                       break;
               }
               // The piece count is the length divided by E, rounded up, with remainders up to
               // 0.00001 treated as whole. For example, Laenge 12 with E 5 gives x 2.4, L 2,
               // remainder 0.4, so L becomes 3. Laenge 10 gives exactly 2.
               Double x = ASystem[I].Laenge / E;
               int L = Convert.ToInt32(Math.Truncate(x));
               if (x - Convert.ToDouble(L) > 0.00001) L++;
               ASystem[I].Anzahl = L;
               // Weight is pieces times unit weight; for example, 3 pieces of "AA250" give 3 ×
               // 36.30 = 108.9.
               ASystem[I].Gewicht = Convert.ToDouble(L) * G;
           }
       }
       public void SortAlphaNumeric()
       {
           // Sort keys are built in parallel with ASystem, index for index.
           String[] PositionsBez = new String[ASystem.Length];

           for (int I = 0; I < ASystem.Length; I++)
           {
               if (String.IsNullOrEmpty(ASystem[I].PositionsBezeichnung))
                   PositionsBez[I] = ASystem[I].Position.ToString();
               else
                   PositionsBez[I] = ASystem[I].PositionsBezeichnung;
           }
           // The two-array overload of Array.Sort moves ASystem's elements together with their
           // keys, so ASystem ends up in key order as judged by AlphanumComparatorFast. Array.Sort
           // is not stable, so entries with equal keys may swap.
           Array.Sort(PositionsBez, ASystem, new AlphanumComparatorFast());
       }
       /// <summary>
       /// Starts empty rather than null, so every Length-based loop works before the first
       /// AddSystem.
       /// </summary>
       private Anschlusssystem[] ASystem = new Anschlusssystem[0];

   }
}
