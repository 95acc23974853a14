/*
 * Declares the managed face of a COM property-list control, plus two enums used with it.
 * FLPropListClass has no managed bodies: every method and event is extern, so the runtime forwards
 * each call to the COM object by its dispatch id and raises events from the _DFLPropListEvents
 * source interface. Callers fill the list with the Add* methods, giving each entry an int Id, and
 * later read or change that entry through Get/Set pairs that take the same Id. Category,
 * current-item and highlight calls act on the list as a whole. PropAlignment is the type of
 * AddProperty's Alignment argument, and PropFormat lists named format codes.
 */
namespace FLPROPLIST_Ellelor {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibType 34 combines FCanCreate (2) and FControl (32). ComImport makes this a declaration
    /// only, and `new` creates the COM object identified by the Guid. ClassInterfaceType.None
    /// exposes only the listed interfaces. The event-source string is a null-separated list, and
    /// the trailing "\0\0" ends it.
    /// </summary>
    [TypeLibType(((short)(34)))]
    [Guid("D53EA3F2-0253-4516-9870-C0BEE4010965")]
    [ComSourceInterfaces("FLPROPLIST_Ellelor._DFLPropListEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class FLPropListClass : _DFLPropList, FLPropList, _DFLPropListEvents_Event {
        
        /// <summary>
        /// Strings go to the control as BSTRs and Value as a VARIANT. A caller that omits the
        /// trailing arguments sends Precision 2, AlignLeft, ButtonNone and IsEnabled true. C#
        /// compiles optional defaults into each call site, so editing them here changes existing
        /// callers only after they are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void AddProperty(int Id, [MarshalAs(UnmanagedType.BStr)] string Category, [MarshalAs(UnmanagedType.BStr)] string Caption, [MarshalAs(UnmanagedType.Struct)] object Value, [MarshalAs(UnmanagedType.BStr)] string Description, short Precision= ((short)(2)), PropAlignment Alignment= PropAlignment.AlignLeft, eButtonType ButtonType= eButtonType.ButtonNone, bool IsEnabled= true);
        
        /// <summary>
        /// Unlike AddProperty, every argument is required here. Default is a short, the same type
        /// GetSelectedIndex and SetSelectedIndex use for a selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void AddPropertyCombobox(int Id, [MarshalAs(UnmanagedType.BStr)] string Category, [MarshalAs(UnmanagedType.BStr)] string Caption, [MarshalAs(UnmanagedType.Struct)] object Value, [MarshalAs(UnmanagedType.BStr)] string Description, short Default, eButtonType ButtonType, bool IsEnabled);
        
        /// <summary>
        /// TriState is passed straight to the control alongside the VARIANT Value, and the control
        /// decides how Value is read with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void AddPropertyCheckbox(int Id, [MarshalAs(UnmanagedType.BStr)] string Category, [MarshalAs(UnmanagedType.BStr)] string Caption, [MarshalAs(UnmanagedType.Struct)] object Value, [MarshalAs(UnmanagedType.BStr)] string Description, bool TriState, eButtonType ButtonType, bool IsEnabled);
        
        /// <summary>
        /// Value travels as a VARIANT, and a .NET DateTime marshals as VT_DATE.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void AddPropertyDateTime(int Id, [MarshalAs(UnmanagedType.BStr)] string Category, [MarshalAs(UnmanagedType.BStr)] string Caption, [MarshalAs(UnmanagedType.Struct)] object Value, [MarshalAs(UnmanagedType.BStr)] string Description, eButtonType ButtonType, bool IsEnabled);
        
        /// <summary>
        /// Items can be addressed two ways: a short Index here and in SetCurrentItem, or the int Id
        /// chosen in the Add* calls and used by GetCurrentItemId and SetCurrentItemId. Passing an
        /// Id where an Index is expected addresses a different item, or none.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern short GetCurrentItem();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void SetCurrentItem([In()] short Index);
        
        /// <summary>
        /// The returned VARIANT is converted to a boxed .NET value, so callers cast it to the type
        /// they supplied when adding the property.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetValue(int Id);
        
        /// <summary>
        /// Value is marshaled as a VARIANT, like the Value argument of the Add* methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void SetValue(int Id, [MarshalAs(UnmanagedType.Struct)] object Value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern short GetSelectedIndex(int Id);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void SetSelectedIndex(int Id, short Index);
        
        /// <summary>
        /// Precision is a short, matching the Precision argument of AddProperty, whose default is
        /// 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern short GetPrecision(int Id);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void SetPrecision(int Id, short Precision);
        
        /// <summary>
        /// Unit and ShortCaption are per-entry strings keyed by Id, read and written in Get/Set
        /// pairs like the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetUnit(int Id);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void SetUnit(int Id, [MarshalAs(UnmanagedType.BStr)] string Unit);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetShortCaption(int Id);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void SetShortCaption(int Id, [MarshalAs(UnmanagedType.BStr)] string ShortCaption);
        
        /// <summary>
        /// Categories are addressed by their name string, the same text passed as Category to the
        /// Add* methods and AddCategory.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void OpenCategory([MarshalAs(UnmanagedType.BStr)] string Category);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void CloseCategory([MarshalAs(UnmanagedType.BStr)] string Category);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void CloseAll();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void Clear();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void OnRemoteReturnKey();
        
        /// <summary>
        /// Enabled and Disabled are the two texts this entry shows for its checkbox states, set per
        /// Id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern void SetCheckTexts(int Id, [MarshalAs(UnmanagedType.BStr)] string Enabled, [MarshalAs(UnmanagedType.BStr)] string Disabled);
        
        /// <summary>
        /// SetListActive, SetListTitle, SetListCount and SetListCurrent each pass one value to the
        /// control, with count and current position as ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void SetListActive(bool Enabled);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern void SetListTitle([MarshalAs(UnmanagedType.BStr)] string Title);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void SetListCount(int Count);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void SetListCurrent(int Current);
        
        /// <summary>
        /// Formats are exchanged as shorts. PropFormat's values fit in a short, so a cast converts
        /// between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern short GetFormat(int Id);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern void SetFormat(int Id, short Format);
        
        /// <summary>
        /// Highlighting is set per Id, while ResetAllHighlighted takes no Id and acts on the whole
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern void SetHighlighted(int Id, bool bHighlight);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void ResetAllHighlighted();
        
        /// <summary>
        /// Ctrl is an int passed through to the control unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern void AddCategory([MarshalAs(UnmanagedType.BStr)] string Category, int Ctrl);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern bool IsCategoryOpen([MarshalAs(UnmanagedType.BStr)] string Category);
        
        /// <summary>
        /// Visibility and enablement are exchanged as ints rather than bools, so callers compare
        /// the returned int instead of testing it as a flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        public virtual extern int GetVisible(int Id);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern void SetVisible(int Id, int Visible);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern int GetEnabled(int Id);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern void SetEnabled(int Id, int Enabled);
        
        /// <summary>
        /// Both arguments are marked In, so the control receives the values and nothing is copied
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern void SetCurrentItemNoFocus([In()] short Index, [In()] bool noFocus);
        
        /// <summary>
        /// The counterpart of SetCurrentItemNoFocus that takes an entry's int Id instead of a short
        /// Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern void SetCurrentItemId([In()] int Id, [In()] bool noFocus);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern int GetCurrentItemId();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// Val1 is only sent. Val2 to Val4 are in/out VARIANTs, so the control can replace what the
        /// caller passed, and the caller reads the new values after the call along with the int
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern int MyExecute([MarshalAs(UnmanagedType.Struct)] object Val1, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Val2, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Val3, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Val4);
        
        /// <summary>
        /// The events of _DFLPropListEvents_Event; the runtime connects them through
        /// _DFLPropListEvents_EventProvider.
        /// </summary>
        public virtual extern event _DFLPropListEvents_PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Each event has its own delegate type, so one handler method must match each event's
        /// signature separately. Subscribing with += attaches the handler through the event
        /// provider named above.
        /// </summary>
        public virtual extern event _DFLPropListEvents_ButtonClickedEventHandler ButtonClicked;
        public virtual extern event _DFLPropListEvents_OnReturnKeyEndEventHandler OnReturnKeyEnd;
        public virtual extern event _DFLPropListEvents_OnUpdateDescriptionEventHandler OnUpdateDescription;
        public virtual extern event _DFLPropListEvents_OnPropertyChangedExEventHandler OnPropertyChangedEx;
        public virtual extern event _DFLPropListEvents_OnActivatePropertyEventHandler OnActivateProperty;
        public virtual extern event _DFLPropListEvents_OnNotifyMovementEventHandler OnNotifyMovement;
        public virtual extern event _DFLPropListEvents_OnMoveToEventHandler OnMoveTo;
        public virtual extern event _DFLPropListEvents_OnExecuteEventHandler OnExecute;
        public virtual extern event _DFLPropListEvents_ButtonClickedExEventHandler ButtonClickedEx;
        public virtual extern event _DFLPropListEvents_SpinButtonClickedEventHandler SpinButtonClicked;
        public virtual extern event _DFLPropListEvents_CategoryButtonClickedEventHandler CategoryButtonClicked;
    }
    
    /// <summary>
    /// The values run 0 to 2 and are sent as AddProperty's Alignment, with AlignLeft as its
    /// default.
    /// </summary>
    public enum PropAlignment {
        
        AlignLeft = 0,
        
        AlignCenter = 1,
        
        AlignRight = 2,
    }
    
    /// <summary>
    /// The nonzero codes are distinct bits, so OR-ing them gives distinct values; for example,
    /// format_warning | format_line is 130. Without a Flags attribute, ToString on a combination
    /// prints the number rather than names.
    /// </summary>
    public enum PropFormat {
        
        format_normal = 0,
        
        format_highlighted = 1,
        
        format_warning = 2,
        
        format_error = 4,
        
        format_line = 128,
    }
}
