/*
 * Declares the usual sender-plus-arguments handler signature for Matte selection events.
 */
namespace raltaVia.States.Selection
{
    public delegate void MatteSelectedEventHandler(object sender, MatteSelectedEventArgs e);
}
