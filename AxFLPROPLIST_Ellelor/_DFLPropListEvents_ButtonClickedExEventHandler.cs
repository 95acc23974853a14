/*
 * Delegate type for handlers that receive the sender and a _DFLPropListEvents_ButtonClickedExEvent
 * argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_ButtonClickedExEventHandler(object sender, _DFLPropListEvents_ButtonClickedExEvent e);
}
