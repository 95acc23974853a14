/*
 * Lists 27 Anschluss area kinds, implicitly numbered 0 to 26 in declaration order, so inserting or
 * reordering members shifts every later value.
 */
namespace alraNor
{
    public enum AnschlussBereichsTyp
    {
        /// <summary>
        /// NONE is 0 and therefore the default value.
        /// </summary>
        NONE,
        ENDE_LINKS,
        ENDE_RECHTS,
        TKREUZ_ENDE_LINKS_INNEN,
        TKREUZ_ENDE_LINKS_AUSSEN,
        TKREUZ_INNEN,
        TKREUZ_AUSSEN,
        TKREUZ_ENDE_RECHTS_INNEN,
        TKREUZ_ENDE_RECHTS_AUSSEN,
        /// <summary>
        /// Repeats the six TKREUZ members above in the same order with a _FUGE suffix, starting at
        /// value 9.
        /// </summary>
        TKREUZ_ENDE_LINKS_INNEN_FUGE,
        TKREUZ_ENDE_LINKS_AUSSEN_FUGE,
        TKREUZ_INNEN_FUGE,
        TKREUZ_AUSSEN_FUGE,
        TKREUZ_ENDE_RECHTS_INNEN_FUGE,
        TKREUZ_ENDE_RECHTS_AUSSEN_FUGE,
        /// <summary>
        /// KREUZ members come in groups of three (ENDE_LINKS, plain, ENDE_RECHTS); KREUZ itself is
        /// 16.
        /// </summary>
        KREUZ_ENDE_LINKS,
        KREUZ,
        KREUZ_ENDE_RECHTS,
        KREUZ_ENDE_LINKS_FUGE_INNEN,
        KREUZ_FUGE_INNEN,
        KREUZ_ENDE_RECHTS_FUGE_INNEN,
        KREUZ_ENDE_LINKS_FUGE_AUSSEN,
        KREUZ_FUGE_AUSSEN,
        KREUZ_ENDE_RECHTS_FUGE_AUSSEN,
        KREUZ_ENDE_LINKS_FUGEN,
        KREUZ_FUGEN,
        KREUZ_ENDE_RECHTS_FUGEN
    }
}
