/*
 * Declares native entry points for layer names, text assignment, window messages and dialog
 * support, and adds helpers that work on native memory through fixed byte offsets rather than
 * typed fields. The preview helpers treat a container as three words at offsets 4, 8 and 12, the
 * first two being the start and end of 12-byte records, and counting, destroying, freeing and
 * copying all rely on that layout. Tree, list and iterator helpers hand back field addresses for
 * in-place use. The DXF helpers share the ein value and report 1 or 0, and the dialog helpers bind
 * and read controls through MFC exchange calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using std;

internal partial class Module1
{
	/// <summary>
	/// IsLayerNameLess compares text against the name pointer this returns.
	/// </summary>
	[DllImport("TD_Db.dll", EntryPoint = "GetLayerRecordName", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe sbyte* GetLayerRecordName(LayerRecord* p0);

	/// <summary>
	/// Four overloads share the AssignString entry point and differ only in the second argument's
	/// type; with ThisCall the first pointer is passed as the object the native method acts on.
	/// </summary>
	[DllImport("mfc90.dll", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe TextString* AssignString(TextString* p0, TextString* p1);

	[DllImport("mfc90.dll", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe TextString* AssignString(TextString* p0, char* p1);

	/// <summary>
	/// Every deallocation path here and in ByteBuffer ends in this call, with a raw block address
	/// read from native memory.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void delete(void* p0);

	/// <summary>
	/// AreConstIteratorsEqual calls this when two iterators fail its container check.
	/// </summary>
	[DllImport("msvcr90.dll", EntryPoint = "_invalid_parameter_noinfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _invalid_parameter_noinfo();

	[DllImport("user32.dll", EntryPoint = "SendMessageA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

	[DllImport("mfc90.dll", EntryPoint = "GetDialogRuntimeClass", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe CRuntimeClass* GetDialogRuntimeClass();

	[DllImport("mfc90.dll", EntryPoint = "BaseOnInitDialog", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int BaseOnInitDialog(CDialog* p0);

	[DllImport("mfc90.dll", EntryPoint = "DialogBaseBegin", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void DialogBaseBegin(CDialog* p0);

	[DllImport("mfc90.dll", EntryPoint = "DialogBaseEnd", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void DialogBaseEnd(CDialog* p0);

	[DllImport("mfc90.dll", EntryPoint = "DDX_Control", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void DDX_Control(CDataExchange* p0, int p1, CWnd* p2);

	[DllImport("mfc90.dll", EntryPoint = "CompareTextString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int CompareTextString(TextString* p0, sbyte* p1);

	[DllImport("mfc90.dll", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe TextString* AssignString(TextString* p0, sbyte* p1);

	[DllImport("mfc90.dll", EntryPoint = "GetDialogItem", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe CWnd* GetDialogItem(CWnd* p0, int p1);

	[DllImport("mfc90.dll", EntryPoint = "CenterWindow", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void CenterWindow(CWnd* p0, CWnd* p1);

	[DllImport("mfc90.dll", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe TextString* AssignString(TextString* p0, sbyte p1);

	[DllImport("mfc90.dll", EntryPoint = "DDX_Text", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void DDX_Text(CDataExchange* p0, int p1, double* p2);

	/// <summary>
	/// Acts as a strict less-than: the text at the start of _Left is compared with the name read
	/// from _Right's record, and only a negative result counts, so equal text gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLayerNameLess(LayerComparer* d, CAcLayer* _Left, CAcLayer* _Right)
	{
		sbyte* f = GetLayerRecordName((LayerRecord*)(void*)_Right);
		return CompareTextString((TextString*)(void*)_Left, f) < 0;
	}

	internal static unsafe uint GetPreviewCount(PreviewVector* d)
	{
		// A null start word means no storage yet, so 0 is returned without subtracting the end
		// word at offset 8.
		int* i = &*(int*)((byte*)d + 4L);
		if (*i == 0)
		{
			return 0u;
		}
		// Records are 12 bytes, so a 36-byte span between start and end gives a count of 3.
		return unchecked((uint)(*(int*)((byte*)d + 8L) - *i) / 12u);
	}

	internal static unsafe void DestroyPreviewRange(PreviewVector* d, _tagPreviewInfo* _First, _tagPreviewInfo* _Last)
	{
		// Walks 12-byte records from _First up to but not including _Last, handing each to heh;
		// equal pointers touch nothing, and _Last must be reachable in 12-byte steps for the loop
		// to stop.
		_tagPreviewInfo* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				heh((PreviewAllocator*)d, ptr);
				ptr = (_tagPreviewInfo*)((byte*)ptr + 12);
			}
			while (ptr != _Last);
		}
	}

	internal static unsafe void FreePreviewVector(PreviewVector* d)
	{
		// Same walk as DestroyPreviewRange over the stored start and end, followed by releasing
		// the whole block through delete.
		uint num = (uint)(*(int*)((byte*)d + 4L));
		if (num != 0)
		{
			_tagPreviewInfo* ptr = (_tagPreviewInfo*)num;
			int num2 = *(int*)((byte*)d + 8L);
			_tagPreviewInfo* ptr2 = ptr;
			if (ptr != (_tagPreviewInfo*)num2)
			{
				do
				{
					heh((PreviewAllocator*)d, ptr2);
					ptr2 = (_tagPreviewInfo*)((byte*)ptr2 + 12);
				}
				while (ptr2 != (_tagPreviewInfo*)num2);
			}
			// Afterwards the start, end and third word are cleared, so the count reads 0 and a
			// second call skips both the walk and delete.
			delete((void*)(*(int*)((byte*)d + 4L)));
		}
		*(int*)((byte*)d + 4L) = 0;
		*(int*)((byte*)d + 8L) = 0;
		*(int*)((byte*)d + 12L) = 0;
	}

	internal static unsafe void DeallocatePreviewBlock(PreviewAllocator* d, _tagPreviewInfo* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreConstIteratorsEqual(SequenceA.const_iterator* d, SequenceA.const_iterator* _Right)
	{
		// The first word of each iterator identifies its container; a zero or mismatched word is
		// reported through _invalid_parameter_noinfo, and then the node words at offset 4 are
		// compared.
		uint num = (uint)(*(int*)d);
		if (num == 0 || num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)d + 4L) == *(int*)((byte*)_Right + 4L);
	}

	/// <summary>
	/// Returns the node address held in the iterator's second word, the same word
	/// AreConstIteratorsEqual compares.
	/// </summary>
	internal static unsafe TreeStorage._Node* GetIteratorNode(SequenceA.const_iterator* d)
	{
		return (TreeStorage._Node*)(*(int*)((byte*)d + 4L));
	}

	/// <summary>
	/// List node layout: a pointer-sized link slot at byte 4 and the stored value from byte 16.
	/// </summary>
	internal static unsafe sbyte* GetListNodeValue(ListStorage._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 16);
	}

	internal static unsafe ListStorage._Node** GetListNodeLinkSlot(ListStorage._Node* _Pnode)
	{
		return (ListStorage._Node**)((byte*)_Pnode + 4);
	}

	internal static unsafe void DeallocateListNode(ListAllocator* d, ListStorage._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Tree node accessors: three pointer slots at the node's start plus flag bytes at 20 and 21;
	/// each returns an address so callers can read or write the field in place.
	/// </summary>
	internal static unsafe sbyte* GetTreeNodeColorFlag(TreeStorage._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 21;
	}

	internal static unsafe TreeStorage._Node** GetTreeNodeParentSlot(TreeStorage._Node* _Pnode)
	{
		return (TreeStorage._Node**)_Pnode;
	}

	internal static unsafe TreeStorage._Node** GetTreeNodeLeftSlot(TreeStorage._Node* _Pnode)
	{
		return (TreeStorage._Node**)_Pnode + 1;
	}

	internal static unsafe TreeStorage._Node** GetTreeNodeRightSlot(TreeStorage._Node* _Pnode)
	{
		return (TreeStorage._Node**)_Pnode + 2;
	}

	/// <summary>
	/// Reinterprets the address only; nothing is copied, and AsLayerPointer does the same.
	/// </summary>
	internal static unsafe TextString* AsTextStringPointer(TextStringValue* _Val)
	{
		return (TextString*)(void*)_Val;
	}

	internal static unsafe void DeallocateTreeNode(TreeAllocator* d, TreeStorage._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static unsafe CAcLayer* AsLayerPointer(LayerValue* _Val)
	{
		return (CAcLayer*)(void*)_Val;
	}

	/// <summary>
	/// Steps by calling hdy on the same storage viewed as a const iterator and returns the pointer
	/// passed in so calls can chain; the two following helpers do the same with hdx and hdz.
	/// </summary>
	internal static unsafe SequenceA.iterator* AdvanceSequenceIterator(SequenceA.iterator* d)
	{
		hdy((SequenceA.const_iterator*)d);
		return d;
	}

	internal static unsafe SequenceA.iterator* RetreatSequenceIterator(SequenceA.iterator* d)
	{
		hdx((SequenceA.const_iterator*)d);
		return d;
	}

	internal static unsafe SequenceB.iterator* AdvanceOtherSequenceIterator(SequenceB.iterator* d)
	{
		hdz((SequenceB.const_iterator*)d);
		return d;
	}

	internal static unsafe sbyte* GetTreeNodeFlagByte(TreeStorage._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 20;
	}

	/// <summary>
	/// Each 12-byte record holds three 4-byte text values at offsets 0, 4 and 8, each assigned
	/// through AssignString rather than copied as bytes. Going front to back suits moves toward
	/// lower addresses in one buffer, because every source record is read before a write can reach
	/// it; two records advance _Dest by 24 bytes, and that end pointer is returned.
	/// </summary>
	internal static unsafe _tagPreviewInfo* CopyPreviewRangeForward(_tagPreviewInfo* _First, _tagPreviewInfo* _Last, _tagPreviewInfo* _Dest, forward_iterator_tag __unnamed003, _Nonscalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
	{
		if (_First != _Last)
		{
			do
			{
				AssignString((TextString*)(void*)_Dest, (TextString*)(void*)_First);
				AssignString((TextString*)((byte*)_Dest + 4), (TextString*)((byte*)_First + 4));
				AssignString((TextString*)((byte*)_Dest + 8), (TextString*)((byte*)_First + 8));
				_Dest = (_tagPreviewInfo*)((byte*)_Dest + 12);
				_First = (_tagPreviewInfo*)((byte*)_First + 12);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	/// <summary>
	/// Both pointers step back 12 bytes before each record is assigned, so overlapping moves toward
	/// higher addresses read every source record before overwriting it; the returned pointer is the
	/// start of the written block.
	/// </summary>
	internal static unsafe _tagPreviewInfo* CopyPreviewRangeBackward(_tagPreviewInfo* _First, _tagPreviewInfo* _Last, _tagPreviewInfo* _Dest, forward_iterator_tag __unnamed003, _Nonscalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
	{
		if (_First != _Last)
		{
			do
			{
				_Last = (_tagPreviewInfo*)((byte*)_Last - 12);
				_Dest = (_tagPreviewInfo*)((byte*)_Dest - 12);
				AssignString((TextString*)(void*)_Dest, (TextString*)(void*)_Last);
				AssignString((TextString*)((byte*)_Dest + 4), (TextString*)((byte*)_Last + 4));
				AssignString((TextString*)((byte*)_Dest + 8), (TextString*)((byte*)_Last + 8));
			}
			while (_Last != _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Each of these three helpers hands one function address to _atexit_m so the runtime calls it
	/// at exit.
	/// </summary>
	internal static unsafe void RegisterExitHandlerA()
	{
		_atexit_m(&heo);
	}

	internal static unsafe void RegisterExitHandlerB()
	{
		_atexit_m(&heq);
	}

	internal static unsafe void RegisterExitHandlerC()
	{
		_atexit_m(&hes);
	}

	/// <summary>
	/// Keeps the first two doubles and drops the third at offset 16, so (1, 2, 3) becomes (1, 2);
	/// the output pointer is returned for chaining.
	/// </summary>
	internal static unsafe OdGePoint2d* ConvertPoint3dToPoint2d(OdGePoint3d* d, OdGePoint2d* f)
	{
		*(double*)f = *(double*)d;
		*(double*)((byte*)f + 8) = *(double*)((byte*)d + 8);
		return f;
	}

	/// <summary>
	/// Grows a box kept as four doubles: low and high first coordinate at 16 and 24, low and high
	/// second coordinate at 32 and 40. Each bound is tested on its own, so [0,10]×[0,5] given (12,
	/// −1) becomes [0,12]×[−1,5], and a box seeded with lows above highs takes its first point as
	/// every bound.
	/// </summary>
	internal static unsafe void ExpandExtents(CAcOut* d, double dX, double dY)
	{
		if (dX < *(double*)((byte*)d + 16))
		{
			*(double*)((byte*)d + 16) = dX;
		}
		if (dX > *(double*)((byte*)d + 24))
		{
			*(double*)((byte*)d + 24) = dX;
		}
		if (dY < *(double*)((byte*)d + 32))
		{
			*(double*)((byte*)d + 32) = dY;
		}
		if (dY > *(double*)((byte*)d + 40))
		{
			*(double*)((byte*)d + 40) = dY;
		}
	}

	/// <summary>
	/// Returns 1 only when ein is set and hfk reports success; with ein null, hfk is not called and
	/// 0 is returned.
	/// </summary>
	internal static unsafe int DxfEnde()
	{
		if (ein != null && hfk(ein))
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Same 1/0 convention as DxfEnde; the four int arguments are narrowed to short, so in an
	/// unchecked context 40000 arrives as −25536.
	/// </summary>
	internal static unsafe int DxfPutDimStyle(sbyte* pStrName, sbyte* pStrBlockName1, sbyte* pStrBlockName2, int nTxtColor, sbyte* pStrTxtStyle, double dTxtHeight, double dDimasz, double dDimtvp, double dDimgap, int nDimclrd, int nDimclre, double dDimdle, double dDimexe, double dDimexo, int nDimdec)
	{
		if (ein != null && hfo(ein, pStrName, pStrBlockName1, pStrBlockName2, (short)nTxtColor, pStrTxtStyle, dTxtHeight, dDimasz, dDimtvp, dDimgap, (short)nDimclrd, (short)nDimclre, dDimdle, dDimexe, dDimexo, (short)nDimdec))
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Both dialog types here report whatever GetDialogRuntimeClass returns.
	/// </summary>
	internal static unsafe CRuntimeClass* GetAcInRuntimeClass()
	{
		return GetDialogRuntimeClass();
	}

	/// <summary>
	/// Binds item 1312 to the window object at byte 116 and item 1314 to the one at byte 552, then
	/// exchanges item 1314's text with the double at byte 544 in the direction the exchange object
	/// sets.
	/// </summary>
	internal static unsafe void ExchangeRuwaDialogData(CDlgRuwaAcIn* d, CDataExchange* pDX)
	{
		DDX_Control(pDX, 1312, (CWnd*)((byte*)d + 116));
		DDX_Control(pDX, 1314, (CWnd*)((byte*)d + 552));
		DDX_Text(pDX, 1314, (double*)((byte*)d + 544));
	}

	/// <summary>
	/// Ignores the dialog instance; the map comes from hgh.
	/// </summary>
	internal static unsafe AFX_MSGMAP* GetRuwaMessageMap(CDlgRuwaAcIn* d)
	{
		return hgh();
	}

	/// <summary>
	/// Only sets the result to 0; the notification header is not read.
	/// </summary>
	internal static unsafe void HandleRuwaNotify(CDlgRuwaAcIn* d, tagNMHDR* pNMHDR, int* pResult)
	{
		*pResult = 0;
	}

	/// <summary>
	/// Records are 8 bytes: a text value at offset 0 and a flag byte at 4. The return value is
	/// _Dest minus the span rounded down to whole records, and num is the fixed
	/// source-to-destination distance; with _First 0x100, _Last 0x118 and _Dest 0x200, num is 0xE8,
	/// records from 0x110 down to 0x100 are copied, and 0x1E8 is returned, while an empty range
	/// returns _Dest.
	/// </summary>
	internal static unsafe CStringBool* CopyStringBoolBackward(CStringBool* _First, CStringBool* _Last, CStringBool* _Dest)
	{
		CStringBool* ptr = (CStringBool*)((byte*)_Dest - ((ulong)((long)_Last - (long)_First) >> 3 << 3));
		CStringBool* ptr2 = _Last;
		if (_First != _Last)
		{
			int num = (int)((byte*)_Dest - (byte*)_Last);
			do
			{
				ptr2 = (CStringBool*)((byte*)ptr2 - 8);
				AssignString((TextString*)((byte*)ptr2 + num), (TextString*)(void*)ptr2);
				*(byte*)(num + (byte*)ptr2 + 4L) = *((byte*)ptr2 + 4L);
			}
			while (ptr2 != _First);
		}
		return ptr;
	}

	internal static unsafe CRuntimeClass* GetSearchBmpRuntimeClass()
	{
		return GetDialogRuntimeClass();
	}

	/// <summary>
	/// Binds item 1331 to the window object at byte 116, the offset ExchangeRuwaDialogData also
	/// uses.
	/// </summary>
	internal static unsafe void ExchangeSearchBmpDialogData(CDlgSearchBMP* d, CDataExchange* pDX)
	{
		DDX_Control(pDX, 1331, (CWnd*)((byte*)d + 116));
	}

	internal static unsafe AFX_MSGMAP* GetSearchBmpMessageMap(CDlgSearchBMP* d)
	{
		return hhc();
	}

	/// <summary>
	/// Sends message 240 to the window handle at byte 32 of item 1331's object, storing 1 at byte
	/// 200 for a reply of 1 and 0 otherwise; if the item is missing, byte 200 keeps its old value.
	/// </summary>
	internal static unsafe void UpdateSearchBmpCheckState(CDlgSearchBMP* d)
	{
		CButton* ptr = (CButton*)(void*)GetDialogItem((CWnd*)(void*)d, 1331);
		if (ptr != null)
		{
			int num = ((SendMessageA((HWND__*)(*(int*)((byte*)ptr + 32L)), 240u, 0u, 0) == 1) ? 1 : 0);
			*(sbyte*)((byte*)d + 200L) = (sbyte)num;
		}
	}

	/// <summary>
	/// Begin and end pass straight through to the base dialog routines.
	/// </summary>
	internal static unsafe void BeginSearchBmpDialog(CDlgSearchBMP* d)
	{
		DialogBaseBegin((CDialog*)(void*)d);
	}

	internal static unsafe void EndSearchBmpDialog(CDlgSearchBMP* d)
	{
		DialogBaseEnd((CDialog*)(void*)d);
	}

	/// <summary>
	/// Discards the base result, centres with no reference window given, and always returns 1.
	/// </summary>
	internal static unsafe int OnSearchBmpInitDialog(CDlgSearchBMP* d)
	{
		BaseOnInitDialog((CDialog*)(void*)d);
		CenterWindow((CWnd*)(void*)d, null);
		return 1;
	}
}
