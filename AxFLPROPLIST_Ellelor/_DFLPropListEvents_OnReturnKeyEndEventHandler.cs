/*
 * Delegate type for handlers that receive the sender and a _DFLPropListEvents_OnReturnKeyEndEvent
 * argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_OnReturnKeyEndEventHandler(object sender, _DFLPropListEvents_OnReturnKeyEndEvent e);
}
