namespace AxFLPROPLIST_Ellelor {
    using System.ComponentModel;
    using System.Windows.Forms;
    using FLPROPLIST_Ellelor;

    /// <summary>
    /// The property list as a Windows Forms control. Mono cannot host the ActiveX control, so this
    /// wrapper holds its managed replacement (stubs/FLPropList), hands the methods on to it and
    /// raises the events that reach it through AxFLPropListEventMulticaster.
    /// </summary>
    public class AxFLPropList : Control, ISupportInitialize {

        /// <summary>
        /// Created in the constructor and never replaced, so every forwarding method below can use
        /// it without a null check.
        /// </summary>
        private global::FLPropList.FLPropListCtrl ocx;

        public AxFLPropList() {
            // The multicaster gets this wrapper so that events from the inner control come back
            // through the RaiseOn methods. Those methods check for subscribers, so events arriving
            // before any handler is attached are simply dropped.
            this.ocx = new global::FLPropList.FLPropListCtrl(new AxFLPropListEventMulticaster(this));
            // Fill docking makes the inner control follow the wrapper's size and position.
            this.ocx.Dock = DockStyle.Fill;
            // As a child control it is shown inside the wrapper and disposed together with it.
            this.Controls.Add(this.ocx);
        }

        /// <summary>
        /// The designer's saved state of the ActiveX control; accepted and ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// Designer code brackets initialization with BeginInit and EndInit. The inner control is
        /// complete after the constructor, so there is nothing to defer.
        /// </summary>
        public void BeginInit() {
        }

        public void EndInit() {
        }

        /// <summary>
        /// These events are raised only through the matching RaiseOn methods below.
        /// </summary>
        public event _DFLPropListEvents_PropertyChangedEventHandler PropertyChanged;

        public event _DFLPropListEvents_ButtonClickedEventHandler ButtonClicked;

        public event _DFLPropListEvents_OnReturnKeyEndEventHandler OnReturnKeyEnd;

        public event _DFLPropListEvents_OnUpdateDescriptionEventHandler OnUpdateDescription;

        public event _DFLPropListEvents_OnPropertyChangedExEventHandler OnPropertyChangedEx;

        public event _DFLPropListEvents_OnActivatePropertyEventHandler OnActivateProperty;

        public event _DFLPropListEvents_OnNotifyMovementEventHandler OnNotifyMovement;

        public event _DFLPropListEvents_OnMoveToEventHandler OnMoveTo;

        public event _DFLPropListEvents_OnExecuteEventHandler OnExecute;

        public event _DFLPropListEvents_ButtonClickedExEventHandler ButtonClickedEx;

        public event _DFLPropListEvents_SpinButtonClickedEventHandler SpinButtonClicked;

        public event _DFLPropListEvents_CategoryButtonClickedEventHandler CategoryButtonClicked;

        /// <summary>
        /// The defaults (precision 2, left alignment, no button, enabled) apply here, and the
        /// values are passed on unchanged.
        /// </summary>
        public virtual void AddProperty(int Id, string Category, string Caption, object Value, string Description, short Precision = 2, PropAlignment Alignment = PropAlignment.AlignLeft, eButtonType ButtonType = eButtonType.ButtonNone, bool IsEnabled = true) {
            this.ocx.AddProperty(Id, Category, Caption, Value, Description, Precision, Alignment, ButtonType, IsEnabled);
        }

        public virtual void AddPropertyCombobox(int Id, string Category, string Caption, object Value, string Description, short Default = 0, eButtonType ButtonType = eButtonType.ButtonNone, bool IsEnabled = true) {
            this.ocx.AddPropertyCombobox(Id, Category, Caption, Value, Description, Default, ButtonType, IsEnabled);
        }

        public virtual void AddPropertyCheckbox(int Id, string Category, string Caption, object Value, string Description, bool TriState = false, eButtonType ButtonType = eButtonType.ButtonNone, bool IsEnabled = true) {
            this.ocx.AddPropertyCheckbox(Id, Category, Caption, Value, Description, TriState, ButtonType, IsEnabled);
        }

        public virtual object GetValue(int Id) {
            return this.ocx.GetValue(Id);
        }

        public virtual void SetValue(int Id, object Value) {
            this.ocx.SetValue(Id, Value);
        }

        public virtual short GetSelectedIndex(int Id) {
            return this.ocx.GetSelectedIndex(Id);
        }

        public virtual void SetSelectedIndex(int Id, short Index) {
            this.ocx.SetSelectedIndex(Id, Index);
        }

        /// <summary>
        /// Enabled and visible states travel as int, not bool, in both directions, and are passed
        /// on as given.
        /// </summary>
        public virtual int GetEnabled(int Id) {
            return this.ocx.GetEnabled(Id);
        }

        public virtual void SetEnabled(int Id, int Enabled) {
            this.ocx.SetEnabled(Id, Enabled);
        }

        public virtual void SetUnit(int Id, string Unit) {
            this.ocx.SetUnit(Id, Unit);
        }

        public virtual void SetVisible(int Id, int Visible) {
            this.ocx.SetVisible(Id, Visible);
        }

        public virtual void SetCheckTexts(int Id, string Enabled, string Disabled) {
            this.ocx.SetCheckTexts(Id, Enabled, Disabled);
        }

        public virtual void SetCurrentItem(short Index) {
            this.ocx.SetCurrentItem(Index);
        }

        public virtual void SetCurrentItemId(int Id, bool noFocus) {
            this.ocx.SetCurrentItemId(Id, noFocus);
        }

        public virtual void Clear() {
            this.ocx.Clear();
        }

        /// <summary>
        /// Without subscribers the event is not raised; every raise method below follows the same
        /// rule.
        /// </summary>
        internal void RaiseOnPropertyChanged(object sender, _DFLPropListEvents_PropertyChangedEvent e) {
            if (this.PropertyChanged != null) {
                this.PropertyChanged(sender, e);
            }
        }

        internal void RaiseOnButtonClicked(object sender, _DFLPropListEvents_ButtonClickedEvent e) {
            if (this.ButtonClicked != null) {
                this.ButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// The name is RaiseOn followed by the event name, like every raise method here.
        /// </summary>
        internal void RaiseOnOnReturnKeyEnd(object sender, _DFLPropListEvents_OnReturnKeyEndEvent e) {
            if (this.OnReturnKeyEnd != null) {
                this.OnReturnKeyEnd(sender, e);
            }
        }

        internal void RaiseOnOnUpdateDescription(object sender, _DFLPropListEvents_OnUpdateDescriptionEvent e) {
            if (this.OnUpdateDescription != null) {
                this.OnUpdateDescription(sender, e);
            }
        }

        internal void RaiseOnOnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {
            if (this.OnPropertyChangedEx != null) {
                this.OnPropertyChangedEx(sender, e);
            }
        }

        internal void RaiseOnOnActivateProperty(object sender, _DFLPropListEvents_OnActivatePropertyEvent e) {
            if (this.OnActivateProperty != null) {
                this.OnActivateProperty(sender, e);
            }
        }

        internal void RaiseOnOnNotifyMovement(object sender, _DFLPropListEvents_OnNotifyMovementEvent e) {
            if (this.OnNotifyMovement != null) {
                this.OnNotifyMovement(sender, e);
            }
        }

        internal void RaiseOnOnMoveTo(object sender, _DFLPropListEvents_OnMoveToEvent e) {
            if (this.OnMoveTo != null) {
                this.OnMoveTo(sender, e);
            }
        }

        internal void RaiseOnOnExecute(object sender, _DFLPropListEvents_OnExecuteEvent e) {
            if (this.OnExecute != null) {
                this.OnExecute(sender, e);
            }
        }

        /// <summary>
        /// The same event object reaches every handler in turn. A field written by one handler,
        /// such as processed, is seen by the next handler and by the caller afterwards.
        /// </summary>
        internal void RaiseOnButtonClickedEx(object sender, _DFLPropListEvents_ButtonClickedExEvent e) {
            if (this.ButtonClickedEx != null) {
                this.ButtonClickedEx(sender, e);
            }
        }

        /// <summary>
        /// As with ButtonClickedEx, every handler shares one event object, so writes to lSpin or
        /// value carry over.
        /// </summary>
        internal void RaiseOnSpinButtonClicked(object sender, _DFLPropListEvents_SpinButtonClickedEvent e) {
            if (this.SpinButtonClicked != null) {
                this.SpinButtonClicked(sender, e);
            }
        }

        internal void RaiseOnCategoryButtonClicked(object sender, _DFLPropListEvents_CategoryButtonClickedEvent e) {
            if (this.CategoryButtonClicked != null) {
                this.CategoryButtonClicked(sender, e);
            }
        }
    }
}
