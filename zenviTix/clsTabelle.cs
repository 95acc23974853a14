/*
 * Keeps two tables addressed by index, one of line-type patterns and one of named entries with two
 * flags, each sized one past the highest index given to its constructor. A line type is filled
 * through SetLType and then turned into dash segments for a given length by HoleLTypeMuster. That
 * method clips the repeated pattern to the length and hands back, through its ref offset, the
 * phase at which the next piece of line continues. Slots never set, or without segments, yield one
 * solid segment instead.
 */
using System;
using System.Windows.Forms;
using calveLio;

namespace zenviTix {
    /// <summary>
    /// One line type. ErrorLType is -1 while the slot is unset and 0 once SetLType fills it.
    /// LTypeMuster holds AnzahlMuster segments, x0/y0 to x1/y1, measured from the start of one
    /// repeat of length LaengeMuster.
    /// </summary>
    public struct TabLType {
        public int ErrorLType;
        public int AnzahlMuster;
        public double LaengeMuster;    //   Nur für Pattern postiv, ansonsten Null
        public DDPoint[] LTypeMuster;

        public TabLType(int LTypeError) {
            this.ErrorLType = LTypeError;
            this.AnzahlMuster = 0;
            this.LaengeMuster = 0;
            this.LTypeMuster = null;
        }
    } // TabLType

    //  Tabelle Linientypen:
    // --------------------
    public class clsLTypeTabelle {
        public TabLType[] LTypes;

        //  Zu erzeugende Zeiger je Linientyptabelle:
        // -----------------------------
        public clsLTypeTabelle(int MaxLType) {
            // Incremented so that MaxLType itself is a valid index: 5 gives six slots, 0 to 5.
            MaxLType++;
            this.LTypes = new TabLType[MaxLType];
            for (int i = 0; i < MaxLType; i++) {
                this.LTypes[i] = new TabLType(-1);
            }
        }  // clsLTypeTabelle.New

        /// <summary>
        /// Marks the slot as defined and copies the first MusterAnzahl entries of MusterLType into
        /// a new array, so MusterLType must hold at least that many. With MusterAnzahl 0 the array
        /// is left alone and HoleLTypeMuster returns a solid line.
        /// </summary>
        public void SetLType(int idx, int MusterAnzahl, double MusterLaenge, DDPoint[] MusterLType) {
            this.LTypes[idx].AnzahlMuster = MusterAnzahl;
            this.LTypes[idx].LaengeMuster = MusterLaenge;
            this.LTypes[idx].ErrorLType = 0;
            if (MusterAnzahl > 0) {
                this.LTypes[idx].LTypeMuster = new DDPoint[MusterAnzahl];
                for (int i = 0; i < MusterAnzahl; i++) {
                    this.LTypes[idx].LTypeMuster[i] = MusterLType[i];
                }
            }
        }

        //  berechnet ein Array mit Linienstrichen aus einem Muster
        public int HoleLTypeMuster(int idx, double GesamtLaenge, ref double OffsetMuster, ref DDPoint[] MusterLinie) {
            //  bei Fehler
            int lng = 1;
            // OffsetMuster is the pattern phase: every pattern x is shifted left by it. The return
            // value is the number of valid entries in MusterLinie, which may hold more slots than
            // that.
            if (0 == this.LTypes[idx].ErrorLType) {
                int anz = LTypes[idx].AnzahlMuster;
                if (anz != 0) {
                    int d = 0;
                    int j = 0;
                    double off1;
                    // Enough pattern segments are allocated to cover the whole length and the start
                    // offset, rounded up, plus one extra repeat.
                    anz = (System.Convert.ToInt32(Math.Ceiling((GesamtLaenge + Math.Max(OffsetMuster, 0)) / LTypes[idx].LaengeMuster)) + 1) * LTypes[idx].AnzahlMuster;
                    // Example: GesamtLaenge 25, offset 0, LaengeMuster 10 and two segments give
                    // (ceil(2.5)+1)*2 = 8 slots.
                    MusterLinie = new DDPoint[anz];
                    for (int i = 0; i < anz; i++) {
                        double off0 = LTypes[idx].LTypeMuster[j].x0 - OffsetMuster;
                        off1 = LTypes[idx].LTypeMuster[j].x1 - OffsetMuster;
                        if (off1 > 0) {
                            MusterLinie[d].x0 = off0;
                            MusterLinie[d].y0 = LTypes[idx].LTypeMuster[j].y0;
                            MusterLinie[d].x1 = off1;
                            MusterLinie[d].y1 = LTypes[idx].LTypeMuster[j].y1;
                            // A segment straddling 0 is cut at x = 0, with y moved along its
                            // slope. Here x1 > 0 > x0, so the divisor is never zero.
                            if (MusterLinie[d].x0 < 0) {
                                double m = (MusterLinie[d].y1 - MusterLinie[d].y0) / (MusterLinie[d].x1 - MusterLinie[d].x0);
                                double dy = -(MusterLinie[d].x0) * m;
                                MusterLinie[d].x0 = 0;
                                MusterLinie[d].y0 += dy;
                            }
                            // The loop stops at the first segment starting at or past the end;
                            // that slot is written but not counted in d.
                            if (MusterLinie[d].x0 >= GesamtLaenge) { break; }
                            if (MusterLinie[d].x1 > GesamtLaenge) {
                                double m = (MusterLinie[d].y1 - MusterLinie[d].y0) / (MusterLinie[d].x1 - MusterLinie[d].x0);
                                double dy = (GesamtLaenge - MusterLinie[d].x0) * m;
                                MusterLinie[d].x1 = GesamtLaenge;
                                MusterLinie[d].y1 = MusterLinie[d].y0 + dy;
                            }
                            d++;
                        }
                        j++;
                        // After each pass over the pattern the phase drops by one pattern length,
                        // which shifts the next repeat right by LaengeMuster.
                        if (j >= LTypes[idx].AnzahlMuster) {
                            OffsetMuster -= LTypes[idx].LaengeMuster;
                            j = 0;
                        }
                    }
                    // Example: one segment 0 to 6, length 10, GesamtLaenge 25, offset 0. Repeats
                    // at 0, 10 and 20 (cut to 25) are kept, and the break comes at 30 with
                    // OffsetMuster -30. Then -30+25 = -5, plus 10 gives 5, so the next call starts
                    // with the last unit of that dash.
                    OffsetMuster += GesamtLaenge;
                    if (OffsetMuster < 0) { OffsetMuster += LTypes[idx].LaengeMuster; }

                    return d;
                }
            }
            // Fallback: one segment along the x axis over the full length, and the phase resets.
            MusterLinie = new DDPoint[lng];
            MusterLinie[0].x0 = 0; MusterLinie[0].y0 = 0;
            MusterLinie[0].x1 = GesamtLaenge; MusterLinie[0].y1 = 0;
            OffsetMuster = 0;

            return lng;
        }  // clsLTypeTabelle.HoleLTypeMuster

    } // clsLTypeTabelle

    //  das Folientabelle:
    // -------------------
    public struct TabFolie {
        public int ErrorFolie;
        public string FolienName;
        public bool Ausgeblendet;
        public bool NichtFangen;

        public TabFolie(int FolieError) {
            this.ErrorFolie = FolieError;
            this.FolienName = "";
            this.Ausgeblendet = false;
            this.NichtFangen = false;
        }
    }

    //  Tabelle Folien:
    // --------------------
    public class clsFolienTabelle {
        public TabFolie[] Folie;

        //  Zu erzeugende Zeiger je Folientabelle:
        // -----------------------------
        public clsFolienTabelle(int MaxFolie) {
            MaxFolie++;
            this.Folie = new TabFolie[MaxFolie];
            for (int i = 0; i < MaxFolie; i++) {
                this.Folie[i] = new TabFolie(-1);
            }
        }

        /// <summary>
        /// Sets only the name and flags; ErrorFolie keeps its value, -1 after construction.
        /// </summary>
        public void SetFolie(int idx, string NameFolie, bool FolieAusgeblendet, bool FolieNichtFangen) {
            this.Folie[idx].FolienName = NameFolie;
            this.Folie[idx].Ausgeblendet = FolieAusgeblendet;
            this.Folie[idx].NichtFangen = FolieNichtFangen;
        }
    }

}
