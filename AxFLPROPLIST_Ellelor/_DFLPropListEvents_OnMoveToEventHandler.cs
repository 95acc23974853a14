/*
 * Delegate type for handlers that receive the sender and a _DFLPropListEvents_OnMoveToEvent
 * argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_OnMoveToEventHandler(object sender, _DFLPropListEvents_OnMoveToEvent e);
}
