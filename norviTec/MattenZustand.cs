/*
 * Declares a three-state status enum and a small record pairing an index with a text.
 */
namespace norviTec
{
    public enum MattenZustand
    {
        Ok = 0,
        Fehlerhaft,
        FatalerFehler,
    }
    public struct PositionsInfoObvozo
    {
        public int Index;
        public string Info;
    }
}
