namespace clsAcColor
{
    /// <summary>
    /// Class for Color of AutoCad objects
    /// </summary>
    public class ClassAcColor
    {
        /// <summary>
        /// Holds 255 entries, so index 255 of acColors never gets a display string even though the
        /// table has 256 values.
        /// </summary>
        public string[] sColor = new string[255];
        /// <summary>
        /// Konstructor
        /// </summary>
        public ClassAcColor()
        {
            // Fills one "index,rgb" string per colour index from 0 to 254, for example entry 1
            // becomes "1,255".
            for (int i = 0; i < 255; i++)
            {
                sColor[i] = i.ToString() + "," + acColors[i];
            }
        }
        /// <summary>
        /// Functions to get RGB code from index
        /// </summary>
        /// <param name="ndx">Color index</param>
        /// <returns>RGB code</returns>
        public long GetRGB(int ndx)
        {
            // Any index outside the table, negative or too large, falls back to the value at index
            // 0 instead of throwing.
            int acColorsLength = acColors.GetLength(0);
            if (ndx < 0 || ndx >= acColorsLength)
                return acColors[0];
            else
                return acColors[ndx];
        }
        /// <summary>
        /// RGB values packed as one integer per colour index, so the array position is the colour
        /// index itself.
        /// </summary>
        public static long[] acColors = System.Array.ConvertAll(zenviTix.clsFarbauswahl.FarbeAC, f => (long)f);
    }
}
