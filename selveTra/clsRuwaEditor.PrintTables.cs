/*
 * Builds the text and line elements for printed pages: weight tables for connection systems,
 * baskets and connectors; an order-list page with a page-number field, a steel table and a weight
 * block; and a bare page frame. Each generator appends elements to a clsElemente collection.
 * Positions come from x/y cursors in which y falls down the page in fixed steps. Table rows are
 * written by Suche* and other helpers that take y by reference, so each row they write can move
 * the shared cursor before the next call. The order-list page and the frame both measure the main
 * title with RechneFontLaenge so the grey subtitle starts just after it.
 */
using System.Windows.Forms;
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using System.Drawing.Text;
using zenviTix;
using norviTec;
using norreRio;
using System.Globalization;

namespace selveTra
{
    public partial class clsRuwaEditor : Form
    {
        /// <summary>
        /// Writes up to five tables, each only when its count is above zero: systems and baskets
        /// from ASys, then DKorbK, DKorbS and ASysEBEA. On entry x/y give the top of the left
        /// column. On return they hold the column and cursor of the last table written, and eText
        /// holds the last header element created. If no table is written, x, y and eText come back
        /// unchanged.
        /// </summary>
        private void GeneriereAnschlusssystemTabellen(clsAnschluss ASys, clsDistanzkorbKUFU DKorbK, clsDistanzkorbSUNO DKorbS,
            clsAnschlussEBEA ASysEBEA, clsElemente EleGew, ref clsEleText eText, ref double x, ref double y)
        {
            // y1 and y2 are the next free heights of the left and right column. Both start at the
            // same height, so the first table always goes left.
            double y1 = y;
            double y2 = y;
            double x1 = x;
            // The right column starts 9.1 units to the right of the left one.
            double x2 = x + 9.1;
            bool y1ist_groesser = false;
            // Text height for header cells. Titles use 0.25 instead.
            double StiftHoehe = 0.18;
            // German number format with three decimals, passed to every row helper so all weights
            // share one format. useUserOverride false makes local user settings on the machine not
            // change it.
            NumberFormatInfo nfi = new CultureInfo("de-DE", false).NumberFormat;
            nfi.NumberDecimalDigits = 3;
            // ErfasstNeu is called on all four inputs before any of the Anzahl counts below is
            // read.
            ASys.ErfasstNeu();
            DKorbK.ErfasstNeu();
            DKorbS.ErfasstNeu();
            ASysEBEA.ErfasstNeu();

            // Every table block repeats the same pattern: pick a column, write a title, write a
            // header row, write rows, leave a gap, then store the new height back into that
            // column's cursor.
            if (ASys.AnzahlAnschlussSystem() > 0)
            {
                // Picks the column that currently sits higher, since y falls downward; a tie goes
                // left. Example: with y = 20 both columns start at 20, so this table goes left at
                // x1. If it ends at y1 = 17, then y2 = 20 > 17 and the next table goes right at x
                // + 9.1 from 20.
                y1ist_groesser = false;
                if (y2 > y1) y1ist_groesser = true;

                if (y1ist_groesser)
                {
                    x = x2;
                    y = y2;
                }
                else
                {
                    x = x1;
                    y = y1;
                }
                // The title is larger than the header cells and also gets BitsTextMetrik 0x70,
                // which the header cells do not set.
                eText = EleGew.AddText();
                eText.Text = "galratro 2000 Anschlusssystem";
                eText.x0 = x;
                eText.y0 = y;
                eText.Texthoehe = 0.25;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.BitsTextMetrik = 0x70;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                // Each line, whether title, header or row, is 0.4 below the previous one.
                y -= 0.4;


                // Header cells share this y. In this table they sit at offsets 0, 1.3, 2.8, 4.7
                // and 5.4 from x. Only this table has the "B mm" column, which is why its last two
                // columns sit further right than in the other tables.
                eText = EleGew.AddText();
                eText.Text = "Pos.";
                eText.x0 = x;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "Typ";
                eText.x0 = x + 1.3;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "B mm";
                eText.x0 = x + 2.8;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "Stück";
                eText.x0 = x + 4.7;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                // The "Stück" header uses alignment code 2, while the other header cells use 0.
                eText.Ausrichtung = 2;

                eText = EleGew.AddText();
                eText.Text = "Gewicht kg";
                eText.x0 = x + 5.4;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0; // links

                // Each call gets the same x and the shared y by reference, so the call order is
                // the row order on the page.
                y -= 0.4;
                SucheForwaSystem("AA250", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("AA330", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("AA420", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("AAL330", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("AI250", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("AI330", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("GA330", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("GA420", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("GA520", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("GI330", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("GI420", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("WS250", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("WS330", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("WR420", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("UNI330", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystem("UNI420", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                // After all the single keys, the Erfasst variant runs once per family key, so its
                // rows come below the fixed list.
                SucheForwaSystemErfasst("AA", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystemErfasst("AI", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystemErfasst("GA", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystemErfasst("GI", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystemErfasst("WS", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystemErfasst("WR", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaSystemErfasst("UNI", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                // A 0.4 gap separates this table from the next. The flag decides which column
                // cursor receives the new height; for example, a left-column table ending at 14.6
                // sets y1 = 14.6.
                y -= 0.4;
                if (y1ist_groesser)
                {
                    y2 = y;
                }
                else
                {
                    y1 = y;
                }

            }


            // The basket table reads the same ASys object as the system table but uses its basket
            // count. Without the width column, "Stück" and "Gewicht kg" move in to 3.4 and 4.1.
            if (ASys.AnzahlAnschlussKorb() > 0)
            {
                y1ist_groesser = false;
                if (y2 > y1) y1ist_groesser = true;

                if (y1ist_groesser)
                {
                    x = x2;
                    y = y2;
                }
                else
                {
                    x = x1;
                    y = y1;
                }
                eText = EleGew.AddText();
                eText.Text = "galratro 2000 Anschlusskörbe AU, MA";
                eText.x0 = x;
                eText.y0 = y;
                eText.Texthoehe = 0.25;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.BitsTextMetrik = 0x70;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                y -= 0.4;

                eText = EleGew.AddText();
                eText.Text = "Pos.";
                eText.x0 = x;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "Typ";
                eText.x0 = x + 1.3;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "Stück";
                eText.x0 = x + 3.4;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 2;

                eText = EleGew.AddText();
                eText.Text = "Gewicht kg";
                eText.x0 = x + 4.1;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0; // links

                y -= 0.4;
                // Keys are printed in exactly this listed order, not sorted. For example, AU52/11
                // is written before AU42/14.
                SucheForwaKoerbe("AU25/09", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU25/12", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU25/14", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU25/17", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU33/11", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU33/17", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU39/11", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU39/14", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU39/17", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU52/11", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU42/14", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU52/17", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU75/19", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("AU75/24", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("MA26/10", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("MA31/10", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("MA26/14", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("MA31/14", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("MA38/14", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbe("MA45/14", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbeErfasst("AU", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                SucheForwaKoerbeErfasst("MA", ASys, x, ref y, EleGew, StiftHoehe, nfi);
                // A 0.4 gap follows, and the height is stored into the column that was used, as in
                // the first table.
                y -= 0.4;
                if (y1ist_groesser)
                {
                    y2 = y;
                }
                else
                {
                    y1 = y;
                }
            }

            // The layout matches the basket table, but the rows come from numeric sizes instead of
            // key strings.
            if (DKorbK.AnzahlDistanzkorb() > 0)
            {
                y1ist_groesser = false;
                if (y2 > y1) y1ist_groesser = true;

                if (y1ist_groesser)
                {
                    x = x2;
                    y = y2;
                }
                else
                {
                    x = x1;
                    y = y1;
                }
                eText = EleGew.AddText();
                eText.Text = "KUFU Distanzkörbe";
                eText.x0 = x;
                eText.y0 = y;
                eText.Texthoehe = 0.25;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.BitsTextMetrik = 0x70;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                y -= 0.4;

                eText = EleGew.AddText();
                eText.Text = "Pos.";
                eText.x0 = x;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "Typ";
                eText.x0 = x + 1.3;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "Stück";
                eText.x0 = x + 3.4;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 2;

                eText = EleGew.AddText();
                eText.Text = "Gewicht kg";
                eText.x0 = x + 4.1;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0; // links

                y -= 0.4;

                int i;
                // The collection is sorted before any lookup loop runs.
                DKorbK.SortAlphaNumeric();
                // The loops pass 20–35 in steps of 5 (4 calls), 40–190 in steps of 10 (16 calls),
                // 200–540 in steps of 20 (18 calls) and 550–1300 in steps of 10 (76 calls). That
                // makes 114 calls in ascending order.
                for (i = 20; i < 40; i += 5)
                    SucheKUFU(i, DKorbK, x, ref y, EleGew, StiftHoehe, nfi);
                for (i = 40; i < 200; i += 10)
                    SucheKUFU(i, DKorbK, x, ref y, EleGew, StiftHoehe, nfi);
                for (i = 200; i < 550; i += 20)
                    SucheKUFU(i, DKorbK, x, ref y, EleGew, StiftHoehe, nfi);
                for (i = 550; i < 1310; i += 10)
                    SucheKUFU(i, DKorbK, x, ref y, EleGew, StiftHoehe, nfi);
                /*Sorte unverrechtbar*/
                SucheKUFU(0, DKorbK, x, ref y, EleGew, StiftHoehe, nfi);

                // A 0.4 gap follows, and the height is stored into the column that was used.
                y -= 0.4;
                if (y1ist_groesser)
                {
                    y2 = y;
                }
                else
                {
                    y1 = y;
                }
            }


            // Same layout as the KUFU table.
            if (DKorbS.AnzahlDistanzkorb() > 0)
            {
                y1ist_groesser = false;
                if (y2 > y1) y1ist_groesser = true;

                if (y1ist_groesser)
                {
                    x = x2;
                    y = y2;
                }
                else
                {
                    x = x1;
                    y = y1;
                }
                eText = EleGew.AddText();
                eText.Text = "SUNO Distanzkörbe";
                eText.x0 = x;
                eText.y0 = y;
                eText.Texthoehe = 0.25;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.BitsTextMetrik = 0x70;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                y -= 0.4;

                eText = EleGew.AddText();
                eText.Text = "Pos.";
                eText.x0 = x;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "Typ";
                eText.x0 = x + 1.3;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "Stück";
                eText.x0 = x + 3.4;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 2;

                eText = EleGew.AddText();
                eText.Text = "Gewicht kg";
                eText.x0 = x + 4.1;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0; // links

                y -= 0.4;

                int i;
                DKorbS.SortAlphaNumeric();
                // The loops pass 40–190 in steps of 10 (16 calls), 200–500 in steps of 20 (16
                // calls) and 510–1300 in steps of 10 (80 calls). That makes 112 calls before the
                // final call with 0.
                for (i = 40; i < 200; i += 10)
                    SucheSUNO(i, DKorbS, x, ref y, EleGew, StiftHoehe, nfi);
                for (i = 200; i < 510; i += 20)
                    SucheSUNO(i, DKorbS, x, ref y, EleGew, StiftHoehe, nfi);
                for (i = 510; i < 1310; i += 10)
                    SucheSUNO(i, DKorbS, x, ref y, EleGew, StiftHoehe, nfi);
                /*Sorte unverrechtbar*/
                SucheSUNO(0, DKorbS, x, ref y, EleGew, StiftHoehe, nfi);

                // A 0.4 gap follows, and the height is stored into the column that was used.
                y -= 0.4;
                if (y1ist_groesser)
                {
                    y2 = y;
                }
                else
                {
                    y1 = y;
                }
            }


            // The first header cell here reads "Bez." instead of "Pos.". Otherwise the columns
            // match the basket tables.
            if (ASysEBEA.AnzahlAnschluss() > 0)
            {
                y1ist_groesser = false;
                if (y2 > y1) y1ist_groesser = true;

                if (y1ist_groesser)
                {
                    x = x2;
                    y = y2;
                }
                else
                {
                    x = x1;
                    y = y1;
                }
                eText = EleGew.AddText();
                eText.Text = "EBEA Anschlüsse";
                eText.x0 = x;
                eText.y0 = y;
                eText.Texthoehe = 0.25;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.BitsTextMetrik = 0x70;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                y -= 0.4;

                eText = EleGew.AddText();
                eText.Text = "Bez.";
                eText.x0 = x;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "Typ";
                eText.x0 = x + 1.3;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0;

                eText = EleGew.AddText();
                eText.Text = "Stück";
                eText.x0 = x + 3.4;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 2;

                eText = EleGew.AddText();
                eText.Text = "Gewicht kg";
                eText.x0 = x + 4.1;
                eText.y0 = y;
                eText.Texthoehe = StiftHoehe;
                eText.Fontnummer = 1;
                eText.Stift = StiftDruckenSchwarz;
                eText.StiftHintergrund = eText.Stift;
                eText.Winkel = 0.0;
                eText.Ausrichtung = 0; // links

                y -= 0.4;

                // There are 37 keys in a fixed order that is not numeric; the call order alone
                // sets the row order. A final call with an empty key follows them.
                SucheEBEA("2", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("41", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("42", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("5", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("43", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("44", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("6", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("8", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("9", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("13", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("12", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("15", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("16", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("17", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("70", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("45", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("46", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("47", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("20", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("19", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("22", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("23", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("24", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("37", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("38", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("28", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("27", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("30", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("31", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("32", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("39", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("40", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("48", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("55", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("34", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("35", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                SucheEBEA("36", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);
                /*Sorte unverrechtbar*/
                SucheEBEA("", ASysEBEA, x, ref y, EleGew, StiftHoehe, nfi);

                // A 0.4 gap follows, and the height is stored into the column that was used.
                y -= 0.4;
                if (y1ist_groesser)
                {
                    y2 = y;
                }
                else
                {
                    y1 = y;
                }
            }
        }
        /// <summary>
        /// Rebuilds EleTabelle from scratch as an order-list page. It writes the title and
        /// subtitle, a page label with an empty field beside it, a short line, and the footer. Only
        /// when stb holds entries does it add the steel table and the weight block from AnzMatten,
        /// PosBez and MatteGebogen.
        /// </summary>
        private void GeneriereMattenTabelle(Stabstahl[] stb, int[] AnzMatten, string[] PosBez, bool MatteGebogen, bool ObvozoTecMatte)
        {
            // Assigning a new collection discards whatever EleTabelle held before.
            EleTabelle = new clsElemente();
            clsEleText eText = null;
            clsEleLinie eLinie = null;
            double Texthoehe;
            // Half the difference between paper and plot width is the side margin. For example,
            // xPapier 21 and xPlot 19 give 1, and VerschiebungRand is added on top.
            double BlattckantenVersatz = (xPapier - xPlot) / 2;
            double x = BlattckantenVersatz + VerschiebungRand;
            // y starts at the top edge of the plot area: the bottom margin plus the plot height.
            double y = (yPapier - yPlot) / 2 + yPlot;

            double TextBreite;

            // This smaller height is used for the page label, the page field and the footer, not
            // for the titles.
            Texthoehe = 0.215;

            eText = EleTabelle.AddText();
            // Bit 32 of MitTabelle chooses which main title is written.
            if ((MitTabelle & 32) > 0)
                eText.Text = "Unternehmerliste";
            else
                eText.Text = "Bestellliste";
            eText.x0 = x + 0;
            eText.y0 = y - 2;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenBlau;
            eText.Texthoehe = 0.35;
            // berechne Breite
            TextBreite = RechneFontLaenge(eText.Text, eText.Text.Length, 0.35,
                1, FontFamilie[uscDrucken.GetSelectedIndex(idDruckenFont)].Name + '\0', 400, 0);

            eText = EleTabelle.AddText();
            if (ObvozoTecMatte == true)
                eText.Text = "ruwatec® das clevere Bewehrungssystem  (Gewicht)";
            else
                eText.Text = "Spezialmatte von Obvozo  (Gewicht)";
            // The subtitle starts 0.8 past the measured title width. For example, a width of 3.2
            // puts it at x + 4.0.
            eText.x0 = x + TextBreite + 0.8;
            eText.y0 = y - 2;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenGrau;
            eText.Texthoehe = 0.35;

            // A short line from x + 16.45 to x + 17.50, 2.7 below the top. It carries tag 11, the
            // same tag as the empty page field written below.
            eLinie = EleTabelle.AddLinie();
            eLinie.x0 = x + 16.45;
            eLinie.y0 = y - 2.7;
            eLinie.x1 = x + 17.50;
            eLinie.y1 = eLinie.y0;
            eLinie.Stift = StiftDruckenSchwarz;
            eLinie.tag = 11;
            eText = EleTabelle.AddText();
            eText.Text = "Seite:";
            // The offsets add up to x + 15.6. The empty field follows at x + 16.4, 0.05 higher,
            // above the tagged line.
            eText.x0 = x + (9.70 - 0.60 + 6.50);
            eText.y0 = y - 2.70;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenSchwarz;
            eText.StiftHintergrund = 7;
            eText.StiftUmrandung = 7;
            eText.Texthoehe = Texthoehe;
            eText.BitsTextMetrik = 8;
            eText = EleTabelle.AddText();
            eText.NichtDarstellen = true; // wird beim Druck dargestellt
            eText.Text = "";
            eText.x0 = x + (9.70 - 0.60 + 7.30);
            eText.y0 = y - 2.70 + 0.05;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenSchwarz;
            eText.Texthoehe = Texthoehe;
            eText.tag = 11;

            // The footer is placed 0.8 above the bottom margin. The right edge passed in is the
            // side margin plus the plot width.
            ZeichneAnschriftUnten(x, (yPapier - yPlot) / 2 + 0.8, Texthoehe, EleTabelle, NameTwrDatei, (xPapier - xPlot) / 2 + xPlot,
                ObvozoTecMatte);

            // With an empty stb, the page keeps only its header and footer.
            if (stb.Length > 0)
            {
                // Table content starts 2.4 below the top of the plot area.
                y -= 2 + 2 * 0.2;
                double TabsizeSpLi = 5.5;
                // y0 is captured before GeneriereTabelle moves y, so the weight block can fall
                // back to this height in a new column.
                double y0 = y - 0.9;
                // The table gets x and y by reference and a lower limit of the bottom margin plus
                // 1.4.
                GeneriereTabelle(stb, ref x, ref y, (yPapier - yPlot) / 2 + 1.4, true, EleTabelle);
                y -= 1.2;
                // If a weight block of height HoeTabelleGewicht would reach below that same limit,
                // it moves 5.5 to the right and back up to y0. Example: limit 2.4, y 3.0 and
                // height 1.0 give 2.0 < 2.4, so it moves.
                if ((y - HoeTabelleGewicht) < (yPapier - yPlot) / 2 + 1.4)
                {
                    x += TabsizeSpLi;
                    y = y0;
                }

                // The weight block is written at whichever position the check above left.
                SchreibeGewicht(AnzMatten, PosBez, EleTabelle, x, y, stb, MatteGebogen);
            }
        }


        /// <summary>
        /// Writes a generic page frame into a collection the caller supplies. The frame has the
        /// same main title choice as the order-list page, the caller's subtitle, the project line
        /// and the footer, but no page field and no tables.
        /// </summary>
        private void GeneriereSeitenTemplate(clsElemente elemente, string titel, bool obvozoTecLogo)
        {
            // Clearing first means repeated calls replace the frame instead of stacking a second
            // copy on top.
            elemente.ClearElemente();

            NumberFormatInfo nfi = new CultureInfo("de-DE", false).NumberFormat;
            nfi.NumberDecimalDigits = 3;

            double Texthoehe;
            double BlattckantenVersatz = (xPapier - xPlot) / 2;
            double x = BlattckantenVersatz + VerschiebungRand;
            double y = (yPapier - yPlot) / 2 + yPlot;

            double TextBreite;

            Texthoehe = 0.215;

            // Bit 32 of MitTabelle picks the main title here too. Its measured width positions the
            // subtitle.
            clsEleText eText = elemente.AddText();
            if ((MitTabelle & 32) > 0)
                eText.Text = "Unternehmerliste";
            else
                eText.Text = "Bestellliste";
            eText.x0 = x + 0;
            eText.y0 = y - 2;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenBlau;
            eText.Texthoehe = 0.35;
            // berechne Breite
            TextBreite = RechneFontLaenge(eText.Text, eText.Text.Length, 0.35,
                1, FontFamilie[uscDrucken.GetSelectedIndex(idDruckenFont)].Name + '\0', 400, 0);

            eText = elemente.AddText();
            // The subtitle text comes from the caller, and it starts 0.8 past the title width, as
            // on the order-list page.
            eText.Text = titel;
            eText.x0 = x + TextBreite + 0.8;
            eText.y0 = y - 2;
            eText.Fontnummer = 1;
            eText.Stift = StiftDruckenGrau;
            eText.Texthoehe = 0.35;

            // The project block is drawn at the title's height, 2 below the top of the plot area.
            ZeichneProjekt(elemente, x, y - 2);

            // The footer is placed as on the order-list page, and the logo flag is passed through
            // unchanged.
            ZeichneAnschriftUnten(x, (yPapier - yPlot) / 2 + 0.8, Texthoehe, elemente, NameTwrDatei, (xPapier - xPlot) / 2 + xPlot,
                obvozoTecLogo);
        }
    }
}
