/*
 * Declares an empty Projekt class that has no state.
 */
namespace raltaVia
{
    public class Projekt
    { 
        public Projekt()
        {
        }
    }
}
