/*
 * Delegate type for handlers that receive the sender and a
 * _DFLPropListEvents_OnNotifyMovementEvent argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_OnNotifyMovementEventHandler(object sender, _DFLPropListEvents_OnNotifyMovementEvent e);
}
