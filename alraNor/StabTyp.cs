/*
 * Bit-flag enum whose members combine, e.g. Laengsstab | Querstab gives 3.
 */
using System;

namespace alraNor
{
    [Flags]
    public enum StabTyp
    {
        /// <summary>
        /// Being zero, HasFlag(Unknown) is true for any value.
        /// </summary>
        Unknown = 0,
        Laengsstab = 1,
        Querstab = 2,
        Doppelstab = 4,
        Schlaufe = 8
    }
}
