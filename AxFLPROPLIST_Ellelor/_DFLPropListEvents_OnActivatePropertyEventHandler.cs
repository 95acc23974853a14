/*
 * Delegate type for handlers that receive the sender and a
 * _DFLPropListEvents_OnActivatePropertyEvent argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_OnActivatePropertyEventHandler(object sender, _DFLPropListEvents_OnActivatePropertyEvent e);
}
