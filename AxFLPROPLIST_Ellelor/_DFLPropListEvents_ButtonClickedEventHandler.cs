/*
 * Delegate type for handlers that receive the sender and a _DFLPropListEvents_ButtonClickedEvent
 * argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_ButtonClickedEventHandler(object sender, _DFLPropListEvents_ButtonClickedEvent e);
}
