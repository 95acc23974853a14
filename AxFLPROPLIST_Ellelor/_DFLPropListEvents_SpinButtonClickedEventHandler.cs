/*
 * Delegate type for handlers that receive the sender and a
 * _DFLPropListEvents_SpinButtonClickedEvent argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_SpinButtonClickedEventHandler(object sender, _DFLPropListEvents_SpinButtonClickedEvent e);
}
