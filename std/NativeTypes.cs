// Native types of the CAD library, MFC, Win32, the STL and the application that the managed half only passes by pointer.
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

/// <summary>
/// Each struct here stands for a native class but has no fields, so C# gives it a size of 1 byte
/// whatever the native size is. Use these types only behind pointers. Using sizeof, pointer
/// arithmetic, array indexing or a by-value copy on one would step over or copy 1 byte, not a whole
/// native object. A type added here takes the same three attributes as the rest.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct AFX_MSGMAP { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct BaseObjectHandle { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct BaseObjectHandleAlt { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct BaseObjectHandleTwo { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct BlockRecordHandle { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct C2DPoint { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct C2DSurface { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CAcLayer { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CAcOut { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CAcTextstyle { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CAktFolie { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CAktFont { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CAktLinientyp { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CAktLinientypen { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CArchive { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CButton { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CCriticalSection { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CDC { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CDataExchange { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CDialog { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CDlgRuwaAcIn { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CDlgSearchBMP { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CDllIsolationWrapperBase { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CFont { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CHeaderCtrl { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CListBox { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CListCtrl { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CObject { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CObvozoOutput { }
/// <summary>
/// TFileList is nested so that its metadata name follows the native nesting inside COldNewFilePath.
/// Moving it out of the outer struct changes that name, and with it the type's identity.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct COldNewFilePath { [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct TFileList { } }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CPoint { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CRect { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CRuntimeClass { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CScrollBar { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CSize { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CStringArray { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CStringBool { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CSyncObject { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CWnd { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CXComboList { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CXEdit { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CXHeaderCtrl { }
/// <summary>
/// Black is 0 and White is 1 only because of the declaration order. Reordering or inserting members
/// changes these numeric values.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CXListBox { internal enum Color { Black, White } }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct CXListCtrl { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct DumperPointer { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ElementSlotA { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ElementSlotB { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ElementSlotC { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ElementSlotD { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ElementSlotE { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ElementSlotF { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ElementSlotG { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ElementSlotH { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct EntityPointer { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct EntityPointerAlt { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct EntryVector { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ExHostAppServices { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ExSystemServices { }
/// <summary>
/// In Win32 a pointer to one of these structs is itself the handle value. It is compared, stored or
/// passed on, but never dereferenced.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct HDC__ { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct HINSTANCE__ { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct HWND__ { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct LayerComparer { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct LayerPointer { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct LayerSlot { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct LayerValue { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct LinetypePointer { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ListAllocator { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ObjectHandle { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ObjectIteratorHandle { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ObjectPointer { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ObjectPointerHolder { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ObvozoElement { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdAuditInfo { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdBaseFileBuf { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdBaseObjectPtr { }
/// <summary>
/// This enum has no named members, so every value reaches it by a cast from an integer. No value is
/// ever rejected as out of range on the managed side.
/// </summary>
internal enum OdCodePageId { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbAuditInfo { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbBlockTableRecord { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbDatabase { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbEntity { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbEntity_Dumper { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbHostAppProgressMeter { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbLayerTableRecord { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbLinetypeTableRecord { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbMTextFragment { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbObject { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbObjectId { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbObjectIterator { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbSymbolTableIterator { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbViewport { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbViewportTable { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdDbViewportTableRecord { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdError { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdError_FileException { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdGeExtents3d { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdRdFileBuf { }
/// <summary>
/// A raw pointer to a reference-counted object takes no reference of its own. The native side has
/// to keep the object alive for as long as managed code holds the pointer.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdRefCounter { }
/// <summary>
/// eInvalidInput is the first member and so has the value 0. Adding a member ahead of it shifts
/// that value.
/// </summary>
internal enum OdResult { eInvalidInput }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdRxClass { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdRxObject { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdRxObjectPtr { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdRxSystemServices { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdStreamBuf { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct OdWrFileBuf { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct PointerVector { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct RefCountedObject { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct RxObjectHandle { }
/// <summary>
/// The const_iterator and iterator types are distinct, so a pointer to one cannot be passed where
/// the other is expected.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct SequenceB { [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct const_iterator { } [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct iterator { } }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct StateSlot { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct StreamHandle { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct SymbolIteratorHandle { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct TWinFontName { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct TextStringValue { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ViewportPointer { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ViewportRecordPointer { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ViewportTablePointer { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct WinFontNameArray { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct XLISTCTRLDATA { }
/// <summary>
/// A Win32 critical section must not be copied or moved once it is initialized. Always hold it by a
/// pointer to the original object.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct _RTL_CRITICAL_SECTION { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct _tagPreviewInfo { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct tagCOMPAREITEMSTRUCT { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct tagCREATESTRUCTA { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct tagDRAWITEMSTRUCT { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct tagDRAWTEXTPARAMS { }
/// <summary>
/// The A suffix marks the ANSI variant, so the face name is single-byte text in the active code
/// page, not UTF-16.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct tagLOGFONTA { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct tagMEASUREITEMSTRUCT { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct tagNMHDR { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct tagRECT { }
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct tagTransRules { }

namespace std
{
	/// <summary>
	/// These structs sit in namespace std so that their managed names match the native
	/// standard-library names. Moving one out of this namespace changes its name and its identity.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct FileListVector { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct FragmentVector { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct IteratorRange { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct LayerVector { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct ListStorage { [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct _Node { } }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct PointVector { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct PreviewVector { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct SequenceA { [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct const_iterator { } [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct iterator { } }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct TextStyleVector { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct TreeAllocator { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct TreeStorage { [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct _Node { } }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct _Nonscalar_ptr_iterator_tag { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct _Range_checked_iterator_tag { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct cz { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct er { [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct _Node { } }
	/// <summary>
	/// In the STL, forward_iterator_tag and random_access_iterator_tag are empty as well. They
	/// carry no data and serve only to select overloads.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct forward_iterator_tag { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct random_access_iterator_tag { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct rv { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct rx { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct sa { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct sd { }
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct sg { }
}

namespace ATL
{
	/// <summary>
	/// The ATL namespace keeps the managed name equal to the native one, just as the std namespace
	/// does above.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB] internal struct LayerRecord { }
}

namespace OdDb
{
	/// <summary>
	/// FilerSeekType has no named members either, so every value is cast in from an integer and
	/// none is checked here.
	/// </summary>
	internal enum FilerSeekType { }
}
