/*
 * Routes events from a COM source object to .NET delegates for twelve event kinds. Each add_
 * method looks up one connection point on the container passed to the constructor, but only on the
 * first add. It then creates a fresh sink helper, advises it, and stores it with its cookie in one
 * list that all event kinds share. Each remove_ method finds the first helper whose delegate of
 * that kind equals the argument and unadvises it by its cookie. If that helper was the only one in
 * the list, it also releases the connection point and drops the list, so the next add starts again
 * through Init. Every add and remove locks on the instance, because they all change the same list
 * and connection point.
 */
namespace FLPROPLIST_Ellelor {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using ComTypes = System.Runtime.InteropServices.ComTypes;
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class _DFLPropListEvents_EventProvider : _DFLPropListEvents_Event, IDisposable {
        /// <summary>
        /// Set once by the constructor and read only by Init to look up the connection point, so
        /// the COM object behind it must stay usable for every later add_ call.
        /// </summary>
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// A single list for all twelve event kinds. Each entry is a sink helper advised on
        /// m_ConnectionPoint that carries one delegate and its cookie. It is null before the first
        /// add and again after the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add_ call, and add_ methods test it to decide whether Init must
        /// run. It is set back to null after its COM reference is released when the last helper is
        /// removed.
        /// </summary>
        private ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Hands subscription cleanup to Disconnect, then tells the garbage collector not to call
        /// this object's finalizer.
        /// </summary>
        public void Dispose() {
            Disconnect();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only from add_ methods, under the lock, when m_ConnectionPoint is null. It asks the
        /// container for the connection point of the event interface and starts a new empty helper
        /// list.
        /// </summary>
        private void Init() {
            ComTypes.IConnectionPoint tmp = null;
            // The outgoing interface ID is built from its raw 16-byte form. A failing HRESULT from
            // FindConnectionPoint surfaces as an exception and leaves m_ConnectionPoint null, so
            // the next add_ call tries the lookup again.
            Guid iidLocal = new Guid(new byte[] {0x9f, 0x22, 0x2c, 0x41, 0xc3, 0x1b, 0xa8, 0x45, 0x97, 0xd, 0xa6, 0x26, 0x1b, 0x6a, 0x47, 0x8a});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iidLocal, out tmp);
            // Storing a non-null value here marks the provider as set up, so later add_ calls skip
            // Init until the last removal clears it.
            this.m_ConnectionPoint = ((ComTypes.IConnectionPoint)(tmp));
            // Replacing the list is harmless because Init only runs while m_ConnectionPoint is
            // null, and at those points the list is either unset or was nulled by the last
            // removal.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler. Every call advises a new helper, even for a delegate that was
        /// already added, so adding the same handler twice leaves two advised helpers and needs two
        /// removals.
        /// </summary>
        public void add_PropertyChanged(_DFLPropListEvents_PropertyChangedEventHandler Delegate) {
            // Locking on the instance serializes add and remove across all event kinds, since they
            // share the helper list and the connection point.
            lock(this) {
                // Nothing is looked up on the COM side until the first handler of any kind
                // arrives.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each subscription gets its own helper. Only its PropertyChanged field is set,
                // and remove_PropertyChanged matches on that field alone.
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                // Advise registers the helper with the COM source and returns a cookie. If Advise
                // throws, the helper is never added to the list.
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                // The cookie is the handle Unadvise takes, so it is kept on the helper for the
                // matching remove.
                Helper.m_dwCookie = tmp;
                Helper.m_PropertyChangedDelegate = Delegate;
                // Added only after Advise succeeds, so every helper in the list is advised.
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Unsubscribes at most one helper: the first in list order whose PropertyChanged delegate
        /// equals the argument. A delegate that was never added, or a null argument, finds no match
        /// and nothing changes.
        /// </summary>
        public void remove_PropertyChanged(_DFLPropListEvents_PropertyChangedEventHandler Delegate) {
            lock(this) {
                // The list is null before any add and after the last removal, and then there is
                // nothing to undo.
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    // Count is read once, before any removal. The loop stops right after a
                    // RemoveAt, so the shifted indexes are never read.
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            // Helpers made for other event kinds leave this field null and are
                            // skipped. Delegate equality compares type, target and method, so a
                            // new delegate over the same method and object still matches.
                            if (((Helper.m_PropertyChangedDelegate != null) 
                                        && Helper.m_PropertyChangedDelegate.Equals(Delegate))) {
                                // The cookie is read from the local Helper, so taking the helper
                                // out of the list first does not lose it.
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                // Count is the size of the shared list before removal, so it
                                // includes helpers of every kind. For example, with one
                                // PropertyChanged and one ButtonClicked helper, Count is 2, and
                                // removing either one keeps the connection point for the other.
                                if ((Count > 1)) {
                                    break;
                                }
                                // Reached only when the removed helper was the last one (Count 1).
                                // The COM reference is released and both fields are cleared, so
                                // the next add_ call runs Init and looks up the connection point
                                // again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // No match at this index. The do-while exits once Index reaches the
                            // Count read before the loop.
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same subscribe path as add_PropertyChanged, but the new helper carries only
        /// the ButtonClicked delegate. The shared list may already hold helpers of other kinds.
        /// </summary>
        public void add_ButtonClicked(_DFLPropListEvents_ButtonClickedEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_ButtonClickedDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Removes the first ButtonClicked helper equal to the argument. The connection point is
        /// released only if that helper was the list's only entry.
        /// </summary>
        public void remove_ButtonClicked(_DFLPropListEvents_ButtonClickedEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_ButtonClickedDelegate != null) 
                                        && Helper.m_ButtonClickedDelegate.Equals(Delegate))) {
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                // Example: a single ButtonClicked helper alone gives Count 1, so
                                // the code falls through to the release. If any other helper is
                                // present, Count is at least 2 and the release is skipped.
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Init is skipped whenever m_ConnectionPoint is already set, so later subscriptions of any
        /// kind reuse the one connection point and just advise another helper.
        /// </summary>
        public void add_OnReturnKeyEnd(_DFLPropListEvents_OnReturnKeyEndEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_OnReturnKeyEndDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Mirrors the other remove_ methods but tests only the OnReturnKeyEnd field. A call with
        /// no match leaves both the list and the connection point untouched.
        /// </summary>
        public void remove_OnReturnKeyEnd(_DFLPropListEvents_OnReturnKeyEndEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_OnReturnKeyEndDelegate != null) 
                                        && Helper.m_OnReturnKeyEndDelegate.Equals(Delegate))) {
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Each OnUpdateDescription handler costs one Advise on the COM source and one entry in the
        /// shared list.
        /// </summary>
        public void add_OnUpdateDescription(_DFLPropListEvents_OnUpdateDescriptionEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_OnUpdateDescriptionDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose OnUpdateDescription delegate equals the argument.
        /// Later duplicates stay advised.
        /// </summary>
        public void remove_OnUpdateDescription(_DFLPropListEvents_OnUpdateDescriptionEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_OnUpdateDescriptionDelegate != null) 
                                        && Helper.m_OnUpdateDescriptionDelegate.Equals(Delegate))) {
                                // Trace: list [A with an OnUpdateDescription delegate, B with an
                                // OnExecute delegate], removing A's delegate. Index 0 matches,
                                // RemoveAt(0) runs, Unadvise gets A's cookie, and since Count 2 >
                                // 1 the loop breaks with B still advised.
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an OnPropertyChangedEx handler through its own helper and cookie. This field
        /// is separate from the PropertyChanged field, so the two kinds are added and removed
        /// independently.
        /// </summary>
        public void add_OnPropertyChangedEx(_DFLPropListEvents_OnPropertyChangedExEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_OnPropertyChangedExDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Looks only at the OnPropertyChangedEx field, so helpers holding PropertyChanged
        /// delegates are never removed here.
        /// </summary>
        public void remove_OnPropertyChangedEx(_DFLPropListEvents_OnPropertyChangedExEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_OnPropertyChangedExDelegate != null) 
                                        && Helper.m_OnPropertyChangedExDelegate.Equals(Delegate))) {
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an OnActivateProperty handler. After the last removal cleared the connection
        /// point, this call runs Init again before advising.
        /// </summary>
        public void add_OnActivateProperty(_DFLPropListEvents_OnActivatePropertyEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_OnActivatePropertyDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Removes one matching OnActivateProperty helper and unadvises its cookie. A null list
        /// means nothing was ever added or everything was already removed.
        /// </summary>
        public void remove_OnActivateProperty(_DFLPropListEvents_OnActivatePropertyEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_OnActivatePropertyDelegate != null) 
                                        && Helper.m_OnActivatePropertyDelegate.Equals(Delegate))) {
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an OnNotifyMovement handler, storing the cookie from Advise for the later
        /// Unadvise.
        /// </summary>
        public void add_OnNotifyMovement(_DFLPropListEvents_OnNotifyMovementEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_OnNotifyMovementDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// The first matching OnNotifyMovement helper is removed even when others of other kinds
        /// follow it in the list.
        /// </summary>
        public void remove_OnNotifyMovement(_DFLPropListEvents_OnNotifyMovementEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_OnNotifyMovementDelegate != null) 
                                        && Helper.m_OnNotifyMovementDelegate.Equals(Delegate))) {
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an OnMoveTo handler on the shared connection point, looking it up first if
        /// this is the first subscription.
        /// </summary>
        public void add_OnMoveTo(_DFLPropListEvents_OnMoveToEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_OnMoveToDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Only helpers whose OnMoveTo field equals the argument qualify. On a match the loop ends,
        /// so at most one subscription is undone per call.
        /// </summary>
        public void remove_OnMoveTo(_DFLPropListEvents_OnMoveToEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_OnMoveToDelegate != null) 
                                        && Helper.m_OnMoveToDelegate.Equals(Delegate))) {
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an OnExecute handler. Each call adds exactly one list entry whether or not
        /// the delegate is already present.
        /// </summary>
        public void add_OnExecute(_DFLPropListEvents_OnExecuteEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_OnExecuteDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Unadvises the first matching OnExecute helper. When it was the sole helper, the
        /// connection point's COM reference is released as well.
        /// </summary>
        public void remove_OnExecute(_DFLPropListEvents_OnExecuteEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_OnExecuteDelegate != null) 
                                        && Helper.m_OnExecuteDelegate.Equals(Delegate))) {
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a ButtonClickedEx handler. This field is separate from ButtonClicked, so
        /// removing one kind never removes the other.
        /// </summary>
        public void add_ButtonClickedEx(_DFLPropListEvents_ButtonClickedExEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_ButtonClickedExDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Matches only on the ButtonClickedEx field and removes at most one helper per call.
        /// </summary>
        public void remove_ButtonClickedEx(_DFLPropListEvents_ButtonClickedExEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_ButtonClickedExDelegate != null) 
                                        && Helper.m_ButtonClickedExDelegate.Equals(Delegate))) {
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a SpinButtonClicked handler with its own advised helper and cookie.
        /// </summary>
        public void add_SpinButtonClicked(_DFLPropListEvents_SpinButtonClickedEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_SpinButtonClickedDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Removes one SpinButtonClicked subscription. The release of the connection point follows
        /// the same sole-helper rule as the other remove_ methods.
        /// </summary>
        public void remove_SpinButtonClicked(_DFLPropListEvents_SpinButtonClickedEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_SpinButtonClickedDelegate != null) 
                                        && Helper.m_SpinButtonClickedDelegate.Equals(Delegate))) {
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a CategoryButtonClicked handler and adds the helper to the list after a
        /// successful Advise.
        /// </summary>
        public void add_CategoryButtonClicked(_DFLPropListEvents_CategoryButtonClickedEventHandler Delegate) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFLPropListEvents_SinkHelper Helper = new _DFLPropListEvents_SinkHelper();
                int tmp = 0;
                this.m_ConnectionPoint.Advise(Helper, out tmp);
                Helper.m_dwCookie = tmp;
                Helper.m_CategoryButtonClickedDelegate = Delegate;
                this.m_aEventSinkHelpers.Add(Helper);
            }
        }

        /// <summary>
        /// Removes the first helper whose CategoryButtonClicked delegate equals the argument.
        /// Afterwards the list is either shorter by one or null, if it held only that helper.
        /// </summary>
        public void remove_CategoryButtonClicked(_DFLPropListEvents_CategoryButtonClickedEventHandler Delegate) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index = 0;
                    int Count = this.m_aEventSinkHelpers.Count;
                    if ((0 < Count)) {
                        do {
                            _DFLPropListEvents_SinkHelper Helper = ((_DFLPropListEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if (((Helper.m_CategoryButtonClickedDelegate != null) 
                                        && Helper.m_CategoryButtonClickedDelegate.Equals(Delegate))) {
                                this.m_aEventSinkHelpers.RemoveAt(Index);
                                this.m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
                                if ((Count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }

        /// <summary>
        /// Stores the event source as a connection-point container. The cast throws
        /// InvalidCastException if the object does not support that interface. No connection point
        /// is requested until the first add_ call.
        /// </summary>
        public _DFLPropListEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((ComTypes.IConnectionPointContainer)(container));
        }
    }
}
