namespace raltaVia
{
    public static class Utils
    {
        /// <summary>
        /// Align with ZENLALIX 3x8 Btoes.color format which is BGR
        /// </summary>
        public static int ColorToInt(System.Drawing.Color c)
        {
            // Packs the colour as 0x00BBGGRR, e.g. R=255,G=0,B=0 gives 0x0000FF; alpha is dropped.
            return (c.B << 16) | (c.G << 8) | (c.R);
        }

        /// <summary>
        /// 'Align with ZENLALIX 3x8 Bytes color format wich is BGR
        /// </summary>
        public static System.Drawing.Color StiftNrToColor(zenviTix.clsStiftTabelle tab, int stiftNr)
        {
            int color = tab.Pens[stiftNr].Farbe;
            // Reverses ColorToInt: the low byte is red and bits 16 to 23 are blue; the result is
            // always fully opaque.
            int Red = color & 0xff;
            int Green = (color & 0xff00) >> 8;
            int Blue = (color & 0xff0000) >> 16;

            return System.Drawing.Color.FromArgb(Red, Green, Blue);
        }

        /// <summary>
        /// Loss des weiteren Punktes auf die lotrechte Gerade im Punkt P0 der Line.
        /// </summary>
        public static calveLio.DPoint ProjPunktAufLinie(calveLio.DDPoint line, calveLio.DPoint point)
        {
            calveLio.DDPoint temp = line;
            //Laenge Der Geraden ermitteln;
            double laengeLine = calveLio.clsVektor2D.Linie2Laenge(temp);

            //Formel siehe Wiki
            double Zaehler = (line.x1 - line.x0) * (point.x0 - line.x0) + (line.y1 - line.y0) * (point.y0 - line.y0);
            // Zaehler divided by squared length is the projection parameter t; t=0 is the start
            // point and t=1 the end point. A line of zero length gives NaN or infinity.
            double Divisor = Zaehler / (laengeLine * laengeLine);

            //X Wert berechnen
            double x = (line.x1 - line.x0) * Divisor + line.x0;
            //Y Wert Berechnen
            double y = (line.y1 - line.y0) * Divisor + line.y0;

            // For a line from (0,0) to (2,0) and a point (1,5), t is 0.5 and the result is (1,0).
            return new calveLio.DPoint(x, y);

        }
        public static bool IsPositiveGanzzahl(string eingabe)
        {
            // Matches only ASCII-free digit runs without a sign; an empty string fails, and long
            // digit runs still pass even if they overflow int.
            if (!System.Text.RegularExpressions.Regex.IsMatch(eingabe, "^\\d+$")) { return false; }
            // Possible Values.
            // number
            return true;
        }
    }
}
