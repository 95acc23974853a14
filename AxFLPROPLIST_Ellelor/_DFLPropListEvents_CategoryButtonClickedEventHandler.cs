/*
 * Delegate type for handlers that receive the sender and the category-button argument object
 * above.
 */
namespace AxFLPROPLIST_Ellelor
{
     public delegate void _DFLPropListEvents_CategoryButtonClickedEventHandler(object sender, _DFLPropListEvents_CategoryButtonClickedEvent e);
}
