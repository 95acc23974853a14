/*
 * Fourteen kinds of Anschluss, implicitly numbered 0 through 13 in declaration order.
 */
namespace alraNor.Anschluesse
{
    public enum AnschlussTyp
    {
        /// <summary>
        /// NONE is 0, so default(AnschlussTyp) reads as NONE.
        /// </summary>
        NONE,
        ENDE_LINKS,
        ENDE_RECHTS,
        ECKE_LINKS_HINTEN,
        ECKE_LINKS_VORNE,
        ECKE_RECHTS_HINTEN,
        ECKE_RECHTS_VORNE,
        T_KREUZ_HINTEN,
        T_KREUZ_VORNE,
        KREUZ,
        KREUZ_ENDE_LINKS,
        KREUZ_ENDE_RECHTS,
        FUGE_INNEN,
        FUGE_AUSSEN
    }
}
