namespace raltaVia
{

    /// <summary>
    /// None is value zero, so a default-initialised field reads as None, not a direction.
    /// </summary>
    public enum Richtung
    {
        None,
        Quer,
        Laengs
    }

    /// <summary>
    /// None comes first, so an unassigned group defaults to None.
    /// </summary>
    public enum MattenGruppe
    {
        None,
        Lagermatten,
        Listenmatten
    }
}

namespace raltaVia
{
    /// <summary>
    /// Fangmodi der Zeichnungsansicht (uscEleView.FangModus, Bitmaske): 1 Elemente suchen,
    /// 2 alle Treffer sammeln statt beim ersten aufzuhören, 4 nicht fangbare Folien auslassen.
    /// </summary>
    public static class FangModi
    {
        /// <summary>Das erste Element unter dem Mauszeiger auf einer fangbaren Folie.</summary>
        public const int Element = 5;
    }

    public enum eFangModus
    {
        /// <summary>Wie FangModi.Element: die angeklickte Fläche liefert genau ein Element.</summary>
        fangFlaechenMittelpunkte = 5
    }

    public static class ModusAnsichtView
    {
        /// <summary>Alle Elemente am Punkt, damit ein Eckpunkt gefangen werden kann.</summary>
        public const int FANG_EP_GRID_PROJEKTION = 7;
    }

    /// <summary>Linientyp 0 der Linientypentabelle: durchgezogen.</summary>
    public enum enumLinienTypEllelor
    {
        VOLL = 0
    }

    /// <summary>
    /// Textausrichtung der Ansicht: waagrecht (0 links, 1 Mitte, 2 rechts) + 3 * senkrecht
    /// (0 unten, 1 Mitte, 2 oben).
    /// </summary>
    public enum enumTextAusrichtung
    {
        LINKSUNTEN = 0,
        LINKSOBEN = 6
    }

    public enum enumFontCharset
    {
        ANSI = 0
    }

    public enum enumFontStrich
    {
        STANDARD = 0,
        DICK = 1
    }
}
