/*
 * Builds the print elements for a parts list page. First come a heading whose wording depends on a
 * bit of MitTabelle, then the project and footer blocks, then one table for each non-empty input
 * (ASys twice, DKorbK, DKorbS, ASysEBEA). Each table has a title, a column header row and item
 * rows added by the Suche* helpers. Rows are laid out top-down by decreasing a y value. Tables are
 * spread over two columns by starting each one in whichever column currently sits higher, with
 * ties going left. ZeichneLagermattenAuflistung applies the same column rule to EleLagermatten,
 * but keeps the column heights in ref parameters so the caller carries them between calls.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace selveTra
{
    /// <summary>
    /// Zusammenstellung der Ausdrucke des Editors
    /// </summary>
    public partial class clsRuwaEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills EleForwa from the four inputs and returns nothing; the result is the element
        /// collection left in the EleForwa field. A section is skipped entirely when its count is
        /// zero, so all-empty inputs leave only the heading, project and footer elements.
        /// </summary>
        private void ZeichneDruckAusgabeForwa(clsAnschluss ASys, clsDistanzkorbKUFU DKorbK, clsDistanzkorbSUNO DKorbS, clsAnschlussEBEA ASysEBEA)
        {
            // A new collection is assigned on every call, so elements from an earlier call are not
            // carried into this layout; every AddText below adds to this instance.
            EleForwa = new norreRio.clsElemente();
            norreRio.clsEleText EleText = null;
            // The culture is created with useUserOverride false, so the user's regional overrides
            // are ignored. Because this CultureInfo is newly created and not read-only, its
            // NumberFormat can be changed, and the three decimal digits set next apply to every
            // Suche* call that receives MyNF.
            System.Globalization.NumberFormatInfo MyNF = new System.Globalization.CultureInfo("de-DE", false).NumberFormat;
            MyNF.NumberDecimalDigits = 3;

            // Used only as an argument to ZeichneAnschriftUnten below.
            double StartY0 = 0.215;

            // Margin that centres the plot area on the paper: for example xPapier 30 and xPlot 28
            // give xpos 1, and the same rule gives ypos on the vertical axis.
            double xpos = (this.xPapier - this.xPlot) / 2;
            double ypos = (this.yPapier - this.yPlot) / 2;
            // Left edge of all left-column text, shifted inwards by VerschiebungRand.
            double xL = xpos + VerschiebungRand;
            // ypos + yPlot is the top of the plot area, so hL lies 2 below it; y grows upwards
            // here, which is why every later row is placed by subtracting from it.
            double hL = ypos + yPlot - 2;

            double HilfsY;

            double HoeItem;

            // Tables start 6.5 below the heading line; HoeItem is the text height of every header
            // cell and is passed on to the row helpers.
            HilfsY = hL - 6.5;
            HoeItem = 0.18;

            // Name of the font family picked in the print settings control, used only to measure
            // the first heading; the selected index is used directly as an array index.
            string NaFont = this.FontFamilie[(int)(this.uscDrucken.GetSelectedIndex(idDruckenFont))].Name;

            //Überschrift 1
            EleText = EleForwa.AddText();
            // Only the bit with value 32 of MitTabelle matters here and picks between the two
            // heading texts.
            if ((this.MitTabelle & 32) != 0)
            {
                EleText.Text = "Unternehmerliste";
            }
            else
            {
                EleText.Text = "Bestellliste";
            }
            EleText.x0 = xL;
            EleText.y0 = hL;
            EleText.Fontnummer = 1;
            EleText.Stift = StiftDruckenBlau;
            EleText.Texthoehe = 0.35;
            // Width of the first heading at text height 0.35 in the selected font, with a null
            // character appended to the font name; the second heading uses it to start right after
            // the first, whichever wording was chosen.
            double BreiteK = selveTra.clsRuwaEditor.RechneFontLaenge(EleText.Text, EleText.Text.Length, 0.35, 1.0, NaFont + "\0", 400, 0);
            //Überschrift 2
            EleText = EleForwa.AddText();
            EleText.Text = "Obvozo Anschlusssysteme - Körbe - Lagermatten";
            // Example: xL 2 and BreiteK 4.1 put the second heading at 6.9, keeping a fixed 0.8
            // gap.
            EleText.x0 = xL + BreiteK + 0.8;
            EleText.y0 = hL;
            EleText.Fontnummer = 1;
            EleText.Stift = StiftDruckenGrau;
            EleText.Texthoehe = 0.35;

            // The project block shares the heading's top line hL; the footer starts at ypos + 0.8,
            // and xpos + xPlot is the right edge of the plot area.
            ZeichneProjekt(EleForwa, xL, hL);
            ZeichneAnschriftUnten(xL, ypos + 0.8, StartY0, EleForwa, NameTwrDatei, xpos + xPlot,false);

            // h0 and h1 are the next free y in the left and right column; both start at HilfsY, so
            // the first non-empty section always goes left.
            double h0 = HilfsY;
            double h1 = HilfsY;
            double xLinks = xL;
            // The right column starts 9.1 to the right of the left one, and from here on xL is
            // reused as the x of whichever column is current.
            double xRechts = xL + 9.1;
            bool RechteSpalte;

            // ErfasstNeu runs on all four inputs before any of the count checks below, and each
            // section is emitted only when its count is positive.
            ASys.ErfasstNeu();
            DKorbK.ErfasstNeu();
            DKorbS.ErfasstNeu();
            ASysEBEA.ErfasstNeu();

            //Forwa 2000 Anschluss-System
            if (ASys.AnzahlAnschlussSystem() > 0)
            {
                RechteSpalte = false;

                // The column with the higher free y has used less height, so it takes the section.
                // Example: after the first section h0 may be HilfsY - 3.2 while h1 is still
                // HilfsY, so the next section goes right; if that one ends lower than h0, the
                // third goes back left.
                if (h1 > h0)
                {
                    RechteSpalte = true;
                }

                if (RechteSpalte)
                {
                    xL = xRechts;
                    HilfsY = h1;
                }
                else
                {
                    xL = xLinks;
                    HilfsY = h0;
                }

                EleText = EleForwa.AddText();
                EleText.Text = "forwa 2000 Anschlusssystem";
                EleText.x0 = xL;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = 0.25;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                // The background pen equals the text pen, as in every text element of this method.
                EleText.StiftHintergrund = EleText.Stift;
                EleText.BitsTextMetrik = 0x70;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                // Title, header and each item row each move the column down by 0.4.
                HilfsY -= 0.4;

                EleText = EleForwa.AddText();
                EleText.Text = "Pos.";
                EleText.x0 = xL;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                EleText.Text = "Typ";
                EleText.x0 = xL + 1.3;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                // Only this table has a width column, so its count and weight headers sit at 4.7
                // and 5.4, while the other tables use 3.4 and 4.1.
                EleText.Text = "B mm";
                EleText.x0 = xL + 2.8;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                EleText.Text = "Stück";
                EleText.x0 = xL + 4.7;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                // In every table the count header uses Ausrichtung 2, unlike the other header
                // cells.
                EleText.Ausrichtung = 2;

                EleText = EleForwa.AddText();
                EleText.Text = "Gewicht kg";
                EleText.x0 = xL + 5.4;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                HilfsY -= 0.4;

                // Each call gets the current y by reference and moves it down for any row it
                // writes, so the order of these calls is the order of the rows on the page.
                SucheForwaSystem("AA250", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("AA330", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("AA420", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("AAL330", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("AI250", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("AI330", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("GA330", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("GA420", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("GA520", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("GI330", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("GI420", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("WS250", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("WS330", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("WR420", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("UNI330", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystem("UNI420", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);

                //Nicht alle Typen gefunden?
                SucheForwaSystemErfasst("AA", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystemErfasst("AI", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystemErfasst("GA", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystemErfasst("GI", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystemErfasst("WS", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystemErfasst("WR", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaSystemErfasst("UNI", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);

                // Extra 0.4 gap after the table, so a later table in the same column starts below
                // a blank line.
                HilfsY -= 0.4;

                // Only the column just used gets its new free y; the other keeps its height, and
                // the comparison of both decides where the next section goes.
                if (RechteSpalte)
                {
                    h1 = HilfsY;
                }
                else
                {
                    h0 = HilfsY;
                }
            }

            //Forwa 2000 Anschlusskörbe
            if (ASys.AnzahlAnschlussKorb() > 0)
            {
                // Same column choice as above, now with h0 and h1 that the first section may have
                // moved apart.
                RechteSpalte = false;

                if (h1 > h0)
                {
                    RechteSpalte = true;
                }

                if (RechteSpalte)
                {
                    xL = xRechts;
                    HilfsY = h1;
                }
                else
                {
                    xL = xLinks;
                    HilfsY = h0;
                }

                EleText = EleForwa.AddText();
                EleText.Text = "forwa 2000 Anschlusskörbe AU, MA";
                EleText.x0 = xL;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = 0.25;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.BitsTextMetrik = 0x70;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                HilfsY -= 0.4;

                EleText = EleForwa.AddText();
                EleText.Text = "Pos.";
                EleText.x0 = xL;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                EleText.Text = "Typ";
                EleText.x0 = xL + 1.3;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                // Without the width column, count and weight move to 3.4 and 4.1; the same offsets
                // recur in the next three tables.
                EleText.Text = "Stück";
                EleText.x0 = xL + 3.4;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 2;

                EleText = EleForwa.AddText();
                EleText.Text = "Gewicht kg";
                EleText.x0 = xL + 4.1;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                HilfsY -= 0.4;

                // A fixed list of types looked up in ASys; the order of the calls is the print
                // order of the rows.
                SucheForwaKoerbe("AU25/09", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU25/12", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU25/14", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU25/17", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU33/11", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU33/17", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU39/11", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU39/14", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU39/17", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU52/11", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU42/14", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU52/17", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU75/19", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("AU75/24", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("MA26/10", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("MA31/10", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("MA26/14", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("MA31/14", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("MA38/14", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbe("MA45/14", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);

                //Nicht alle Typen gefunden?
                SucheForwaKoerbeErfasst("AU", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheForwaKoerbeErfasst("MA", ASys, xL, ref HilfsY, EleForwa, HoeItem, MyNF);

                HilfsY -= 0.4;

                if (RechteSpalte)
                {
                    h1 = HilfsY;
                }
                else
                {
                    h0 = HilfsY;
                }
            }

            //KUFU Distanzkörbe
            if (DKorbK.AnzahlDistanzkorb() > 0)
            {
                // Same column rule once more: the basket table goes into the column with more room
                // left.
                RechteSpalte = false;
                if (h1 > h0)
                {
                    RechteSpalte = true;
                }

                if (RechteSpalte)
                {
                    xL = xRechts;
                    HilfsY = h1;
                }
                else
                {
                    xL = xLinks;
                    HilfsY = h0;
                }

                EleText = EleForwa.AddText();
                EleText.Text = "KUFU Distanzkörbe";
                EleText.x0 = xL;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = 0.25;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.BitsTextMetrik = 0x70;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                HilfsY -= 0.4;

                EleText = EleForwa.AddText();
                EleText.Text = "Pos.";
                EleText.x0 = xL;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                EleText.Text = "Typ";
                EleText.x0 = xL + 1.3;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                EleText.Text = "Stück";
                EleText.x0 = xL + 3.4;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 2;

                EleText = EleForwa.AddText();
                EleText.Text = "Gewicht kg";
                EleText.x0 = xL + 4.1;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                HilfsY -= 0.4;

                // Sizes are walked in ascending ranges whose upper bounds are exclusive: 20 to 35
                // in steps of 5 (4 sizes), 40 to 190 in steps of 10 (16), 200 to 540 in steps of
                // 20 (18), then 550 to 1300 in steps of 10 (76). That makes 114 sizes, each passed
                // exactly once.
                for (int Gr = 20; Gr < 40; Gr += 5)
                {
                    SucheKUFU(Gr, DKorbK, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                }
                for (int Gr = 40; Gr < 200; Gr += 10)
                {
                    SucheKUFU(Gr, DKorbK, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                }
                for (int Gr = 200; Gr < 550; Gr += 20)
                {
                    SucheKUFU(Gr, DKorbK, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                }
                for (int Gr = 550; Gr < 1310; Gr += 10)
                {
                    SucheKUFU(Gr, DKorbK, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                }
                // Called with 0 once, after all sizes, so any row this call writes comes last in
                // the table.
                SucheKUFU(0, DKorbK, xL, ref HilfsY, EleForwa, HoeItem, MyNF);

                HilfsY -= 0.4;

                if (RechteSpalte)
                {
                    h1 = HilfsY;
                }
                else
                {
                    h0 = HilfsY;
                }
            }

            //SUNO Distanzkörbe
            if (DKorbS.AnzahlDistanzkorb() > 0)
            {
                // Column choice for the DKorbS table, seeing the heights left by all earlier
                // sections.
                RechteSpalte = false;
                if (h1 > h0)
                {
                    RechteSpalte = true;
                }

                if (RechteSpalte)
                {
                    xL = xRechts;
                    HilfsY = h1;
                }
                else
                {
                    xL = xLinks;
                    HilfsY = h0;
                }

                EleText = EleForwa.AddText();
                EleText.Text = "SUNO Distanzkörbe";
                EleText.x0 = xL;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = 0.25;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.BitsTextMetrik = 0x70;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                HilfsY -= 0.4;

                EleText = EleForwa.AddText();
                EleText.Text = "Pos.";
                EleText.x0 = xL;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                EleText.Text = "Typ";
                EleText.x0 = xL + 1.3;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                EleText.Text = "Stück";
                EleText.x0 = xL + 3.4;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 2;

                EleText = EleForwa.AddText();
                EleText.Text = "Gewicht kg";
                EleText.x0 = xL + 4.1;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                HilfsY -= 0.4;

                // The size walk for DKorbS differs from DKorbK: no sizes below 40, steps of 20
                // only from 200 to 500 (16 sizes), and steps of 10 again from 510 to 1300 (80
                // sizes), 112 sizes in all.
                for (int Gr = 40; Gr < 200; Gr += 10)
                {
                    SucheSUNO(Gr, DKorbS, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                }
                for (int Gr = 200; Gr < 510; Gr += 20)
                {
                    SucheSUNO(Gr, DKorbS, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                }
                for (int Gr = 510; Gr < 1310; Gr += 10)
                {
                    SucheSUNO(Gr, DKorbS, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                }
                // As in the DKorbK table, the call with 0 follows all sizes.
                SucheSUNO(0, DKorbS, xL, ref HilfsY, EleForwa, HoeItem, MyNF);

                HilfsY -= 0.4;

                if (RechteSpalte)
                {
                    h1 = HilfsY;
                }
                else
                {
                    h0 = HilfsY;
                }
            }

            //EBEA Anschlüsse
            if (ASysEBEA.AnzahlAnschluss() > 0)
            {
                RechteSpalte = false;

                if (h1 > h0)
                {
                    RechteSpalte = true;
                }

                if (RechteSpalte)
                {
                    xL = xRechts;
                    HilfsY = h1;
                }
                else
                {
                    xL = xLinks;
                    HilfsY = h0;
                }

                EleText = EleForwa.AddText();
                EleText.Text = "EBEA Anschlüsse";
                EleText.x0 = xL;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = 0.25;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.BitsTextMetrik = 0x70;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                HilfsY -= 0.4;

                EleText = EleForwa.AddText();
                // This table's first header reads a designation instead of a position, but keeps
                // the same x offsets as the two basket tables.
                EleText.Text = "Bez.";
                EleText.x0 = xL;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                EleText.Text = "Typ";
                EleText.x0 = xL + 1.3;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                EleText = EleForwa.AddText();
                EleText.Text = "Stück";
                EleText.x0 = xL + 3.4;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 2;

                EleText = EleForwa.AddText();
                EleText.Text = "Gewicht kg";
                EleText.x0 = xL + 4.1;
                EleText.y0 = HilfsY;
                EleText.Texthoehe = HoeItem;
                EleText.Fontnummer = 1;
                EleText.Stift = StiftDruckenSchwarz;
                EleText.StiftHintergrund = EleText.Stift;
                EleText.Winkel = 0;
                EleText.Ausrichtung = 0;

                HilfsY -= 0.4;

                // Codes are string keys in a fixed print order that is not numeric order, for
                // example 41 and 42 come before 5; reordering these calls reorders the rows.
                SucheEBEA("2", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("41", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("42", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("5", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("43", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("44", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("6", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("8", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("9", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("13", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("12", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("15", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("16", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("17", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("70", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("45", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("46", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("47", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("20", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("19", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("22", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("23", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("24", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("37", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("38", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("28", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("27", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("30", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("31", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("32", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("39", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("40", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("48", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("55", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("34", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("35", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);
                SucheEBEA("36", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);

                // The call with an empty code is made last, after every listed code.
                SucheEBEA("", ASysEBEA, xL, ref HilfsY, EleForwa, HoeItem, MyNF);

                HilfsY -= 0.4;

                if (RechteSpalte)
                {
                    h1 = HilfsY;
                }
                else
                {
                    h0 = HilfsY;
                }
            }
        }

        /// <summary>
        /// Adds a titled table of LagM entries to EleLagermatten, using the same two-column rule as
        /// ZeichneDruckAusgabeForwa but with the state held by the caller. x and h return the
        /// column x and the final y, hLinks and hRechts the column heights, AusgabeRechts the
        /// column used, and eText the last text element added. When LagM is empty, nothing is added
        /// and no ref argument changes.
        /// </summary>
        private void ZeichneLagermattenAuflistung (clsLagermatte LagM, ref norreRio.clsEleText eText, System.Globalization.NumberFormatInfo nfi, ref double x, ref double h, double HoeItem, ref double hLinks, ref double hRechts, double xLinks, double xRechts, ref bool AusgabeRechts)
        {
          if (LagM.AnzahlLagermatte() > 0)
          {
            // Ties go to the left column, because only a strictly higher hRechts selects the right
            // one.
            AusgabeRechts = false;

            if (hRechts > hLinks)
            {
                AusgabeRechts = true;
            }

            if (AusgabeRechts)
            {
                x = xRechts;
                h = hRechts;
            }
            else
            {
                x = xLinks;
                h = hLinks;
            }

            // Elements go into the EleLagermatten field, not EleForwa, so that field must already
            // refer to a collection when this runs.
            eText = EleLagermatten.AddText();
            eText.Text = "artec500 Lagermatten";
            eText.x0 = x;
            eText.y0 = h;
            eText.Texthoehe = 0.25;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenSchwarz;
            eText.StiftHintergrund = eText.Stift;
            eText.BitsTextMetrik = 0x70;
            eText.Winkel = 0;
            eText.Ausrichtung = 0;

            h -= 0.4;
            eText = EleLagermatten.AddText();
            eText.Text = "Pos.";
            eText.x0 = x;
            eText.y0 = h;
            eText.Texthoehe = HoeItem;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenSchwarz;
            eText.StiftHintergrund = eText.Stift;
            eText.Winkel = 0;
            eText.Ausrichtung = 0;

            eText = EleLagermatten.AddText();
            eText.Text = "Typ";
            eText.x0 = x + 1.3;
            eText.y0 = h;
            eText.Texthoehe = HoeItem;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenSchwarz;
            eText.StiftHintergrund = eText.Stift;
            eText.Winkel = 0;
            eText.Ausrichtung = 0;

            eText = EleLagermatten.AddText();
            // This table is wider than the others: length/width header at 2.7, count at 5.65 and
            // weight at 7.2.
            eText.Text = "Länge/Breite mm";
            eText.x0 = x + 2.7;
            eText.y0 = h;
            eText.Texthoehe = HoeItem;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenSchwarz;
            eText.StiftHintergrund = eText.Stift;
            eText.Winkel = 0;
            eText.Ausrichtung = 0;

            eText = EleLagermatten.AddText();
            eText.Text = "Stück";
            eText.x0 = x + 5.65;
            eText.y0 = h;
            eText.Texthoehe = HoeItem;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenSchwarz;
            eText.StiftHintergrund = eText.Stift;
            eText.Winkel = 0;
            eText.Ausrichtung = 2;

            eText = EleLagermatten.AddText();
            eText.Text = "Gewicht kg";
            eText.x0 = x + 7.2;
            eText.y0 = h;
            eText.Texthoehe = HoeItem;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenSchwarz;
            eText.StiftHintergrund = eText.Stift;
            eText.Winkel = 0;
            eText.Ausrichtung = 0;
            eText.Ausrichtung = 2;
            
            h -= 0.4;

            // Two parallel arrays of anz entries: arrItems holds each entry's PosBezeichnung,
            // arrZeiger its index in LagM.
            int anz = LagM.AnzahlLagermatte();
            string[] arrItems = new string[anz];
            int[] arrZeiger = new int[anz];

            for (int ix = 0; ix < anz; ix++)
            {
                    arrZeiger[ix] = ix;
                    Lagermatte Gk = LagM.GetLagermatte(ix);
                    arrItems[ix] = Gk.PosBezeichnung;
            }

            // Array.Sort with a key array and an items array reorders both together by the keys,
            // so arrZeiger ends up holding LagM indices in the comparer's order. Example: keys
            // P10, P2 with indices 0, 1 become P2, P10 with 1, 0 if the comparer ranks P2 first.
            // The sort is not stable, so entries with equal PosBezeichnung may come in either
            // order.
            Array.Sort(arrItems, arrZeiger, new AlphanumComparatorFast());

            for (int ix = 0; ix < anz; ix++)
            {
                    // Entries are fetched again through their original index, so LagM itself is
                    // never reordered.
                    Lagermatte Gk = LagM.GetLagermatte(arrZeiger[ix]);
                    // Each SucheLagermatte call takes h by reference and moves it down for the row
                    // it writes.
                    SucheLagermatte(Gk, x, ref h, EleLagermatten,HoeItem, nfi);
            }

            // Trailing 0.4 gap, as after the tables of the other method.
            h -= 0.4;

            // The final y is written back to the chosen column's ref parameter, so the caller's
            // next table sees how much of that column is used.
            if (AusgabeRechts)
            {
                hRechts = h;
            }
            else
            {
                hLinks = h;
            }
          }
        }
    }
}
