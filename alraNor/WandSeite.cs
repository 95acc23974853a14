/*
 * Two values; Aussen is 0 and therefore the default.
 */
namespace alraNor
{
    public enum WandSeite
    {
        Aussen,
        Innen
    }
}
