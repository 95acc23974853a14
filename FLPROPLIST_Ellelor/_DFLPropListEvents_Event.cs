namespace FLPROPLIST_Ellelor
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _DFLPropListEvents as .NET events; _DFLPropListEvents_EventProvider connects
    /// each handler to the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DFLPropListEvents), typeof(_DFLPropListEvents_EventProvider))]
    [TypeLibType(16)]
    [ComVisible(false)]
    public interface _DFLPropListEvents_Event
    {
        /// <summary>
        /// _DFLPropListEvents_EventProvider implements this interface explicitly. Every event
        /// declared here therefore needs a matching add and remove in the provider, or the build
        /// fails.
        /// </summary>
        event _DFLPropListEvents_PropertyChangedEventHandler PropertyChanged;
        event _DFLPropListEvents_ButtonClickedEventHandler ButtonClicked;
        event _DFLPropListEvents_OnReturnKeyEndEventHandler OnReturnKeyEnd;
        event _DFLPropListEvents_OnUpdateDescriptionEventHandler OnUpdateDescription;
        event _DFLPropListEvents_OnPropertyChangedExEventHandler OnPropertyChangedEx;
        event _DFLPropListEvents_OnActivatePropertyEventHandler OnActivateProperty;
        event _DFLPropListEvents_OnNotifyMovementEventHandler OnNotifyMovement;
        event _DFLPropListEvents_OnMoveToEventHandler OnMoveTo;
        event _DFLPropListEvents_OnExecuteEventHandler OnExecute;
        event _DFLPropListEvents_ButtonClickedExEventHandler ButtonClickedEx;
        event _DFLPropListEvents_SpinButtonClickedEventHandler SpinButtonClicked;
        event _DFLPropListEvents_CategoryButtonClickedEventHandler CategoryButtonClicked;
    }
}
