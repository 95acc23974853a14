namespace FLPROPLIST_Ellelor {
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class _DFLPropListEvents_EventProvider {
        // The events of _DFLPropListEvents_Event, handed to the add_/remove_ methods.
        event _DFLPropListEvents_PropertyChangedEventHandler _DFLPropListEvents_Event.PropertyChanged { add { add_PropertyChanged(value); } remove { remove_PropertyChanged(value); } }
        event _DFLPropListEvents_ButtonClickedEventHandler _DFLPropListEvents_Event.ButtonClicked { add { add_ButtonClicked(value); } remove { remove_ButtonClicked(value); } }
        event _DFLPropListEvents_OnReturnKeyEndEventHandler _DFLPropListEvents_Event.OnReturnKeyEnd { add { add_OnReturnKeyEnd(value); } remove { remove_OnReturnKeyEnd(value); } }
        event _DFLPropListEvents_OnUpdateDescriptionEventHandler _DFLPropListEvents_Event.OnUpdateDescription { add { add_OnUpdateDescription(value); } remove { remove_OnUpdateDescription(value); } }
        event _DFLPropListEvents_OnPropertyChangedExEventHandler _DFLPropListEvents_Event.OnPropertyChangedEx { add { add_OnPropertyChangedEx(value); } remove { remove_OnPropertyChangedEx(value); } }
        event _DFLPropListEvents_OnActivatePropertyEventHandler _DFLPropListEvents_Event.OnActivateProperty { add { add_OnActivateProperty(value); } remove { remove_OnActivateProperty(value); } }
        event _DFLPropListEvents_OnNotifyMovementEventHandler _DFLPropListEvents_Event.OnNotifyMovement { add { add_OnNotifyMovement(value); } remove { remove_OnNotifyMovement(value); } }
        event _DFLPropListEvents_OnMoveToEventHandler _DFLPropListEvents_Event.OnMoveTo { add { add_OnMoveTo(value); } remove { remove_OnMoveTo(value); } }
        event _DFLPropListEvents_OnExecuteEventHandler _DFLPropListEvents_Event.OnExecute { add { add_OnExecute(value); } remove { remove_OnExecute(value); } }
        event _DFLPropListEvents_ButtonClickedExEventHandler _DFLPropListEvents_Event.ButtonClickedEx { add { add_ButtonClickedEx(value); } remove { remove_ButtonClickedEx(value); } }
        event _DFLPropListEvents_SpinButtonClickedEventHandler _DFLPropListEvents_Event.SpinButtonClicked { add { add_SpinButtonClicked(value); } remove { remove_SpinButtonClicked(value); } }
        event _DFLPropListEvents_CategoryButtonClickedEventHandler _DFLPropListEvents_Event.CategoryButtonClicked { add { add_CategoryButtonClicked(value); } remove { remove_CategoryButtonClicked(value); } }

        /// <summary>
        /// Runs on the finalizer thread at a time the runtime chooses. Unadvising therefore happens
        /// only when the provider is collected, not when the control goes away.
        /// </summary>
        ~_DFLPropListEvents_EventProvider() {
            Disconnect();
        }

        /// <summary>
        /// The teardown of finalization: unadvises every sink helper and releases the connection
        /// point; errors of an already gone control are ignored.
        /// </summary>
        private void Disconnect() {
            try {
                // Serialises the teardown with any other code that locks this provider instance.
                lock(this) {
                    // Without a connection point nothing was advised, so there is nothing to
                    // unadvise or release.
                    if ((this.m_ConnectionPoint != null)) {
                        foreach (_DFLPropListEvents_SinkHelper Helper in this.m_aEventSinkHelpers) {
                            // Each helper's cookie identifies its own advise call. All helpers are
                            // unadvised before the connection point is released, because Unadvise
                            // needs the point.
                            this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
            }
            catch (Exception) {
            }
        }
    }
}
