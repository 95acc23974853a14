/*
 * Validates a mesh sheet, whose sizes are in metres, against machine limits in millimetres, and
 * stores the outcome in the sheet's Zustand. SetMattenZustand first finds the spread of the
 * longitudinal bar positions. It then resets the state to Ok, checks the sheet size and walks
 * every bar. For each bar it masks the bits, checks each section's length and asks
 * SucheSchweisspunkte for the crossing bars of the other direction. It then checks the weld-point
 * count, the end overhangs and overlaps with following bars at the same position. FatalerFehler is
 * set unconditionally and Fehlerhaft only when no fatal error is present, so the order of the
 * checks does not change the final state.
 */
using System;
using System.Collections.Generic;
using norviTec;
using selveTra;

namespace raltaVia
{
    /// <summary>
    /// Checks a sheet against the machine limits and sets its state. Error always wins; Warning is
    /// set only while the state is not already Error.
    /// </summary>
    public class MattenZustandChecker
    {
        /// <summary>
        /// A set bit marks a cross bar and a clear bit a longitudinal bar; SucheSchweisspunkte
        /// compares the masked value directly with 0 or 1.
        /// </summary>
        private const int FlagQuerstab = 1;       // Bit für Querstab
        private const int FlagAbschnitt02 = 2;    // Bit für zweiten Stababschnitt
        /// <summary>
        /// Clears bits 8 to 14 and bit 31 before evaluation, while keeping the cross-bar and
        /// second-section flags.
        /// </summary>
        private const int BitsMaske = 0x7FFF00FF; // Maske zum Zurücksetzen der Abschnittsbits

        /// <summary>
        /// The result is written into mattenElement.Zustand rather than returned, and every
        /// element's Bits is rewritten through BitsMaske as a side effect.
        /// </summary>
        public static void SetMattenZustand(clsMattenElement mattenElement, MaschinenDaten maschinenDaten)
        {
            int maxSchweissPAufstand = 800; // maximaler Schweißpunktabstand im Bereich der Aufstandsflächen
            int maxQueruberstand = 800;     // maximaler Queruberstand

            // Metres are converted to whole millimetres by truncation, so every comparison with
            // machine limits is done in millimetres.
            int breiteMatte = (int)((mattenElement.Breite) * 1000);
            // Truncation drops fractions of a millimetre, so 2.1509 m becomes 2150 mm.
            int laengeMatte = (int)((mattenElement.Laenge) * 1000);

            // The names are swapped against their use: maxQuerstab starts at the sheet width and
            // falls to the smallest distance, while minQuerstab starts at 0 and rises to the
            // largest.
            int maxQuerstab = breiteMatte;
            int minQuerstab = 0;

            // Suchen des minimum und des maximums
            for (int i = 0; i < mattenElement.GetAnzahlElemente(); i++)
            {
                MatteObvozo m = mattenElement.GetMattenElement(i);

                // Only longitudinal bars, whose cross-bar flag is clear, take part in finding the
                // spread.
                if ((m.Bits & FlagQuerstab) == 0)
                {
                    if ((int)((m.Distanz) * 1000) > minQuerstab)
                    {
                        minQuerstab = (int)((m.Distanz) * 1000);
                    }
                    if ((int)((m.Distanz) * 1000) < maxQuerstab)
                    {
                        maxQuerstab = (int)((m.Distanz) * 1000);
                    }
                }
            }

            // Largest minus smallest longitudinal distance. Example: bars at 0.05 m and 2.10 m on
            // a 2.15 m sheet give 2100 − 50 = 2050 mm. With no longitudinal bars the result is 0
            // minus the width.
            maxQueruberstand = minQuerstab - maxQuerstab;

            // Any earlier state is discarded, so a sheet can move back from an error to Ok when it
            // is checked again.
            mattenElement.Zustand = MattenZustand.Ok; // return value

            // Only the lower limits are applied to the sheet as a whole; the upper limits are
            // applied per bar section below.
            if (breiteMatte < maschinenDaten.MinBreite)
            {
                mattenElement.Zustand = MattenZustand.FatalerFehler;
            }

            if (laengeMatte < maschinenDaten.MinLaenge)
            {
                mattenElement.Zustand = MattenZustand.FatalerFehler;
            }
            
            // Kontrolle der Stababschnitte
            for (int i = 0; i < mattenElement.GetAnzahlElemente(); i++)
            {
                MatteObvozo m = mattenElement.GetMattenElement(i);

                int dist = (int)((m.Distanz) * 1000);
                int anf = (int)((m.Anfang) * 1000);
                int laenge = (int)((m.Laenge) * 1000);
                int anfd = (int)((m.AnfangD) * 1000);
                int laengeD = (int)((m.LaengeD) * 1000);

                // The mask keeps bits 0 to 7, so both flag tests below see the same values as
                // before the write.
                m.Bits = m.Bits & BitsMaske;

                // Cross bars are checked against the width limits and longitudinal bars against
                // the length limits.
                if ((m.Bits & FlagQuerstab) != 0) // Querstab
                {
                    int minAnfang = anf;
                    // Span of the first section. Example: start 50 and length 2000 give 50 to 2050
                    // mm.
                    int maxEnde = anf + laenge;

                    if (laenge < maschinenDaten.MinBreite)
                        mattenElement.Zustand = MattenZustand.FatalerFehler;

                    if (laenge > maschinenDaten.MaxBreite)
                    {
                        if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                        {
                            mattenElement.Zustand = MattenZustand.Fehlerhaft;
                        }
                    }

                    if ((m.Bits & FlagAbschnitt02) != 0)
                    {
                        // The span is widened to cover both sections, and any gap between them
                        // counts as part of the span. Example: 0 to 1000 and 1200 to 2500 give 0
                        // to 2500.
                        if (anfd < minAnfang)
                            minAnfang = anfd;
                        if (anfd + laengeD > maxEnde)
                            maxEnde = anfd + laengeD;

                        if (laengeD < maschinenDaten.MinBreite)
                            mattenElement.Zustand = MattenZustand.FatalerFehler;

                        if (laengeD > maschinenDaten.MaxBreite)
                        {
                            if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                            {
                                mattenElement.Zustand = MattenZustand.Fehlerhaft;
                            }
                        }
                    }

                    //Schweißpunkte suchen
                    int[] punckte = SucheSchweisspunkte(0, mattenElement, dist, minAnfang, maxEnde);

                    // Fewer than two crossing bars means the bar is welded at most once, which is
                    // fatal regardless of the other checks.
                    if (punckte.Length < 2)
                    {
                        mattenElement.Zustand = MattenZustand.FatalerFehler;
                    }
                    
                    // This guard also covers a single point, where the first and last entries are
                    // the same value.
                    if (punckte.Length > 0)
                    {
                        //ÜberstandKontrolle
                        if (punckte[0] < maschinenDaten.MinUeberstandQd)
                        {
                            if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                            {
                                mattenElement.Zustand = MattenZustand.Fehlerhaft;
                            }
                        }

                        // Overhang at the far end is the bar span minus the last weld point.
                        if (((maxEnde - minAnfang) - punckte[punckte.Length - 1]) < maschinenDaten.MinUeberstandQd)
                        {
                            if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                            {
                                mattenElement.Zustand = MattenZustand.Fehlerhaft;
                            }
                        }

                        //Punkteabstände kontrollieren
                        if (punckte[0] > maxQueruberstand)
                        {
                            if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                            {
                                mattenElement.Zustand = MattenZustand.Fehlerhaft;
                            }
                        }

                        // For cross bars either end alone exceeding the spread from the first pass
                        // is enough for Fehlerhaft.
                        if (((maxEnde - minAnfang) - punckte[punckte.Length - 1]) > maxQueruberstand)
                        {
                            if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                            {
                                mattenElement.Zustand = MattenZustand.Fehlerhaft;
                            }
                        }
                    }

                    //Kontrolle auf Doppelte Stäbe
                    for (int j = i + 1; j < mattenElement.GetAnzahlElemente(); j++)
                    {
                        MatteObvozo m1 = mattenElement.GetMattenElement(j);
                        // The scan stops at the first following element with another distance, so
                        // bars at the same position must sit next to each other in the element
                        // order.
                        if (dist != (int)((m1.Distanz) * 1000)) break;

                        int min = (int)((m1.Anfang) * 1000);
                        // Span of the other bar, widened by its second section in the same way as
                        // for the current bar.
                        int max = (int)((m1.Anfang) * 1000) + (int)((m1.Laenge) * 1000);

                        if ((m1.Bits & FlagAbschnitt02) != 0)
                        {
                            if ((int)((m1.AnfangD) * 1000) < min) min = (int)((m1.AnfangD) * 1000);
                            if ((int)((m1.AnfangD) * 1000) + (int)((m1.LaengeD) * 1000) > max) max = (int)((m1.AnfangD) * 1000) + (int)((m1.LaengeD) * 1000);
                        }

                        // The comparison is strict, so spans that only touch are allowed. Example:
                        // 0 to 1000 against 1000 to 2000 passes, while 0 to 1000 against 999 to
                        // 2000 is fatal.
                        if (min < maxEnde && max > minAnfang)
                        {
                            mattenElement.Zustand = MattenZustand.FatalerFehler;
                        }
                    }
                }

                // Compares against 1 rather than 0: for a cross bar the masked value is 1, so this
                // block runs only for longitudinal bars.
                if ((m.Bits & FlagQuerstab) != 1) // Längsstab
                {
                    int minAnfang = anf;
                    int maxEnde = anf + laenge;

                    // Longitudinal sections are held to the length limits, where cross bars were
                    // held to the width limits.
                    if (laenge < maschinenDaten.MinLaenge)
                        mattenElement.Zustand = MattenZustand.FatalerFehler;

                    if (laenge > maschinenDaten.MaxLaenge)
                    {
                        if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                        {
                            mattenElement.Zustand = MattenZustand.Fehlerhaft;
                        }
                    }

                    if ((m.Bits & FlagAbschnitt02) != 0)
                    {
                        if (anfd < minAnfang)
                            minAnfang = anfd;
                        if (anfd + laengeD > maxEnde)
                            maxEnde = anfd + laengeD;

                        if (laengeD < maschinenDaten.MinLaenge)
                            mattenElement.Zustand = MattenZustand.FatalerFehler;

                        if (laengeD > maschinenDaten.MaxLaenge)
                        {
                            if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                            {
                                mattenElement.Zustand = MattenZustand.Fehlerhaft;
                            }
                        }
                    }

                    //Schweißpunkte suchen
                    int[] punckte = SucheSchweisspunkte(1, mattenElement, dist, minAnfang, maxEnde);

                    // Passing 1 selects the cross bars as the crossing bars of this longitudinal
                    // bar.
                    if (punckte.Length < 2)
                    {
                        mattenElement.Zustand = MattenZustand.FatalerFehler;
                    }

                    if (punckte.Length > 0)
                    {
                        //ÜberstandKontrolle
                        if (punckte[0] < maschinenDaten.MinUeberstandLd)
                        {
                            if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                            {
                                mattenElement.Zustand = MattenZustand.Fehlerhaft;
                            }
                        }

                        // Far-end overhang: span length minus the last weld offset. Example: span
                        // 0 to 6000 with the last weld at 5900 gives 100 mm.
                        if (((maxEnde - minAnfang) - punckte[punckte.Length - 1]) < maschinenDaten.MinUeberstandLd)
                        {
                            if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                            {
                                mattenElement.Zustand = MattenZustand.Fehlerhaft;
                            }
                        }

                        //Punkteabstände kontrollieren
                        if (punckte[0] > maxSchweissPAufstand
                            && ((maxEnde - minAnfang) - punckte[punckte.Length - 1]) > maxSchweissPAufstand)
                        {
                            // Reached only when both end overhangs exceed 800 mm. For cross bars,
                            // one end alone is enough.
                            if (mattenElement.Zustand != MattenZustand.FatalerFehler)
                            {
                                mattenElement.Zustand = MattenZustand.Fehlerhaft;
                            }
                        }
                    }

                    //Kontrolle auf Doppelte Stäbe
                    for (int j = i + 1; j < mattenElement.GetAnzahlElemente(); j++)
                    {
                        // Same duplicate test as for cross bars, bounded in the same way by the
                        // run of equal distances.
                        MatteObvozo m1 = mattenElement.GetMattenElement(j);
                        if (dist != (int)((m1.Distanz) * 1000)) break;


                        int min = (int)((m1.Anfang) * 1000);
                        int max = (int)((m1.Anfang) * 1000) + (int)((m1.Laenge) * 1000);

                        if ((m1.Bits & FlagAbschnitt02) != 0)
                        {
                            if ((int)((m1.AnfangD) * 1000) < min) min = (int)((m1.AnfangD) * 1000);
                            if ((int)((m1.AnfangD) * 1000) + (int)((m1.LaengeD) * 1000) > max) max = (int)((m1.AnfangD) * 1000) + (int)((m1.LaengeD) * 1000);
                        }

                        if (min < maxEnde && max > minAnfang)
                        {
                            mattenElement.Zustand = MattenZustand.FatalerFehler;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the positions of the crossing bars as ascending offsets from Anfang. Example: a
        /// checked bar at distance 500 spanning 100 to 2100, crossed by a bar at distance 300
        /// spanning 0 to 3000, yields the offset 200. No crossing bars gives an empty array.
        /// </summary>
        private static int[] SucheSchweisspunkte(int QuerStab, clsMattenElement mattenElement, int Distanz, int Anfang, int Ende)
        {
            int[] schweisspunkte = new int[0];
            int anz = 0;
            // Kontrolle der Stababschnitte, Suche nach Schweiss und Biegepunckten
            for (int i = 0; i < mattenElement.GetAnzahlElemente(); i++)
            {
                MatteObvozo m = mattenElement.GetMattenElement(i);

                // Selects bars of the other direction: the argument is 0 for a cross bar, so only
                // longitudinal bars match, and the other way round.
                if (QuerStab == (m.Bits & FlagQuerstab))
                {
                    int dist = (int)((m.Distanz) * 1000);
                    int anf = (int)((m.Anfang) * 1000);
                    // Despite its name, this holds the end position of the bar, start plus length,
                    // not the length.
                    int laenge = (int)((m.Anfang) * 1000) + (int)((m.Laenge) * 1000);

                    if ((m.Bits & FlagAbschnitt02) != 0)
                    {
                        if ((int)((m.AnfangD) * 1000) < anf) anf = (int)((m.AnfangD) * 1000);
                        if ((int)((m.AnfangD) * 1000) + (int)((m.LaengeD) * 1000) > laenge) laenge = (int)((m.AnfangD) * 1000) + (int)((m.LaengeD) * 1000);
                    }

                    // Counts a point when this bar's span covers the checked bar's position, and
                    // this bar's position lies within the checked bar's span.
                    if (Distanz >= anf && Distanz <= laenge && dist >= Anfang && dist <= Ende)
                    {
                        // The array grows by one per hit, so its Length always equals the number
                        // of points found.
                        Array.Resize(ref schweisspunkte, anz + 1);
                        // The condition above guarantees dist is at least Anfang, so every stored
                        // offset is zero or positive.
                        schweisspunkte[anz] = dist - Anfang;
                        anz++;
                    }
                }
            }


            //Das Feld schweisspunkte in einen String umwandeln und dann sortieren
            List<string> sortierlist = new List<string>();

            for (int i = 0; i < schweisspunkte.Length; i++)
            {
                // Because every offset is non-negative, the zero-padded strings have no sign and
                // sort in numeric order.
                string form = schweisspunkte[i].ToString();
                // Zero-padding to 16 characters makes text order equal numeric order for
                // non-negative values.
                sortierlist.Add(form.PadLeft(16, '0'));
            }

            sortierlist.Sort();

            for (int i = 0; i < sortierlist.Count; i++)
            {
                // Leading zeros are ignored when parsing, and the sorted values overwrite the same
                // array in place.
                schweisspunkte[i] = Convert.ToInt32(sortierlist[i]);
            }

            return schweisspunkte;
        }
    }
}
