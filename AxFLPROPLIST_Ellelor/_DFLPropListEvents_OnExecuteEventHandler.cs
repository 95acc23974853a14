/*
 * Delegate type for handlers that receive the sender and a _DFLPropListEvents_OnExecuteEvent
 * argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_OnExecuteEventHandler(object sender, _DFLPropListEvents_OnExecuteEvent e);
}
