/*
 * Four values, 0 to 3; None is 0 and the default.
 */
namespace alraNor
{
    public enum DeckenLager
    {
        None,
        EndLagerVorne,
        EndLagerHinten,
        Durchlaufend
    }
}
