using System.Collections;

namespace selveTra
{
    /// <summary>
    /// Compares strings in natural order: runs of digits compare by their number, everything else
    /// by character, so "Pos2" sorts before "Pos10".
    /// </summary>
    public class AlphanumComparatorFast : IComparer
    {
        public int Compare(object x, object y)
        {
            string s1 = x as string;
            string s2 = y as string;
            // If either is not a string, string.Compare decides, with null sorting first.
            if (s1 == null || s2 == null)
                return string.Compare(s1, s2);
            int i1 = 0, i2 = 0;
            while (i1 < s1.Length && i2 < s2.Length)
            {
                if (char.IsDigit(s1[i1]) && char.IsDigit(s2[i2]))
                {
                    int a1 = i1, a2 = i2;
                    while (i1 < s1.Length && char.IsDigit(s1[i1])) i1++;
                    while (i2 < s2.Length && char.IsDigit(s2[i2])) i2++;
                    // Leading zeros are dropped, so "007" equals "7". The longer remaining run is
                    // the bigger number, and nothing is parsed that could overflow.
                    string z1 = s1.Substring(a1, i1 - a1).TrimStart('0');
                    string z2 = s2.Substring(a2, i2 - a2).TrimStart('0');
                    if (z1.Length != z2.Length)
                        return z1.Length < z2.Length ? -1 : 1;
                    int r = string.CompareOrdinal(z1, z2);
                    if (r != 0)
                        return r;
                }
                else
                {
                    if (s1[i1] != s2[i2])
                        return s1[i1] < s2[i2] ? -1 : 1;
                    i1++;
                    i2++;
                }
            }
            // When everything so far is equal, the shorter rest sorts first. "a01" and "a1"
            // compare as 0.
            return (s1.Length - i1).CompareTo(s2.Length - i2);
        }
    }
}
