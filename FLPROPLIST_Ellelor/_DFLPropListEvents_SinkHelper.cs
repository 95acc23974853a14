/*
 * Receives the callbacks of the _DFLPropListEvents interface and passes each one to the matching
 * public delegate field, if that field has been set. Every delegate field starts null. A callback
 * with no delegate therefore does nothing and leaves its ref arguments as the caller passed them.
 * The caller passes the ref arguments through by reference, so any value the delegate writes to
 * them goes back to the code that called the interface method. Code holding an instance sets the
 * delegates it needs directly and keeps its own value in m_dwCookie.
 */
namespace FLPROPLIST_Ellelor
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// No class interface is generated for COM, so the type is reached only through
    /// _DFLPropListEvents, and the type library flags it as hidden.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DFLPropListEvents_SinkHelper : _DFLPropListEvents
    {
        /// <summary>
        /// Each delegate field serves exactly one interface method below. The fields are public, so
        /// holders attach, swap or clear handlers by assigning them.
        /// </summary>
        public _DFLPropListEvents_PropertyChangedEventHandler m_PropertyChangedDelegate;
        public _DFLPropListEvents_ButtonClickedEventHandler m_ButtonClickedDelegate;
        public _DFLPropListEvents_OnReturnKeyEndEventHandler m_OnReturnKeyEndDelegate;
        public _DFLPropListEvents_OnUpdateDescriptionEventHandler m_OnUpdateDescriptionDelegate;
        public _DFLPropListEvents_OnPropertyChangedExEventHandler m_OnPropertyChangedExDelegate;
        public _DFLPropListEvents_OnActivatePropertyEventHandler m_OnActivatePropertyDelegate;
        public _DFLPropListEvents_OnNotifyMovementEventHandler m_OnNotifyMovementDelegate;
        public _DFLPropListEvents_OnMoveToEventHandler m_OnMoveToDelegate;
        public _DFLPropListEvents_OnExecuteEventHandler m_OnExecuteDelegate;
        public _DFLPropListEvents_ButtonClickedExEventHandler m_ButtonClickedExDelegate;
        public _DFLPropListEvents_SpinButtonClickedEventHandler m_SpinButtonClickedDelegate;
        public _DFLPropListEvents_CategoryButtonClickedEventHandler m_CategoryButtonClickedDelegate;
        /// <summary>
        /// This class never reads it; the constructor sets it to 0 and the holder sets it after
        /// that.
        /// </summary>
        public int m_dwCookie;

        public void PropertyChanged(string a, object b)
        {
            if (this.m_PropertyChangedDelegate != null)
            {
                this.m_PropertyChangedDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// The handler may replace c, and because c is passed by ref, the new value reaches the
        /// caller.
        /// </summary>
        public void ButtonClicked(string a, short b, ref object c)
        {
            if (this.m_ButtonClickedDelegate != null)
            {
                this.m_ButtonClickedDelegate(a, b, ref c);
                return;
            }
        }

        /// <summary>
        /// The handler's writes to a and b are what the caller sees after return. With no handler,
        /// both keep their incoming values.
        /// </summary>
        public void OnReturnKeyEnd(ref bool a, ref bool b)
        {
            if (this.m_OnReturnKeyEndDelegate != null)
            {
                this.m_OnReturnKeyEndDelegate(ref a, ref b);
                return;
            }
        }

        public void OnUpdateDescription(string a, string b)
        {
            if (this.m_OnUpdateDescriptionDelegate != null)
            {
                this.m_OnUpdateDescriptionDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// Only e can carry a result back. The other four arguments are handed over as plain
        /// values.
        /// </summary>
        public void OnPropertyChangedEx(int a, string b, string c, object d, ref bool e)
        {
            if (this.m_OnPropertyChangedExDelegate != null)
            {
                this.m_OnPropertyChangedExDelegate(a, b, c, d, ref e);
                return;
            }
        }

        public void OnActivateProperty(int a, string b, string c, string d)
        {
            if (this.m_OnActivatePropertyDelegate != null)
            {
                this.m_OnActivatePropertyDelegate(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// b is the only output. With no handler, it stays as the caller passed it.
        /// </summary>
        public void OnNotifyMovement(short a, ref bool b)
        {
            if (this.m_OnNotifyMovementDelegate != null)
            {
                this.m_OnNotifyMovementDelegate(a, ref b);
                return;
            }
        }

        public void OnMoveTo(int a, ref bool b)
        {
            if (this.m_OnMoveToDelegate != null)
            {
                this.m_OnMoveToDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// The four object arguments are forwarded untouched, and only e can carry a result back.
        /// </summary>
        public void OnExecute(object a, object b, object c, object d, ref bool e)
        {
            if (this.m_OnExecuteDelegate != null)
            {
                this.m_OnExecuteDelegate(a, b, c, d, ref e);
                return;
            }
        }

        /// <summary>
        /// Two results travel back by reference, e and f.
        /// </summary>
        public void ButtonClickedEx(int a, string b, string c, short d, ref object e, ref bool f)
        {
            if (this.m_ButtonClickedExDelegate != null)
            {
                this.m_ButtonClickedExDelegate(a, b, c, d, ref e, ref f);
                return;
            }
        }

        /// <summary>
        /// f is the only ref argument, so if the handler changes e, that change stays local.
        /// </summary>
        public void SpinButtonClicked(int a, string b, string c, short d, int e, ref object f)
        {
            if (this.m_SpinButtonClickedDelegate != null)
            {
                this.m_SpinButtonClickedDelegate(a, b, c, d, e, ref f);
                return;
            }
        }

        /// <summary>
        /// The handler's write to c, if any, is returned to the caller.
        /// </summary>
        public void CategoryButtonClicked(string a, int b, ref bool c)
        {
            if (this.m_CategoryButtonClickedDelegate != null)
            {
                this.m_CategoryButtonClickedDelegate(a, b, ref c);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create instances. Until a delegate is
        /// assigned, its callback stays a no-op.
        /// </summary>
        internal _DFLPropListEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PropertyChangedDelegate = null;
            this.m_ButtonClickedDelegate = null;
            this.m_OnReturnKeyEndDelegate = null;
            this.m_OnUpdateDescriptionDelegate = null;
            this.m_OnPropertyChangedExDelegate = null;
            this.m_OnActivatePropertyDelegate = null;
            this.m_OnNotifyMovementDelegate = null;
            this.m_OnMoveToDelegate = null;
            this.m_OnExecuteDelegate = null;
            this.m_ButtonClickedExDelegate = null;
            this.m_SpinButtonClickedDelegate = null;
            this.m_CategoryButtonClickedDelegate = null;
        }
    }
}
