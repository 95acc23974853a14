/*
 * None (0) is the default; Laengs is 1 and Quer is 2.
 */
namespace alraNor
{
    public enum SchnittRichtung
    {
        None,
        Laengs,
        Quer
    }
}
