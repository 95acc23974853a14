/*
 * Declares the managed side of a property-list COM control: a dispatch interface for commands, a
 * source interface for the events it raises, two value enums, and one delegate per event. Calls on
 * _DFLPropList go through IDispatch by DispId, so each DispId and parameter type must match the
 * control's type library; the C# member order does not matter. Properties are addressed by an int
 * Id passed to an Add* call and given again to the Get/Set members. Events flow the other way
 * through _DFLPropListEvents. Many of them carry ref arguments such as Processed or Value, and
 * whatever the handler assigns to these is sent back to the control.
 */
namespace FLPROPLIST_Ellelor
{ 
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
/// <summary>
/// These numbers are passed as ButtonType in the Add* calls and cross COM as plain integers. Each
/// value must equal the control's own code, so renumbering a member changes what the control
/// receives.
/// </summary>
public enum eButtonType {
    ButtonNone = 0,
    ButtonElipsis = 1,
    ButtonPick = 2,
    ButtonOpen = 3,
    ButtonLink = 4,
    ButtonColor = 5,
    ButtonMail = 6,
    ButtonLongDate = 7,
    ButtonShortDate = 8,
    ButtonTime = 9,
    ButtonMultiText = 10,
    ButtonButton = 11,
    ButtonFunction = 12,
    ButtonSpin = 13,
    ButtonColorCombo = 14,
    ButtonColorPicker = 15,
    /// <summary>
    /// This value is negative and sits outside the 0 to 15 run. Code that treats the type as a
    /// range or as an array index must handle it separately.
    /// </summary>
    ButtonPicture = -1,
}

/// <summary>
/// The values run from 0 to 6. OnNotifyMovement delivers its Movement as a raw short, so comparing
/// it with these members needs a cast such as (eNotifyMovement)Movement.
/// </summary>
public enum eNotifyMovement {
    PropertyFirst = 0,
    PropertyPrevious = 1,
    PropertyNext = 2,
    PropertyLast = 3,
    ItemPrevious = 4,
    ItemSame = 5,
    ItemNext = 6,
}

/// <summary>
/// TypeLibType 4112 is 0x1010, the FHidden and FDispatchable flags. With ComImport and this Guid,
/// the runtime binds the interface to the COM object, and InterfaceIsIDispatch routes every call
/// through IDispatch::Invoke using the DispId attributes.
/// </summary>
[Guid("08608EB3-4511-4BB5-8706-BCE2A6830250")]
[TypeLibType(4112)]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _DFLPropList
{
	/// <summary>
	/// The optional parameters are compile-time defaults, so a call naming only the first five
	/// arguments sends Precision 2, AlignLeft, ButtonNone and IsEnabled true. Value travels as a
	/// VARIANT, so its runtime type decides which VARIANT kind the control receives.
	/// </summary>
	[DispId(6)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void AddProperty(int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In, MarshalAs(UnmanagedType.Struct)] object Value, [In, MarshalAs(UnmanagedType.BStr)] string Description, short Precision = 2, PropAlignment Alignment = PropAlignment.AlignLeft, eButtonType ButtonType = eButtonType.ButtonNone, bool IsEnabled = true);
    
	/// <summary>
	/// Default is a short, which limits it to -32768..32767. IsEnabled is sent as a VARIANT_BOOL,
	/// where true is -1, and unlike in AddProperty every argument must be supplied.
	/// </summary>
	[DispId(7)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void AddPropertyCombobox([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In, MarshalAs(UnmanagedType.Struct)] object Value, [In, MarshalAs(UnmanagedType.BStr)] string Description, [In, MarshalAs(UnmanagedType.I2)] short Default, [In] eButtonType ButtonType, [In, MarshalAs(UnmanagedType.VariantBool)] bool IsEnabled);
    
	/// <summary>
	/// TriState is a VARIANT_BOOL flag. None of these parameters has a default, so every call must
	/// give all eight arguments.
	/// </summary>
	[DispId(8)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void AddPropertyCheckbox([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In, MarshalAs(UnmanagedType.Struct)] object Value, [In, MarshalAs(UnmanagedType.BStr)] string Description, [In, MarshalAs(UnmanagedType.VariantBool)] bool TriState, [In] eButtonType ButtonType, [In, MarshalAs(UnmanagedType.VariantBool)] bool IsEnabled);
    
	/// <summary>
	/// This call takes no Precision or Default argument. The date or time arrives in Value as a
	/// VARIANT, so the kind of object passed decides its type; a DateTime, for example, is
	/// marshaled as a VARIANT date.
	/// </summary>
	[DispId(9)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void AddPropertyDateTime([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In, MarshalAs(UnmanagedType.Struct)] object Value, [In, MarshalAs(UnmanagedType.BStr)] string Description, [In] eButtonType ButtonType, [In, MarshalAs(UnmanagedType.VariantBool)] bool IsEnabled);
    
	/// <summary>
	/// Returns a short index, which is separate from the int Id that GetCurrentItemId returns.
	/// </summary>
	[DispId(10)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	short GetCurrentItem();
    
	/// <summary>
	/// Index is a short, so positions above 32767 cannot be reached through this call.
	/// </summary>
	[DispId(11)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetCurrentItem([In, MarshalAs(UnmanagedType.I2)] short Index);
    
	/// <summary>
	/// The VARIANT result becomes an object that callers must cast or type-test; an empty VARIANT
	/// comes back as null.
	/// </summary>
	[DispId(12)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	[return: MarshalAs(UnmanagedType.Struct)]
	object GetValue([In] int Id);
    
	/// <summary>
	/// This is the counterpart of GetValue for the same Id, and the managed type of Value sets the
	/// VARIANT kind that is sent.
	/// </summary>
	[DispId(13)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetValue([In] int Id, [In, MarshalAs(UnmanagedType.Struct)] object Value);
    
	[DispId(14)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	short GetSelectedIndex([In] int Id);
    
	[DispId(15)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetSelectedIndex([In] int Id, [In, MarshalAs(UnmanagedType.I2)] short Index);
    
	/// <summary>
	/// This is the same short Precision that AddProperty sets, where it defaults to 2.
	/// </summary>
	[DispId(16)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	short GetPrecision([In] int Id);
    
	[DispId(17)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetPrecision([In] int Id, [In, MarshalAs(UnmanagedType.I2)] short Precision);
    
	[DispId(18)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetUnit([In] int Id);
    
	[DispId(19)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetUnit([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Unit);
    
	[DispId(20)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetShortCaption([In] int Id);
    
	[DispId(21)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetShortCaption([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string ShortCaption);
    
	[DispId(22)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void OpenCategory([In, MarshalAs(UnmanagedType.BStr)] string Category);
    
	[DispId(23)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void CloseCategory([In, MarshalAs(UnmanagedType.BStr)] string Category);
    
	[DispId(24)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void CloseAll();
    
	[DispId(25)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void Clear();
    
	[DispId(26)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void OnRemoteReturnKey();
    
	[DispId(27)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetCheckTexts([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Enabled, [In, MarshalAs(UnmanagedType.BStr)] string Disabled);
    
	[DispId(28)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetListActive([In, MarshalAs(UnmanagedType.VariantBool)] bool Enabled);
    
	[DispId(29)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetListTitle([In, MarshalAs(UnmanagedType.BStr)] string Title);
    
	/// <summary>
	/// The count here is an int, wider than the short indices taken by SetCurrentItem and
	/// SetCurrentItemNoFocus.
	/// </summary>
	[DispId(30)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetListCount([In] int Count);
    
	[DispId(31)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetListCurrent([In] int Current);
    
	[DispId(32)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	short GetFormat([In] int Id);
    
	[DispId(33)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetFormat([In] int Id, [In, MarshalAs(UnmanagedType.I2)] short Format);
    
	[DispId(34)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetHighlighted([In] int Id, [In, MarshalAs(UnmanagedType.VariantBool)] bool bHighlight);
    
	[DispId(35)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void ResetAllHighlighted();
    
	[DispId(36)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void AddCategory([In, MarshalAs(UnmanagedType.BStr)] string Category, [In] int Ctrl);
    
	/// <summary>
	/// The VARIANT_BOOL return is marshaled to bool. The category string is matched in the same way
	/// it is given to OpenCategory and CloseCategory.
	/// </summary>
	[DispId(37)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool IsCategoryOpen([In, MarshalAs(UnmanagedType.BStr)] string Category);
    
	/// <summary>
	/// Visibility is exchanged as an int rather than a bool, and SetVisible takes the same int
	/// form.
	/// </summary>
	[DispId(38)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	int GetVisible([In] int Id);
    
	[DispId(39)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetVisible([In] int Id, [In] int Visible);
    
	/// <summary>
	/// Enabled is also an int here and in SetEnabled, while AddProperty and the other Add* calls
	/// take IsEnabled as a bool.
	/// </summary>
	[DispId(40)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	int GetEnabled([In] int Id);
    
	[DispId(41)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetEnabled([In] int Id, [In] int Enabled);
    
	/// <summary>
	/// This is SetCurrentItem with an extra noFocus flag; SetCurrentItemId picks the row by int Id
	/// instead of by short index.
	/// </summary>
	[DispId(42)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetCurrentItemNoFocus([In, MarshalAs(UnmanagedType.I2)] short Index, [In] bool noFocus);
    
	[DispId(43)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SetCurrentItemId([In] int Id, [In] bool noFocus);
    
	[DispId(44)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	int GetCurrentItemId();
    
	[DispId(45)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void Refresh();
    
	/// <summary>
	/// Val1 is input only, while Val2 to Val4 are ref VARIANTs, so any values the control writes
	/// into them replace the caller's objects after the call. The method also returns an int.
	/// </summary>
	[DispId(46)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	int MyExecute([In, MarshalAs(UnmanagedType.Struct)] object Val1, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Val2, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Val3, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Val4);
}


/// <summary>
/// This is the source interface for the control's events. TypeLibType 4096 is FDispatchable alone,
/// and DispIds 1 to 12 must match the numbers the control fires.
/// </summary>
[Guid("412C229F-1BC3-45A8-970D-A6261B6A478A")]
[TypeLibType(4096)]
[ComImport()]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _DFLPropListEvents
{
	/// <summary>
	/// Reports a change by property name only. OnPropertyChangedEx carries the same kind of change
	/// along with Id, Category and a Processed flag.
	/// </summary>
	[DispId(1)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void PropertyChanged([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.Struct)] object NewValue);
    
	/// <summary>
	/// Value is a ref VARIANT, so a handler can assign a new object to it and that object is
	/// returned to the control. ButtonType arrives as a short, not as eButtonType.
	/// </summary>
	[DispId(2)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void ButtonClicked([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.I2)] short ButtonType, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value);
    
	/// <summary>
	/// Both flags are VARIANT_BOOLs passed by reference, so the handler's settings for Repeat and
	/// Processed flow back to the control.
	/// </summary>
	[DispId(3)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void OnReturnKeyEnd([In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Repeat, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);
    
	[DispId(4)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void OnUpdateDescription([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.BStr)] string Description);
    
	/// <summary>
	/// Setting Processed in the handler writes the flag back to the control through the
	/// by-reference VARIANT_BOOL. Value is input only here.
	/// </summary>
	[DispId(5)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void OnPropertyChangedEx([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.Struct)] object Value, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);
    
	[DispId(6)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void OnActivateProperty([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.BStr)] string Description);
    
	[DispId(7)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void OnNotifyMovement([In, MarshalAs(UnmanagedType.I2)] short Movement, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);
    
	/// <summary>
	/// Idx is an int position, wider than the short index taken by SetCurrentItem.
	/// </summary>
	[DispId(8)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void OnMoveTo([In] int Idx, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);
    
	/// <summary>
	/// Here the four values are input only, unlike the ref Val2 to Val4 of MyExecute. Reassigning
	/// them in a handler is not sent back; only Processed returns to the control.
	/// </summary>
	[DispId(9)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void OnExecute([In, MarshalAs(UnmanagedType.Struct)] object Val1, [In, MarshalAs(UnmanagedType.Struct)] object Val2, [In, MarshalAs(UnmanagedType.Struct)] object Val3, [In, MarshalAs(UnmanagedType.Struct)] object Val4, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);
    
	/// <summary>
	/// Combines the ref Value of ButtonClicked with Id and Category, and adds a ref Processed flag.
	/// </summary>
	[DispId(10)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void ButtonClickedEx([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.I2)] short ButtonType, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);
    
	/// <summary>
	/// lSpin is an int passed in alongside the short ButtonType. As in ButtonClicked, Value is ref
	/// so a replacement object returns to the control, but unlike ButtonClickedEx there is no
	/// Processed flag.
	/// </summary>
	[DispId(11)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void SpinButtonClicked([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.I2)] short ButtonType, [In] int lSpin, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value);
    
	/// <summary>
	/// Button is an int here, whereas the other button events pass a short ButtonType.
	/// </summary>
	[DispId(12)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	void CategoryButtonClicked([In, MarshalAs(UnmanagedType.BStr)] string Category, [In] int Button, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);
}

/// <summary>
/// Each delegate copies its event method's parameter list and marshaling attributes exactly, so a
/// handler of this type matches that method one to one. ComVisible(false) keeps the delegates out
/// of any exported type library.
/// </summary>
[ComVisible(false)]
public delegate void _DFLPropListEvents_ButtonClickedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.I2)] short ButtonType, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value);

[ComVisible(false)]
public delegate void _DFLPropListEvents_ButtonClickedExEventHandler([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.I2)] short ButtonType, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);

[ComVisible(false)]
public delegate void _DFLPropListEvents_CategoryButtonClickedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Category, [In] int Button, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);

[ComVisible(false)]
public delegate void _DFLPropListEvents_OnActivatePropertyEventHandler([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.BStr)] string Description);

[ComVisible(false)]
public delegate void _DFLPropListEvents_OnExecuteEventHandler([In, MarshalAs(UnmanagedType.Struct)] object Val1, [In, MarshalAs(UnmanagedType.Struct)] object Val2, [In, MarshalAs(UnmanagedType.Struct)] object Val3, [In, MarshalAs(UnmanagedType.Struct)] object Val4, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);

[ComVisible(false)]
public delegate void _DFLPropListEvents_OnMoveToEventHandler([In] int Idx, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);

[ComVisible(false)]
public delegate void _DFLPropListEvents_OnNotifyMovementEventHandler([In, MarshalAs(UnmanagedType.I2)] short Movement, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);

[ComVisible(false)]
public delegate void _DFLPropListEvents_OnPropertyChangedExEventHandler([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.Struct)] object Value, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);

/// <summary>
/// Repeat and Processed are ref parameters, so a handler must assign them for the control to see a
/// change; leaving them alone returns the values the control passed in.
/// </summary>
[ComVisible(false)]
public delegate void _DFLPropListEvents_OnReturnKeyEndEventHandler([In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Repeat, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool Processed);

[ComVisible(false)]
public delegate void _DFLPropListEvents_OnUpdateDescriptionEventHandler([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.BStr)] string Description);

[ComVisible(false)]
public delegate void _DFLPropListEvents_PropertyChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.Struct)] object NewValue);

/// <summary>
/// Carries the same parameters as SpinButtonClicked, including the ref Value that a handler may
/// replace.
/// </summary>
[ComVisible(false)]
public delegate void _DFLPropListEvents_SpinButtonClickedEventHandler([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.I2)] short ButtonType, [In] int lSpin, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value);
}
