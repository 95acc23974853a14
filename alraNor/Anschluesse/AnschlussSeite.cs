/*
 * Two-value enum whose default, value 0, is RECHTS; LINKS is 1.
 */
namespace alraNor.Anschluesse
{
    public enum AnschlussSeite
    {
        RECHTS,
        LINKS
    }
}
