/*
 * Delegate type for handlers that receive the sender and a
 * _DFLPropListEvents_OnPropertyChangedExEvent argument.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_OnPropertyChangedExEventHandler(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e);
}
