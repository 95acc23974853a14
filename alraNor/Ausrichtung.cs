/*
 * Two-value enum; Horizontal is 0 and therefore the default.
 */
namespace alraNor
{
    public enum Ausrichtung
    {
        Horizontal,
        Vertikal
    }
}
