/*
 * Breaks a text string with embedded formatting commands into separately positioned pieces for
 * drawing. SplitteCharEdit first cuts the string at each command introducer into runs that carry
 * the formatting state in force. SplitteString then turns each run into byte strings per character
 * set through SplitteText, measures them on a device context with RechneLae and places them left
 * to right, stacking fraction pairs and raising or lowering runs by level. SplitteStringPrinter
 * aligns and rotates that layout around an anchor point, and PruefeSonderzeichen tells whether a
 * string contains anything this path has to handle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using calveLio;
using norreRio;
using drariBex;

namespace zenviTix {
    public static class clsTextSplitten {
        /// <summary>
        /// One run of text between commands, with the formatting state in force when it was cut
        /// off. A run cut by an R or S command has its fraction flag set, as does every run after
        /// it until r or s clears the flag.
        /// </summary>
        struct CharEdit {
            public string s;
            public int Fett;
            public bool Kursiv;
            public bool Unterstrichen;
            public bool Durchgestrichen;
            public double FaktorHoehe;   //  normal 1
            public double FaktorBreite;  //  normal 1
            public int StiftNummer;       //  normal -1
            public int Hoch;             //  normal 0
            public int Tief;             //  normal 0
            public bool BruchSchraeg;
            public bool BruchWaagerecht;
        }

        //  nur Text
        struct CharSplit {
            /// <summary>
            /// Bytes of consecutive characters that Unicode2Charset put into the same CharSet, with
            /// the font they are drawn in.
            /// </summary>
            public byte[] s;
            public string FontName;
            public byte CharSet;
        }

        //  inkl. Besonderheiten (für Bruch etc.)
        public struct StringSplit {
            /// <summary>
            /// One placed piece: s in FontName and CharSet, running from (xA, yA) to (xE, yE) at
            /// height Hoehe. SplitteString sets yE equal to yA for every element it makes. A
            /// fraction bar is an element whose s is empty and which has only Stift and its
            /// coordinates set.
            /// </summary>
            public bool IstStrich;
            public byte[] s;
            public string FontName;
            public int CharSet;
            public double xA;
            public double yA;
            public double xE;
            public double yE;
            public double Hoehe;
            public double BreFaktor;
            public int Stift;       //  rot, gruen, etc.
            public int Fett;
            public bool Kursiv;
            public bool Unterstrichen;
            public bool Durchgestrichen;
        }

        /// <summary>
        /// Scans sEdit for ch6 followed by a command letter. H, T, G, B and C read a number running
        /// up to the next ch7, and their lowercase forms restore the defaults 0, 0, 1, 1 and -1. F
        /// and f set Fett to 700 or 400, and K/k, U/u, D/d switch the three style flags. Text in
        /// front of each command becomes a run with the state from before the command. Example:
        /// "x", ch6, "H1", ch7, "2", ch6, "h" gives run "x" with Hoch 0 and run "2" with Hoch 1.
        /// </summary>
        static CharEdit[] SplitteCharEdit(string sEdit, char ch6, char ch7, int Fett, bool Kursiv, bool Unterstrichen, bool Durchgestrichen) {
            CharEdit[] hChEd = new CharEdit[0];
            int iHoch = 0;
            int iTief = 0;
            double Faktorhoehe = 1;
            double Faktorbreite = 1;
            int Stift = -1;
            bool IsBruchSchraeg = false;
            bool IsBruchWaagerecht = false;
            int pos, added, i;

            try {
                do {
                    pos = sEdit.IndexOf(ch6);
                    if (pos < 0) break;
                    // No empty run is added when a command starts the string or follows directly
                    // on another.
                    if (pos > 0) {
                        i = hChEd.Length;
                        Array.Resize(ref hChEd, i + 1);
                        hChEd[i].s = sEdit.Substring(0, pos);
                        hChEd[i].Fett = Fett;
                        hChEd[i].Kursiv = Kursiv;
                        hChEd[i].Unterstrichen = Unterstrichen;
                        hChEd[i].Durchgestrichen = Durchgestrichen;
                        hChEd[i].FaktorHoehe = Faktorhoehe;
                        hChEd[i].FaktorBreite = Faktorbreite;
                        hChEd[i].StiftNummer = Stift;
                        hChEd[i].Hoch = iHoch;
                        hChEd[i].Tief = iTief;
                        hChEd[i].BruchSchraeg = IsBruchSchraeg;
                        hChEd[i].BruchWaagerecht = IsBruchWaagerecht;
                    }
                    switch (sEdit.Substring(pos + 1, 1)) {
                        case "H":
                            i = sEdit.IndexOf(ch7, pos + 1);
                            // The text between the letter and ch7 must be just the number, or
                            // Convert throws and scanning ends.
                            iHoch = System.Convert.ToInt32(sEdit.Substring(pos + 2, i - pos - 2));
                            sEdit = sEdit.Substring(i + 1);
                            break;
                        case "h":
                            iHoch = 0;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "T":
                            i = sEdit.IndexOf(ch7, pos + 1);
                            iTief = System.Convert.ToInt32(sEdit.Substring(pos + 2, i - pos - 2));
                            sEdit = sEdit.Substring(i + 1);
                            break;
                        case "t":
                            iTief = 0;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "G":
                            i = sEdit.IndexOf(ch7, pos + 1);
                            Faktorhoehe = System.Convert.ToDouble(sEdit.Substring(pos + 2, i - pos - 2));
                            sEdit = sEdit.Substring(i + 1);
                            break;
                        case "g":
                            Faktorhoehe = 1;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "B":
                            i = sEdit.IndexOf(ch7, pos + 1);
                            Faktorbreite = System.Convert.ToDouble(sEdit.Substring(pos + 2, i - pos - 2));
                            sEdit = sEdit.Substring(i + 1);
                            break;
                        case "b":
                            Faktorbreite = 1;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "C":
                            i = sEdit.IndexOf(ch7, pos + 1);
                            Stift = System.Convert.ToInt32(sEdit.Substring(pos + 2, i - pos - 2));
                            sEdit = sEdit.Substring(i + 1);
                            break;
                        case "c":
                            Stift = -1;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "F":
                            Fett = 700;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "f":
                            Fett = 400;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "K":
                            Kursiv = true;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "k":
                            Kursiv = false;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "U":
                            Unterstrichen = true;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "u":
                            Unterstrichen = false;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "D":
                            Durchgestrichen = true;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        case "d":
                            Durchgestrichen = false;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        // Starts a stacked-fraction pair: the text up to ch7 becomes its own
                        // flagged run. The flag stays on, so the text after ch7 up to the closing
                        // r is cut as a second flagged run. Example: ch6, "R3", ch7, "4", ch6, "r"
                        // yields flagged runs "3" and "4", which SplitteString pairs.
                        case "R":
                            IsBruchWaagerecht = true;
                            i = sEdit.IndexOf(ch7, pos + 1);
                            added = hChEd.Length;
                            Array.Resize(ref hChEd, added + 1);
                            hChEd[added].s = sEdit.Substring(pos + 2, i - pos - 2);
                            hChEd[added].Fett = Fett;
                            hChEd[added].Kursiv = Kursiv;
                            hChEd[added].Unterstrichen = Unterstrichen;
                            hChEd[added].Durchgestrichen = Durchgestrichen;
                            hChEd[added].FaktorHoehe = Faktorhoehe;
                            hChEd[added].FaktorBreite = Faktorbreite;
                            hChEd[added].StiftNummer = Stift;
                            hChEd[added].Hoch = iHoch;
                            hChEd[added].Tief = iTief;
                            hChEd[added].BruchSchraeg = IsBruchSchraeg;
                            hChEd[added].BruchWaagerecht = IsBruchWaagerecht;
                            sEdit = sEdit.Substring(i + 1);
                            break;
                        case "r":
                            IsBruchWaagerecht = false;
                            sEdit = sEdit.Substring(pos + 2);
                            break;
                        // Same scheme as R for a slanted fraction, closed by s.
                        case "S":
                            IsBruchSchraeg = true;
                            i = sEdit.IndexOf(ch7, pos + 1);
                            added = hChEd.Length;
                            Array.Resize(ref hChEd, added + 1);
                            hChEd[added].s = sEdit.Substring(pos + 2, i - pos - 2);
                            hChEd[added].Fett = Fett;
                            hChEd[added].Kursiv = Kursiv;
                            hChEd[added].Unterstrichen = Unterstrichen;
                            hChEd[added].Durchgestrichen = Durchgestrichen;
                            hChEd[added].FaktorHoehe = Faktorhoehe;
                            hChEd[added].FaktorBreite = Faktorbreite;
                            hChEd[added].StiftNummer = Stift;
                            hChEd[added].Hoch = iHoch;
                            hChEd[added].Tief = iTief;
                            hChEd[added].BruchSchraeg = IsBruchSchraeg;
                            hChEd[added].BruchWaagerecht = IsBruchWaagerecht;
                            sEdit = sEdit.Substring(i + 1);
                            break;
                        case "s":
                            IsBruchSchraeg = false;
                            sEdit = sEdit.Substring(pos + 2);
                            break;

                        // An unknown letter ends scanning. The rest of sEdit, this command
                        // included, is then kept as plain text by the finally block.
                        default:
                            pos = -1;
                            break;
                    }
                } while (pos >= 0);
            }
            catch {
            } finally {
                // Runs after the loop ends, after a break, or after a swallowed exception, such as
                // a missing ch7, a ch6 as the last character or a number that will not parse.
                // Whatever sEdit holds then is appended as a final run with the current state. An
                // empty rest adds nothing, so an empty input gives an empty array.
                if (sEdit.Length > 0) {
                    added = hChEd.Length;
                    Array.Resize(ref hChEd, added + 1);
                    hChEd[added].s = sEdit;
                    hChEd[added].Fett = Fett;
                    hChEd[added].Kursiv = Kursiv;
                    hChEd[added].Unterstrichen = Unterstrichen;
                    hChEd[added].Durchgestrichen = Durchgestrichen;
                    hChEd[added].FaktorHoehe = Faktorhoehe;
                    hChEd[added].FaktorBreite = Faktorbreite;
                    hChEd[added].StiftNummer = Stift;
                    hChEd[added].Hoch = iHoch;
                    hChEd[added].Tief = iTief;
                    hChEd[added].BruchSchraeg = IsBruchSchraeg;
                    hChEd[added].BruchWaagerecht = IsBruchWaagerecht;
                }
            }
            return hChEd;
        }

        /// <summary>
        /// Converts each character with Win32Support.Unicode2Charset, which returns the byte count
        /// and the character set, and joins consecutive characters of the same set into one
        /// CharSplit. A character that yields 0 bytes becomes byte 63 in set 0. Empty Info gives an
        /// empty array.
        /// </summary>
        static CharSplit[] SplitteText(string Info, string NameFont) {
            CharSplit[] hCSp = new CharSplit[0];
            if (Info.Length > 0) {
                int count = 0;
                char[] ch = Info.ToCharArray();
                byte[] bCode = new byte[2];
                byte cs = 0;
                Array.Resize(ref hCSp, count + 1);
                int lng = Win32Support.Unicode2Charset(ch[0], ref bCode[0], ref cs, cs);
                if (0 == lng) { lng = 1; bCode[0] = 63/*'?'*/; cs = 0; }
                hCSp[count].CharSet = cs;
                // Set 2 is given the Symbol font. cs is then cleared, so 0 is passed as the last
                // argument of the next conversion.
                if (2 == cs) {
                    hCSp[count].FontName = "Symbol\0";
                    cs = 0;
                }
                else {
                    hCSp[count].FontName = NameFont;
                }
                hCSp[count].s = new byte[lng];
                for (int i = 0; i < lng; i++) {
                    hCSp[count].s[i] = bCode[i];
                }
                //  alles mit gleichem charset zusammenfassen
                for (int i = 1; i < ch.Length; i++) {
                    lng = Win32Support.Unicode2Charset(ch[i], ref bCode[0], ref cs, cs);
                    if (0 == lng) { lng = 1; bCode[0] = 63/*'?'*/; cs = 0; }
                    // The comparison is against the set stored in the current run, so clearing cs
                    // after a Symbol run does not itself start a new run.
                    if (cs != hCSp[count].CharSet) {
                        count++;
                        Array.Resize(ref hCSp, count + 1);
                        hCSp[count].CharSet = cs;
                        if (2 == cs) {
                            hCSp[count].FontName = "Symbol\0";
                            cs = 0;
                        }
                        else {
                            hCSp[count].FontName = NameFont;
                        }
                        hCSp[count].s = new byte[lng];
                        for (int k = 0; k < lng; k++) {
                            hCSp[count].s[k] = bCode[k];
                        }
                    }
                    else {
                        int j0 = hCSp[count].s.Length;
                        // Grows the run's byte array inside the array element, keeping the bytes
                        // already stored.
                        Array.Resize(ref hCSp[count].s, j0 + lng);
                        for (int k = 0; k < lng; k++) {
                            hCSp[count].s[j0 + k] = bCode[k];
                        }
                    }
                }
            }
            return hCSp;
        }

        /// <summary>
        /// Lays the runs out along a baseline starting at x = 0. Laenge returns the advance
        /// measured on hdc through RechneLae, and LaengeX returns the sum of
        /// Win32Support.RechneFontLaenge values. yMin and yMax start at 0 and Hoehe and widen to
        /// cover every raised, lowered or fraction piece. Each run's height and width factor are
        /// scaled by its G and B factors, and a negative run pen falls back to Stift.
        /// </summary>
        public static StringSplit[] SplitteString(IntPtr hdc, double Faktor, string Info, string FontName, double Hoehe, double BreitenFaktor,
            int Bold, int Stift, bool Kursiv, bool Unterstrichen, bool Durchgestrichen, ref double Laenge, ref double LaengeX, ref double yMin, ref double yMax) {
            double grossX = 0;
            double aktX = 0;
            double aktY = 0;
            yMin = 0;
            yMax = Hoehe;
            int i;
            CharSplit[] e;
            // Char 6 introduces a command and char 7 ends a command's argument.
            CharEdit[] hdlText = SplitteCharEdit(Info, (char)6, (char)7, Bold, Kursiv, Unterstrichen, Durchgestrichen);
            StringSplit[] returnedStringSplit = new StringSplit[0];

            for (int n = 0; n < hdlText.Length; n++) {
                double hoehe1 = Hoehe * hdlText[n].FaktorHoehe;
                double breite1 = BreitenFaktor * hdlText[n].FaktorBreite;
                int pennr = hdlText[n].StiftNummer;
                if (0 > pennr) { pennr = Stift; }

                // Every run starts on the baseline; only the cases below move it.
                aktY = 0;

                // A slanted fraction needs this run and the next both flagged. Otherwise the run
                // produces no output, and so does a flagged last run, where the index throws and
                // the exception is swallowed.
                if (hdlText[n].BruchSchraeg) {
                    try {
                        if (hdlText[n + 1].BruchSchraeg) {
                            // Numerator is raised by half the run height and drawn at two thirds
                            // of it. Example: hoehe1 12 puts it at y 6 with height 8 and raises
                            // yMax to 14.
                            aktY = hoehe1 / 2;
                            double sp = 2 * hoehe1 / 3;
                            if (aktY < yMin) { yMin = aktY; }
                            if (aktY + sp > yMax) { yMax = aktY + sp; }

                            e = SplitteText(hdlText[n].s, FontName);
                            for (int j = 0; j < e.Length; j++) {
                                byte cs = e[j].CharSet;

                                i = returnedStringSplit.Length;
                                Array.Resize(ref returnedStringSplit, i + 1);

                                returnedStringSplit[i].s = new byte[e[j].s.Length];
                                for (int ix = 0; ix < e[j].s.Length; ix++) {
                                    returnedStringSplit[i].s[ix] = e[j].s[ix];
                                }
                                returnedStringSplit[i].FontName = e[j].FontName;
                                returnedStringSplit[i].CharSet = cs;
                                returnedStringSplit[i].BreFaktor = breite1;
                                returnedStringSplit[i].Hoehe = sp;
                                returnedStringSplit[i].Stift = pennr;
                                returnedStringSplit[i].Fett = hdlText[n].Fett;
                                returnedStringSplit[i].Kursiv = hdlText[n].Kursiv;
                                returnedStringSplit[i].Durchgestrichen = hdlText[n].Durchgestrichen;
                                returnedStringSplit[i].Unterstrichen = hdlText[n].Unterstrichen;
                                // grossX sums RechneFontLaenge at the numerator height, while aktX
                                // advances by the extent RechneLae measures on hdc.
                                grossX += Win32Support.RechneFontLaenge(ref returnedStringSplit[i].s[0], returnedStringSplit[i].s.Length, sp, breite1, returnedStringSplit[i].FontName,
                                    returnedStringSplit[i].Fett, cs);
                                double lx = RechneLae(hdc, Faktor, returnedStringSplit[i].s, returnedStringSplit[i].s.Length, sp, breite1, returnedStringSplit[i].FontName, returnedStringSplit[i].Fett, cs);
                                returnedStringSplit[i].xA = aktX; returnedStringSplit[i].yA = aktY;
                                aktX += lx; returnedStringSplit[i].xE = aktX; returnedStringSplit[i].yE = returnedStringSplit[i].yA;
                            }

                            // Denominator drops to -hoehe1/6, which is -2 for 12. The byte 0x2f is
                            // centred on a point hoehe1/10 past the numerator, at full height on
                            // the baseline. Its own width does not move aktX; only the two tenths
                            // added around it do.
                            aktY = -hoehe1 / 6;
                            if (aktY < yMin) { yMin = aktY; }
                            if (aktY + sp > yMax) { yMax = aktY + sp; }
                            aktX += hoehe1 / 10;

                            i = returnedStringSplit.Length;
                            Array.Resize(ref returnedStringSplit, i + 1);

                            returnedStringSplit[i].s = new byte[1];
                            returnedStringSplit[i].s[0] = 0x2f;
                            returnedStringSplit[i].FontName = FontName;
                            returnedStringSplit[i].CharSet = 0;
                            returnedStringSplit[i].BreFaktor = breite1;
                            returnedStringSplit[i].Hoehe = hoehe1;
                            returnedStringSplit[i].Stift = pennr;
                            returnedStringSplit[i].Fett = hdlText[n].Fett;
                            returnedStringSplit[i].Kursiv = hdlText[n].Kursiv;
                            returnedStringSplit[i].Durchgestrichen = hdlText[n].Durchgestrichen;
                            returnedStringSplit[i].Unterstrichen = hdlText[n].Unterstrichen;
                            double breite = RechneLae(hdc, Faktor, returnedStringSplit[i].s, 1, hoehe1, breite1, returnedStringSplit[i].FontName, returnedStringSplit[i].Fett, 0);
                            returnedStringSplit[i].xA = aktX - breite / 2; returnedStringSplit[i].yA = 0;
                            aktX += hoehe1 / 10;
                            returnedStringSplit[i].xE = returnedStringSplit[i].xA + breite; returnedStringSplit[i].yE = returnedStringSplit[i].yA;

                            // The denominator takes its text from run n+1 but its pen, weight and
                            // style flags from run n.
                            e = SplitteText(hdlText[n + 1].s, FontName);
                            for (int j = 0; j < e.Length; j++) {
                                byte cs = e[j].CharSet;

                                i = returnedStringSplit.Length;
                                Array.Resize(ref returnedStringSplit, i + 1);

                                returnedStringSplit[i].s = new byte[e[j].s.Length];
                                for (int ix = 0; ix < e[j].s.Length; ix++) {
                                    returnedStringSplit[i].s[ix] = e[j].s[ix];
                                }
                                returnedStringSplit[i].FontName = e[j].FontName;
                                returnedStringSplit[i].CharSet = cs;
                                returnedStringSplit[i].BreFaktor = breite1;
                                returnedStringSplit[i].Hoehe = sp;
                                returnedStringSplit[i].Stift = pennr;
                                returnedStringSplit[i].Fett = hdlText[n].Fett;
                                returnedStringSplit[i].Kursiv = hdlText[n].Kursiv;
                                returnedStringSplit[i].Durchgestrichen = hdlText[n].Durchgestrichen;
                                returnedStringSplit[i].Unterstrichen = hdlText[n].Unterstrichen;
                                grossX += Win32Support.RechneFontLaenge(ref returnedStringSplit[i].s[0], returnedStringSplit[i].s.Length, sp, breite1, returnedStringSplit[i].FontName,
                                    returnedStringSplit[i].Fett, cs);
                                double lx = RechneLae(hdc, Faktor, returnedStringSplit[i].s, returnedStringSplit[i].s.Length, sp, breite1, returnedStringSplit[i].FontName, returnedStringSplit[i].Fett, cs);
                                returnedStringSplit[i].xA = aktX; returnedStringSplit[i].yA = aktY;
                                aktX += lx; returnedStringSplit[i].xE = aktX; returnedStringSplit[i].yE = returnedStringSplit[i].yA;
                            }
                            n++;   //  zweites Element auch übernommen
                        }
                    }
                    catch {
                    }
                }
                else {
                    // Stacked fraction: the numerator sits at 3/5 of the run height and the
                    // denominator at -1/10, both at half height and both starting at aktX. A bar
                    // element then spans the wider of the two, and the narrower one is shifted
                    // right by half the width difference.
                    if (hdlText[n].BruchWaagerecht) {
                        try {
                            if (hdlText[n + 1].BruchWaagerecht) {
                                aktY = 3 * hoehe1 / 5;
                                double hoehe2 = hoehe1 / 2;
                                if (aktY < yMin) { yMin = aktY; }
                                if (aktY + hoehe2 > yMax) { yMax = aktY + hoehe2; }

                                double breitX = 0;
                                double groesX = 0;
                                double microX = 0;
                                double microNenner = 0;
                                double xt = 0;
                                double xStart = aktX;
                                // i0 and ix0 mark where numerator and denominator elements begin,
                                // so their bz and nz elements can be shifted afterwards.
                                int i0 = returnedStringSplit.Length;
                                int bz = 0;

                                //  Zaehler
                                e = SplitteText(hdlText[n].s, FontName);
                                for (int j = 0; j < e.Length; j++) {
                                    byte cs = e[j].CharSet;

                                    i = returnedStringSplit.Length;
                                    Array.Resize(ref returnedStringSplit, i + 1);

                                    returnedStringSplit[i].s = new byte[e[j].s.Length];
                                    for (int ix = 0; ix < e[j].s.Length; ix++) {
                                        returnedStringSplit[i].s[ix] = e[j].s[ix];
                                    }
                                    returnedStringSplit[i].FontName = e[j].FontName;
                                    returnedStringSplit[i].CharSet = cs;
                                    returnedStringSplit[i].BreFaktor = breite1;
                                    returnedStringSplit[i].Hoehe = hoehe2;
                                    returnedStringSplit[i].Stift = pennr;
                                    returnedStringSplit[i].Fett = hdlText[n].Fett;
                                    returnedStringSplit[i].Kursiv = hdlText[n].Kursiv;
                                    returnedStringSplit[i].Durchgestrichen = hdlText[n].Durchgestrichen;
                                    returnedStringSplit[i].Unterstrichen = hdlText[n].Unterstrichen;
                                    // microX and microNenner collect the RechneFontLaenge sums
                                    // separately, because only the wider part's sum is added to
                                    // grossX.
                                    microX += Win32Support.RechneFontLaenge(ref returnedStringSplit[i].s[0], returnedStringSplit[i].s.Length, hoehe2, breite1,
                                        returnedStringSplit[i].FontName, returnedStringSplit[i].Fett, cs);
                                    double lx = RechneLae(hdc, Faktor, returnedStringSplit[i].s, returnedStringSplit[i].s.Length, hoehe2, breite1,
                                        returnedStringSplit[i].FontName, returnedStringSplit[i].Fett, cs);
                                    breitX += lx; bz++;
                                    returnedStringSplit[i].xA = xStart; returnedStringSplit[i].yA = aktY;
                                    xStart += lx; returnedStringSplit[i].xE = xStart; returnedStringSplit[i].yE = returnedStringSplit[i].yA;
                                }

                                //  Nenner unterhalb des Trennstrichs
                                aktY = -hoehe1 / 10;
                                if (aktY < yMin) { yMin = aktY; }
                                if (aktY + hoehe2 > yMax) { yMax = aktY + hoehe2; }

                                xStart = aktX;
                                int ix0 = returnedStringSplit.Length;
                                int nz = 0;

                                //  Nenner
                                e = SplitteText(hdlText[n + 1].s, FontName);
                                for (int j = 0; j < e.Length; j++) {
                                    byte cs = e[j].CharSet;

                                    i = returnedStringSplit.Length;
                                    Array.Resize(ref returnedStringSplit, i + 1);

                                    returnedStringSplit[i].s = new byte[e[j].s.Length];
                                    for (int ix = 0; ix < e[j].s.Length; ix++) {
                                        returnedStringSplit[i].s[ix] = e[j].s[ix];
                                    }
                                    returnedStringSplit[i].FontName = e[j].FontName;
                                    returnedStringSplit[i].CharSet = cs;
                                    returnedStringSplit[i].BreFaktor = breite1;
                                    returnedStringSplit[i].Hoehe = hoehe2;
                                    returnedStringSplit[i].Stift = pennr;
                                    returnedStringSplit[i].Fett = hdlText[n].Fett;
                                    returnedStringSplit[i].Kursiv = hdlText[n].Kursiv;
                                    returnedStringSplit[i].Durchgestrichen = hdlText[n].Durchgestrichen;
                                    returnedStringSplit[i].Unterstrichen = hdlText[n].Unterstrichen;
                                    microNenner += Win32Support.RechneFontLaenge(ref returnedStringSplit[i].s[0], returnedStringSplit[i].s.Length, hoehe2, breite1,
                                        returnedStringSplit[i].FontName, returnedStringSplit[i].Fett, cs);
                                    double lx = RechneLae(hdc, Faktor, returnedStringSplit[i].s, returnedStringSplit[i].s.Length, hoehe2, breite1,
                                        returnedStringSplit[i].FontName, returnedStringSplit[i].Fett, cs);
                                    groesX += lx; nz++;
                                    returnedStringSplit[i].xA = xStart; returnedStringSplit[i].yA = aktY;
                                    xStart += lx; returnedStringSplit[i].xE = xStart; returnedStringSplit[i].yE = returnedStringSplit[i].yA;
                                }

                                //  Element Strich
                                i = returnedStringSplit.Length;
                                Array.Resize(ref returnedStringSplit, i + 1);
                                returnedStringSplit[i].s = new byte[0];
                                returnedStringSplit[i].Stift = pennr;
                                // The bar lies at half the run height, and its empty s marks it as
                                // the bar.
                                returnedStringSplit[i].xA = aktX; returnedStringSplit[i].yA = hoehe1 / 2;
                                returnedStringSplit[i].yE = returnedStringSplit[i].yA;
                                // Example: numerator 10 wide and denominator 6 wide. aktX advances
                                // by 10, the bar covers those 10, and the denominator moves right
                                // by 2. Equal widths take the else branch with a shift of 0.
                                if (groesX > breitX) {
                                    aktX += groesX;
                                    grossX += microNenner;
                                    xt = (groesX - breitX) / 2;
                                    for (int j = 0; j < bz; j++) {
                                        returnedStringSplit[i0 + j].xA += xt;
                                        returnedStringSplit[i0 + j].xE += xt;
                                    }
                                }
                                else {
                                    aktX += breitX;
                                    grossX += microX;
                                    xt = (breitX - groesX) / 2;
                                    for (int j = 0; j < nz; j++) {
                                        returnedStringSplit[ix0 + j].xA += xt;
                                        returnedStringSplit[ix0 + j].xE += xt;
                                    }
                                }
                                returnedStringSplit[i].xE = aktX;
                                n++;   //  zweites Element auch übernommen
                            }
                        }
                        catch {
                        }
                    }
                    else {
                        // Levels move the baseline and shrink the height. Tief is checked after
                        // Hoch and uses the height Hoch already reduced. Example: hoehe1 12 with
                        // Hoch 1 gives y 6 and height 8; Tief 1 alone gives y -2 and height 8.
                        // Levels other than 1 to 3 leave the run on the baseline at full height.
                        if (1 == hdlText[n].Hoch) {
                            aktY = hoehe1 / 2;
                            hoehe1 = 2 * hoehe1 / 3;
                        }
                        if (2 == hdlText[n].Hoch) {
                            aktY = hoehe1 / 2;
                            hoehe1 = 3 * hoehe1 / 4;
                        }
                        if (3 == hdlText[n].Hoch) {
                            aktY = 3 * hoehe1 / 4;
                            hoehe1 = hoehe1 / 2;
                        }
                        if (1 == hdlText[n].Tief) {
                            aktY = -hoehe1 / 6;
                            hoehe1 = 2 * hoehe1 / 3;
                        }
                        if (2 == hdlText[n].Tief) {
                            aktY = -hoehe1 / 4;
                            hoehe1 = 3 * hoehe1 / 4;
                        }
                        if (3 == hdlText[n].Tief) {
                            aktY = -hoehe1 / 4;
                            hoehe1 = hoehe1 / 2;
                        }
                        if (aktY < yMin) { yMin = aktY; }
                        if (aktY + hoehe1 > yMax) { yMax = aktY + hoehe1; }

                        e = SplitteText(hdlText[n].s, FontName);
                        for (int j = 0; j < e.Length; j++) {
                            byte cs = e[j].CharSet;

                            i = returnedStringSplit.Length;
                            Array.Resize(ref returnedStringSplit, i + 1);

                            returnedStringSplit[i].s = new byte[e[j].s.Length];
                            for (int ix = 0; ix < e[j].s.Length; ix++) {
                                returnedStringSplit[i].s[ix] = e[j].s[ix];
                            }
                            returnedStringSplit[i].FontName = e[j].FontName;
                            returnedStringSplit[i].CharSet = cs;
                            returnedStringSplit[i].BreFaktor = breite1;
                            returnedStringSplit[i].Hoehe = hoehe1;
                            returnedStringSplit[i].Stift = pennr;
                            returnedStringSplit[i].Fett = hdlText[n].Fett;
                            returnedStringSplit[i].Kursiv = hdlText[n].Kursiv;
                            returnedStringSplit[i].Durchgestrichen = hdlText[n].Durchgestrichen;
                            returnedStringSplit[i].Unterstrichen = hdlText[n].Unterstrichen;
                            grossX += Win32Support.RechneFontLaenge(ref returnedStringSplit[i].s[0], returnedStringSplit[i].s.Length, hoehe1, breite1, returnedStringSplit[i].FontName,
                                returnedStringSplit[i].Fett, cs);
                            double lx = RechneLae(hdc, Faktor, returnedStringSplit[i].s, returnedStringSplit[i].s.Length, hoehe1, breite1, returnedStringSplit[i].FontName, returnedStringSplit[i].Fett, cs);
                            // Pieces follow each other: each starts where the previous one's
                            // measured extent ended.
                            returnedStringSplit[i].xA = aktX; returnedStringSplit[i].yA = aktY;
                            aktX += lx; returnedStringSplit[i].xE = aktX; returnedStringSplit[i].yE = returnedStringSplit[i].yA;
                        }
                    }
                }
            }

            Laenge = aktX;
            LaengeX = grossX;

            return returnedStringSplit;
        }

        /// <summary>
        /// Measures how wide bLaenge bytes of bInfo are on hdc. The height is scaled by Faktor into
        /// device units and rounded to the nearest integer by Convert.ToInt32.
        /// Win32Support.RechneFontHoehe supplies the font height and a base width, rBreite, which
        /// is multiplied by BreFaktor. The extent from GetTextExtentPoint32A is divided by Faktor
        /// back into drawing units. bInfo must hold at least one byte, because its first element is
        /// passed by reference.
        /// </summary>
        static double RechneLae(IntPtr hdc, double Faktor, byte[] bInfo, int bLaenge, double Hoehe, double BreFaktor,
            string FontName, int Fett, int chs) {
            int rBreite = 0, rKorrektur = 0, rTextHoehe = 0;
            int hFontHoehe = Win32Support.RechneFontHoehe(hdc, FontName, System.Convert.ToInt32(Hoehe * Faktor), Fett, chs, ref rBreite, ref rTextHoehe, ref rKorrektur);
            Win32Support.Size sLinePlus;
            sLinePlus = default(Win32Support.Size);
            IntPtr hNewFont = Win32Support.CreateFontA(hFontHoehe, System.Convert.ToInt32(rBreite * BreFaktor), 0, 0, Fett, 0, 0, 0, chs, 0, 0, 0, 0, FontName);
            IntPtr hOldFont = Win32Support.SelectObject(hdc, hNewFont);
            bool bi = Win32Support.GetTextExtentPoint32A(hdc, ref bInfo[0], bLaenge, ref sLinePlus);
            double Laenge = sLinePlus.Laenge / Faktor;
            // The old font is selected back before DeleteObject, because a GDI object must not be
            // deleted while it is selected into a device context.
            Win32Support.SelectObject(hdc, hOldFont);
            Win32Support.DeleteObject(hNewFont);
            return Laenge;
        }

        /// <summary>
        /// Produces the final layout in drawing coordinates. It runs SplitteString, rotates every
        /// element about the origin by Winkel, then moves it to an anchor derived from xPkt, yPkt
        /// and Ausrichtung. xNeu and yNeu return that rotated anchor; the LaengeX result is not
        /// passed on.
        /// </summary>
        public static StringSplit[] SplitteStringPrinter(int hdc, double Faktor, string TextInfo, double xPkt, double yPkt, double Hoehe, double BreFaktor,
            double Winkel, int Ausrichtung, int Stift, string NameFont, int Weight, bool Kursiv, bool Unterstrichen, bool Durchgestrichen, ref double xNeu, ref double yNeu,
            ref double Laenge, ref double yMin, ref double yMax) {
            double LaengeX = 0;
            Laenge = 0;
            yMin = 0;
            yMax = 0;

            StringSplit[] r = SplitteString((IntPtr)hdc, Faktor, TextInfo, NameFont, Hoehe, BreFaktor, Weight, Stift,
                Kursiv, Unterstrichen, Durchgestrichen, ref Laenge, ref LaengeX, ref yMin, ref yMax);
            double dx = Laenge;
            double dy = Hoehe;
            // Ausrichtung % 3 picks the horizontal reference: 0 is the left end, 1 the middle, and
            // other values the right end of Laenge. Ausrichtung / 3 does the same vertically using
            // Hoehe, not yMin or yMax. Example: 4 gives dx = Laenge/2 and dy = Hoehe/2.
            int i = Ausrichtung % 3;
            if (1 == i) {
                dx = dx / 2;
            }
            else if (0 == i) {
                dx = 0;
            }
            i = Ausrichtung / 3;
            if (1 == i) {
                dy = dy / 2;
            }
            else if (0 == i) {
                dy = 0;
            }
            // Elements are rotated while still relative to the text start at the origin, so the
            // rotation keeps their layout intact.
            for (int d = 0; d < r.Length; d++) {
                clsVektor2D.DrehePunktXY(Winkel, 0, 0, ref r[d].xA, ref r[d].yA);
                clsVektor2D.DrehePunktXY(Winkel, 0, 0, ref r[d].xE, ref r[d].yE);
            }
            // The alignment offset is rotated about the insertion point as well, so it follows the
            // text direction before every element is translated by it.
            xNeu = xPkt - dx;
            yNeu = yPkt - dy;
            clsVektor2D.DrehePunktXY(Winkel, xPkt, yPkt, ref xNeu, ref yNeu);
            for (int d = 0; d < r.Length; d++) {
                r[d].xA += xNeu; r[d].xE += xNeu;
                r[d].yA += yNeu; r[d].yE += yNeu;
            }

            return r;
        }

        /// <summary>
        /// True when Info contains a char 6 command introducer or any character above 255, either
        /// of which needs SplitteCharEdit or SplitteText to handle it.
        /// </summary>
        public static bool PruefeSonderzeichen(string Info) {
            if (true == Info.Contains(((char)6).ToString())) { return true; }
            char[] c = Info.ToCharArray();
            foreach (char ch in c) {
                if (ch > 255) { return true; }
            }

            return false;
        }

    }
}
