using System.Drawing;

namespace zenviTix
{
    public struct TabStift
    {
        public int Farbe;
        public int Breite;
        public int ErrorStift;
        public double mmBreite;
        /// <summary>
        /// Stores the given value as the pen's error marker and starts the pen at colour 0, width 1
        /// and mmBreite 0.0.
        /// </summary>
        public TabStift(int StiftError)
        {
            ErrorStift = StiftError;
            Farbe = 0;
            Breite = 1;
            mmBreite = 0.0;
        }
    }

    public class clsStiftTabelle
    {
        public TabStift[] Pens;
        public int StiftMarkieren;

        public clsStiftTabelle(int MaxStift)
        {
            // The table holds one slot more than the argument, so indices 0 through MaxStift are
            // valid; for example, 8 gives 9 slots.
            MaxStift++;
            Pens = new TabStift[MaxStift];
            // Each slot starts with error marker -1, so CheckLastStift returns false for it until
            // a SetPen call clears the marker.
            for (int x = 0; x < MaxStift; x++) Pens[x] = new TabStift(-1);
        }
        public void SetPen(int idx, int StiftFarbe, int StiftBreite)
        {
            Pens[idx].Farbe = StiftFarbe;
            Pens[idx].Breite = StiftBreite;
            Pens[idx].ErrorStift = 0;
        }
        /// <summary>
        /// Leaves the width as it was, which is 1 if the pen was never given one.
        /// </summary>
        public void SetPen(int idx, int StiftFarbe)
        {
            Pens[idx].Farbe = StiftFarbe;
            Pens[idx].ErrorStift = 0;
        }

        /// <summary>
        /// Returns true only for a pen that has been set and that differs from the caller's colour
        /// or width; it then copies the stored colour and width into both ref parameters.
        /// </summary>
        public bool CheckLastStift(int idx, ref int StiftFarbe,  ref int StiftBreite)
        {
            if (Pens[idx].ErrorStift == 0)
            {
                if (Pens[idx].Farbe != StiftFarbe || Pens[idx].Breite != StiftBreite) {
                    StiftFarbe = Pens[idx].Farbe;
                    StiftBreite = Pens[idx].Breite;
                    return true;
                }
            }
        return false;
        }
        }
}
