/*
 * Orders mats by their X placement on the wall in ascending order; mats with the same X compare as
 * equal.
 */
using System.Collections.Generic;

namespace alraNor.Utils
{
    public class SortMattenByXPos : IComparer<Matte>
    {
        public int Compare(Matte x, Matte y)
        {
            Matte aw1 = (Matte)x;
            Matte aw2 = (Matte)y;

            if (aw1.X < aw2.X)
            {
                return -1;
            }
            else if (aw1.X == aw2.X)
            {
                return 0;
            }
            else
            {
                return 1;
            }

        }
    }
}
