/*
 * Receives the control's automation events through the _DFLPropListEvents interface and hands each
 * one to the owning AxFLPropList. Every handler packs its arguments into a matching event object
 * and calls the parent's RaiseOn method for that event, with the parent as sender. For parameters
 * passed by ref, the handler then copies the event object's fields back, so whatever subscribers
 * set reaches the COM caller. The only state shared across handlers is the parent reference given
 * at construction.
 */
#pragma warning disable 1591

namespace AxFLPROPLIST_Ellelor {
    
    
    /// <summary>
    ///FLPropListEventMulticaster supports automation events.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxFLPropListEventMulticaster : FLPROPLIST_Ellelor._DFLPropListEvents {
        
        /// <summary>
        /// Owner that raises the managed events; every handler dereferences it, so a null parent
        /// makes each event throw NullReferenceException.
        /// </summary>
        private AxFLPropList parent;
        
        public AxFLPropListEventMulticaster(AxFLPropList parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// No parameter is passed by ref here, so the event object is one-way and nothing
        /// subscribers change is returned to the control.
        /// </summary>
        public virtual void PropertyChanged(string propertyName, object newValue) {
            _DFLPropListEvents_PropertyChangedEvent e = new _DFLPropListEvents_PropertyChangedEvent(propertyName, newValue);
            this.parent.RaiseOnPropertyChanged(this.parent, e);
        }
        
        public virtual void ButtonClicked(string propertyName, short buttonType, ref object value) {
            _DFLPropListEvents_ButtonClickedEvent e = new _DFLPropListEvents_ButtonClickedEvent(propertyName, buttonType, value);
            this.parent.RaiseOnButtonClicked(this.parent, e);
            // Read back only after raising, so a subscriber can replace the value the button
            // produced before the control sees it.
            value = e.value;
        }
        
        /// <summary>
        /// Both flags travel in and out: their incoming values seed the event object, and the
        /// copies back must stay after the raise call or subscriber changes would be lost.
        /// </summary>
        public virtual void OnReturnKeyEnd(ref bool repeat, ref bool processed) {
            _DFLPropListEvents_OnReturnKeyEndEvent e = new _DFLPropListEvents_OnReturnKeyEndEvent(repeat, processed);
            this.parent.RaiseOnOnReturnKeyEnd(this.parent, e);
            repeat = e.repeat;
            processed = e.processed;
        }
        
        public virtual void OnUpdateDescription(string propertyName, string description) {
            _DFLPropListEvents_OnUpdateDescriptionEvent e = new _DFLPropListEvents_OnUpdateDescriptionEvent(propertyName, description);
            this.parent.RaiseOnOnUpdateDescription(this.parent, e);
        }
        
        /// <summary>
        /// Only processed is passed by ref; value goes in by value, so a subscriber may mark the
        /// change handled but cannot alter the value itself.
        /// </summary>
        public virtual void OnPropertyChangedEx(int id, string category, string propertyName, object value, ref bool processed) {
            _DFLPropListEvents_OnPropertyChangedExEvent e = new _DFLPropListEvents_OnPropertyChangedExEvent(id, category, propertyName, value, processed);
            this.parent.RaiseOnOnPropertyChangedEx(this.parent, e);
            processed = e.processed;
        }
        
        public virtual void OnActivateProperty(int id, string category, string propertyName, string description) {
            _DFLPropListEvents_OnActivatePropertyEvent e = new _DFLPropListEvents_OnActivatePropertyEvent(id, category, propertyName, description);
            this.parent.RaiseOnOnActivateProperty(this.parent, e);
        }
        
        /// <summary>
        /// The movement code is passed through unchanged; only processed is returned to the caller.
        /// </summary>
        public virtual void OnNotifyMovement(short movement, ref bool processed) {
            _DFLPropListEvents_OnNotifyMovementEvent e = new _DFLPropListEvents_OnNotifyMovementEvent(movement, processed);
            this.parent.RaiseOnOnNotifyMovement(this.parent, e);
            processed = e.processed;
        }
        
        public virtual void OnMoveTo(int idx, ref bool processed) {
            _DFLPropListEvents_OnMoveToEvent e = new _DFLPropListEvents_OnMoveToEvent(idx, processed);
            this.parent.RaiseOnOnMoveTo(this.parent, e);
            processed = e.processed;
        }
        
        /// <summary>
        /// The four values are passed through as untyped objects without inspection; only processed
        /// comes back.
        /// </summary>
        public virtual void OnExecute(object val1, object val2, object val3, object val4, ref bool processed) {
            _DFLPropListEvents_OnExecuteEvent e = new _DFLPropListEvents_OnExecuteEvent(val1, val2, val3, val4, processed);
            this.parent.RaiseOnOnExecute(this.parent, e);
            processed = e.processed;
        }
        
        /// <summary>
        /// Returns both value and processed; the two copies write separate parameters, so their
        /// order does not matter.
        /// </summary>
        public virtual void ButtonClickedEx(int id, string category, string propertyName, short buttonType, ref object value, ref bool processed) {
            _DFLPropListEvents_ButtonClickedExEvent e = new _DFLPropListEvents_ButtonClickedExEvent(id, category, propertyName, buttonType, value, processed);
            this.parent.RaiseOnButtonClickedEx(this.parent, e);
            value = e.value;
            processed = e.processed;
        }
        
        /// <summary>
        /// lSpin is passed in as-is and never returned; only value is read back after raising.
        /// </summary>
        public virtual void SpinButtonClicked(int id, string category, string propertyName, short buttonType, int lSpin, ref object value) {
            _DFLPropListEvents_SpinButtonClickedEvent e = new _DFLPropListEvents_SpinButtonClickedEvent(id, category, propertyName, buttonType, lSpin, value);
            this.parent.RaiseOnSpinButtonClicked(this.parent, e);
            value = e.value;
        }
        
        /// <summary>
        /// The category name and button number are passed through unchanged; processed is copied
        /// back after subscribers run.
        /// </summary>
        public virtual void CategoryButtonClicked(string category, int button, ref bool processed) {
            _DFLPropListEvents_CategoryButtonClickedEvent e = new _DFLPropListEvents_CategoryButtonClickedEvent(category, button, processed);
            this.parent.RaiseOnCategoryButtonClicked(this.parent, e);
            processed = e.processed;
        }
    }
}
#pragma warning restore 1591
