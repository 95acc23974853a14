/*
 * Declares the usual sender-plus-arguments handler signature for Position selection events.
 */
namespace raltaVia.States.Selection
{
    public delegate void PositionSelectedEventHandler(object sender, PositionSelectedEventArgs e);
}
