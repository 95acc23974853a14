/*
 * Declares the usual sender-plus-arguments handler signature for Reihe selection events.
 */
namespace raltaVia.States.Selection
{
    public delegate void ReiheSelectedEventHandler(object sender, ReiheSelectedEventArgs e);
}
