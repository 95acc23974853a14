/*
 * Delegate type for handlers that receive the sender and a _DFLPropListEvents_PropertyChangedEvent
 * argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_PropertyChangedEventHandler(object sender, _DFLPropListEvents_PropertyChangedEvent e);
}
