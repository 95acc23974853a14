/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
namespace raltaVia
{
    internal delegate void SendMailHandler();
}
