/*
 * Orders AbgehendeWand objects by Lage in ascending order, for List.Sort and other IComparer
 * users.
 */
using System.Collections.Generic;

namespace alraNor.Utils
{
    public class SortAbgehendeWandByLage : IComparer<AbgehendeWand>
    {
        public int Compare(AbgehendeWand x, AbgehendeWand y)
        {
            AbgehendeWand aw1 = (AbgehendeWand)x;
            AbgehendeWand aw2 = (AbgehendeWand)y;

            // Equal Lage values return 0, and List.Sort does not keep the earlier order of such
            // entries.
            if (aw1.Lage < aw2.Lage)
            {
                return -1;
            }
            else if (aw1.Lage == aw2.Lage)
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
