/*
 * Declares the usual sender-plus-arguments handler signature for Verteilung selection events.
 */
namespace raltaVia.States.Selection
{
    public delegate void VerteilungSelectedEventHandler(object sender, VerteilungSelectedEventArgs e);
}
