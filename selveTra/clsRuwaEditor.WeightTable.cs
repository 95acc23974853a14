/*
 * Lays out a weight table as drawing texts: a header, one line per position with its mat count,
 * one line per bar diameter with its weight, then the weight per mat and the total weight. The
 * per-diameter lines and the per-mat weight come from HoleGewichtsInfo. The table height is stored
 * in HoeTabelleGewicht.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using norreRio;
using norviTec;

namespace selveTra
{
    public partial class clsRuwaEditor : System.Windows.Forms.Form
    {
        #region Tabellen

        /// <summary>
        /// Adds all texts to EleD, starting at (x, y) and moving downward. AnzMatten must have at
        /// least as many entries as PosBez, because both are read with the same index.
        /// </summary>
        private void SchreibeGewicht(int[] AnzMatten,string[] PosBez, norreRio.clsElemente EleD, double x, double y, Stabstahl[] stb,bool MatteGebogen)
        {
            clsEleText ETxt = null;
            double Gw = 0;
            double Texthoehe = 0.25;
            // Holds the start y for now; at the end it becomes the table height.
            HoeTabelleGewicht = y;
            int cAnzPos = PosBez.Length;
            int s = 0;

            ETxt = EleD.AddText(); ETxt.Text = "Position";
            ETxt.x0 = x; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
            ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
            ETxt.Winkel = 0; ETxt.Ausrichtung = 0;
            ETxt.Unterstrichen = true;
            // The header gets a wider gap (2.5 text heights) than the body rows (2 text heights).
            y = y - Texthoehe * 2.5;

            for (int j = 0; j < cAnzPos; j++)
            {
                ETxt = EleD.AddText(); ETxt.Text = PosBez[j].ToString();
                ETxt.x0 = x; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
                ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
                ETxt.Winkel = 0; ETxt.Ausrichtung = 0;

                // s sums the mat counts over all positions. The total weight below is the per-mat
                // weight times this sum.
                s += AnzMatten[j];
                ETxt = EleD.AddText(); ETxt.Text = AnzMatten[j].ToString() + " St.";
                ETxt.x0 = x + 4.5; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
                ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
                ETxt.Winkel = 0; ETxt.Ausrichtung = 2;
                y = y - Texthoehe * 2;
            }           
            // Sortenabhängiges Gesamtgewicht
            NumberFormatInfo nfi = new CultureInfo("de-DE", false).NumberFormat;  
            // Returns entries of the form "diameter,weight;" and fills Gw by ref with the weight
            // of one mat.
            string s1 = HoleGewichtsInfo(stb, ref Gw);
            int pos;
            while (s1.Length > 0)
            {
                pos = s1.IndexOf(";");
                // Text after the last ';' is not printed.
                if (pos < 0) break;
                string s2 = s1.Substring(0, pos);
                int p = s2.IndexOf(",");
                ETxt = EleD.AddText(); ETxt.Text = "ø" + s2.Substring(0, p);
                ETxt.x0 = x; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
                ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
                ETxt.Winkel = 0; ETxt.Ausrichtung = 0;
                // The weight part is printed as returned, without the nfi formatting.
                s2 = s2.Substring(p + 1);
                nfi.NumberDecimalDigits = 2;
                ETxt = EleD.AddText(); ETxt.Text = s2 + " kg";
                ETxt.x0 = x+4.5; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
                ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
                ETxt.Winkel = 0; ETxt.Ausrichtung = 2;
                y = y - Texthoehe * 2;

                s1 = s1.Substring(pos + 1);
            }
            
            // One extra text height separates the diameter lines from the summary lines.
            y = y - Texthoehe * 1;
            nfi.NumberDecimalDigits = 2;
            ETxt = EleD.AddText(); ETxt.Text = "Gewicht je Matte";
            ETxt.x0 = x; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
            ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
            ETxt.Winkel = 0; ETxt.Ausrichtung = 0;
            // The "N" format with de-DE uses '.' for thousands and ',' for decimals, so 1234.5
            // prints as "1.234,50".
            ETxt = EleD.AddText(); ETxt.Text = Gw.ToString("N", nfi) + " kg";
            ETxt.x0 = x + 4.5; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
            ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
            ETxt.Winkel = 0; ETxt.Ausrichtung = 2;
            y = y - Texthoehe * 2;

            // The per-mat weight is scaled to all mats. For example, 12.4 kg and s = 3 give 37.2
            // kg.
            Gw = Gw * s;
            ETxt = EleD.AddText(); ETxt.Text = "Gesamtgewicht";
            ETxt.x0 = x; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
            ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
            ETxt.Winkel = 0; ETxt.Ausrichtung = 0;
            // kaufmännisch runden auf 2 Nachkommastellen
            Gw = Math.Truncate((Gw * 100.0) + 0.5) / 100.0; // Auf 2 Nachkommastellen runden                         
            ETxt = EleD.AddText(); ETxt.Text = Gw.ToString("N", nfi) + " kg"; 
            ETxt.x0 = x + 4.5; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
            ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
            ETxt.Winkel = 0; ETxt.Ausrichtung = 2;

            // The note for bent mats is placed 6 text heights below the total line.
            if (MatteGebogen)
            {
                y = y - Texthoehe * 6;
                ETxt = EleD.AddText(); ETxt.Text = "Info:";
                ETxt.x0 = x; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
                ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
                ETxt.Winkel = 0; ETxt.Ausrichtung = 0;
                y = y - Texthoehe * 2;
                ETxt = EleD.AddText(); ETxt.Text = "Matte gebogen.";
                ETxt.x0 = x; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
                ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
                ETxt.Winkel = 0; ETxt.Ausrichtung = 0;
                y = y - Texthoehe * 1.5;
                ETxt = EleD.AddText(); ETxt.Text = "Siehe gesonderte Skizze.";
                ETxt.x0 = x; ETxt.y0 = y; ETxt.Texthoehe = Texthoehe;
                ETxt.Stift = StiftDruckenSchwarz; ETxt.StiftHintergrund = ETxt.Stift;
                ETxt.Winkel = 0; ETxt.Ausrichtung = 0;
            }

            // Height is start y minus the last y, plus one text height for the last line. Start y
            // 10 with two positions and one diameter ends at 7.125, giving a height of 3.125.
            HoeTabelleGewicht = HoeTabelleGewicht - y;
            HoeTabelleGewicht = HoeTabelleGewicht + Texthoehe;
        }

        #endregion
    }
}
