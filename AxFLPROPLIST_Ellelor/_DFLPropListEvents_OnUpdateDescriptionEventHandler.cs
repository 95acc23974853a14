/*
 * Delegate type for handlers that receive the sender and a
 * _DFLPropListEvents_OnUpdateDescriptionEvent argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_OnUpdateDescriptionEventHandler(object sender, _DFLPropListEvents_OnUpdateDescriptionEvent e);
}
