/*
 * Orders connection areas by their Von value in ascending order, so a sorted list runs from the
 * lowest start upward.
 */
using System.Collections.Generic;

namespace alraNor.Utils
{
    public class SortAnschlussBereicheByPos : IComparer<AnschlussBereich>
    {
        public int Compare(AnschlussBereich x, AnschlussBereich y)
        {
            AnschlussBereich ab1 = (AnschlussBereich)x;
            AnschlussBereich ab2 = (AnschlussBereich)y;

            // Ties return 0, and List.Sort does not keep the earlier order of equal entries.
            if (ab1.Von < ab2.Von)
            {
                return -1;
            }
            else if (ab1.Von == ab2.Von)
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
