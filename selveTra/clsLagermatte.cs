/*
 * Collects stock-mat entries keyed by name, position, position label, width and length. Repeated
 * keys add their piece counts to the existing entry. RechneGewicht sets each entry's weight to
 * width × length × a factor chosen by name. Unlike the basket lists, this class has no sort, so
 * entries stay in insertion order.
 */
using System;
using System.Collections.Generic;

namespace selveTra
{
    /// <summary>
    /// List of Lagermatte entries
    /// </summary>
    public class clsLagermatte
    {
        /// <summary>
        /// Add items to list of Lagermatte
        /// </summary>
        /// <param name="NameMatte">Name System</param>
        /// <param name="Position">Position</param>
        /// <param name="PosBez">Positionsbezeichnung</param>
        /// <param name="Breite">Breite</param>
        /// <param name="Laenge">Laenge, Länge</param>
        /// <param name="Anz">Anzahl</param>
        public void AddLagermatte(string NameMatte, int Position, string PosBez, double Breite, double Laenge, int Anz)
        {
            int I;
            //Searching if there isn't exist an entry in the system
            for (I = 0; I < LMatte.Length; I++)
            {
                // Width and length are compared with exact double equality, so 2.0 and 2.0000001
                // produce separate entries.
                if (LMatte[I].NameMatte == NameMatte && LMatte[I].Position == Position && 
                    LMatte[I].PosBezeichnung == PosBez && LMatte[I].Breite == Breite && LMatte[I].Laenge == Laenge)
                {
                    // A repeated key only raises the count; for example, adding 3 and then 2 of
                    // the same mat gives one entry with Anzahl 5.
                    LMatte[I].Anzahl = LMatte[I].Anzahl + Anz;
                    break;
                }
            }
            if (I == LMatte.Length)
            {
                // A new key is appended by resizing the array by one, which copies all existing
                // entries.
                Array.Resize(ref LMatte, I + 1);
                LMatte[I] = new Lagermatte();
                LMatte[I].NameMatte = NameMatte;
                LMatte[I].Position = Position;
                LMatte[I].PosBezeichnung = PosBez;
                LMatte[I].Breite = Breite;
                LMatte[I].Laenge = Laenge;
                LMatte[I].Anzahl = Anz;
            }
        }
        /// <summary>
        /// clear every unit until the next search
        /// </summary>
        public void ErfasstNeu()
        {
            int i;

            for (i = 0; i < LMatte.Length; i++)
            {
                // Resets the Erfasst flag of every entry; nothing in this class reads it.
                LMatte[i].Erfasst = false;
            }
        }
        /// <summary>
        /// Gives back the number of all materialtypes
        /// </summary>
        /// <returns>number of all elements in Anlagen</returns>
        public int AnzahlLagermatte()
        {
            return LMatte.Length;
        }

        /// <summary>
        /// Gives back one entry of the list
        /// </summary>
        /// <param name="Idx">number of index</param>
        /// <returns> Lagermatte in Lmatte list </returns>
        public Lagermatte GetLagermatte(int Idx)
        {
            // There is no range check; an index outside 0 to AnzahlLagermatte()-1 throws
            // IndexOutOfRangeException.
            return LMatte[Idx];
        }
        public void SetLagermatte(int Idx, Lagermatte m)
        {
            LMatte[Idx] = m;
        }
        public void RechneGewicht()
        {
            for (int I = 0; I < LMatte.Length; I++)
            {
                // G stays 0 for a name missing from the table, giving that mat weight 0.
                Double G = 0;
                switch (LMatte[I].NameMatte)
                {
                    case "B188.48":
                        G = 3.18;
                        break;
                    case "B188.54":
                        G = 3.18;
                        break;
                    case "B188.63":
                        G = 3.18;
                        break;
                    case "B257.39":
                        G = 4.18;
                        break;
                    case "B257.48":
                        G = 4.18;
                        break;
                    case "B257.54":
                        G = 4.18;
                        break;
                    case "B257.63":
                        G = 4.18;
                        break;
                    case "B335.39":
                        G = 5.34;
                        break;
                    case "B335.48":
                        G = 5.34;
                        break;
                    case "B335.54":
                        G = 5.34;
                        break;
                    case "B335.63":
                        G = 5.34;
                        break;
                    case "B424.48":
                        G = 6.66;
                        break;
                    case "B424.54":
                        G = 6.66;
                        break;
                    case "B424.63":
                        G = 6.66;
                        break;
                    case "B524.48":
                        G = 8.27;
                        break;
                    case "B524.54":
                        G = 8.27;
                        break;
                    case "B524.63":
                        G = 8.27;
                        break;
                    case "B634.63":
                        G = 9.96;
                        break;
                    case "B754.63":
                        G = 11.92;
                        break;
                    case "R257":
                        G = 5.69;
                        break;
                    case "R335":
                        G = 4.98;
                        break;
                    case "R424":
                        G = 6.19;
                        break;
                    case "R524":
                        G = 7.7;
                        break;
                }
                // The weight uses area times G only; Anzahl is not part of it. For example, Breite
                // 2.15 and Laenge 5 with "B188.48" give 2.15 × 5 × 3.18 = 34.185, whatever the
                // count.
                LMatte[I].Gewicht = LMatte[I].Breite * LMatte[I].Laenge * G;
            }
        }

        /// <summary>
        /// Starts empty rather than null, so AnzahlLagermatte returns 0 and loops are skipped
        /// before the first add.
        /// </summary>
        private Lagermatte[] LMatte = new Lagermatte[0];

    }
}
