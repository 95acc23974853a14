/*
 * Two message kinds with implicit values: Hinweis is 0, Warnung is 1.
 */
namespace raltaVia.Utilities
{
    public enum MeldungsTyp
    { 
        Hinweis,
        Warnung
    }
}
