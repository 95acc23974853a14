/*
 * Low-level helpers over raw memory, floating-point tolerance tests and thin Win32/MFC-style
 * wrappers. The vector-like blocks keep three pointers as 32-bit integers at offsets 4, 8 and 12
 * (first element, one past the last element, end of capacity); counts come from dividing the
 * first-to-last byte span by the element size, and a zero first pointer reads as empty. The
 * comparison and angle functions share the tolerance dui and the pi constants set by the Init
 * methods, so those initializers must run before any angle math. Wrappers forward to window,
 * device-context, critical-section and archive calls, reading native handles stored at fixed
 * offsets.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// These destroy and free routines for slot types have empty bodies, so calling them leaves the
    /// slot's memory untouched.
    /// </summary>
    internal static unsafe void DestroyStateSlot(StateSlot* d) { }
    internal static unsafe void DestroyElementSlotA(ElementSlotA* d) { }
    internal static unsafe void FreeElementSlotA(ElementSlotA* d) { }
    internal static unsafe void DestroyElementSlotB(ElementSlotB* d) { }
    internal static unsafe void FreeElementSlotB(ElementSlotB* d) { }
    internal static unsafe void DestroyElementSlotC(ElementSlotC* d) { }
    internal static unsafe void FreeElementSlotC(ElementSlotC* d) { }
    internal static unsafe void DestroyElementSlotD(ElementSlotD* d) { }
    internal static unsafe void FreeElementSlotD(ElementSlotD* d) { }
    internal static unsafe void DestroyElementSlotE(ElementSlotE* d) { }
    internal static unsafe void FreeElementSlotE(ElementSlotE* d) { }
    internal static unsafe void DestroyElementSlotF(ElementSlotF* d) { }
    internal static unsafe void FreeElementSlotF(ElementSlotF* d) { }
    internal static unsafe void DestroyElementSlotG(ElementSlotG* d) { }
    internal static unsafe void FreeElementSlotG(ElementSlotG* d) { }
    internal static unsafe void DestroyElementSlotH(ElementSlotH* d) { }
    internal static unsafe void FreeElementSlotH(ElementSlotH* d) { }
    /// <summary>
    /// Starts by zeroing the three pointers so the vector is validly empty even when it returns
    /// false for a zero capacity. The 134217727 limit keeps the byte size within 32 bits, since
    /// 134217727 * 32 = 4294967264. For a capacity of 10 storing the buffer start S, first and last
    /// both become S (no elements yet) and end becomes S + 320.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool ReservePointStorage(std.PointVector* d, uint _Capacity) { *(int*)((nint)d + 4) = 0; *(int*)((nint)d + 8) = 0; *(int*)((nint)d + 12) = 0; if (0u == _Capacity) { return false; }  if (134217727u < _Capacity) { gdt(); }  ulong _Count = (ulong)_Capacity; C2DPoint* _Result = gdu((std.PlaceholderTypeE*)d, _Capacity); *(int*)((nint)d + 4) = (int)_Result; *(int*)((nint)d + 8) = (int)_Result; *(int*)((nint)d + 12) = (int)((nint)_Result + (int)_Count * 32); return true; }
    internal static unsafe void FreePointStorage(std.PlaceholderTypeE* d, C2DPoint* _Ptr, uint __unnamed001) { delete((void*)_Ptr); }
    /// <summary>
    /// A 544-byte span between first and last yields 2 fragments of 272 bytes.
    /// </summary>
    internal static unsafe uint GetFragmentCount(std.FragmentVector* d) { uint _Off = (uint)(*(int*)((nint)d + 4)); int _Count = (_Off == 0u) ? 0 : (*(int*)((nint)d + 8) - (int)_Off) / 272; return (uint)_Count; }
    internal static unsafe void DestroyFragmentRange(std.FragmentVector* d, OdDbMTextFragment* _First, OdDbMTextFragment* _Last) { std._Nonscalar_ptr_iterator_tag _Unused = default; gep(_First, _Last, (std.PlaceholderTypeF*)d, _Unused); }
    internal static unsafe void FreeFragmentStorage(std.PlaceholderTypeF* d, OdDbMTextFragment* _Ptr, uint __unnamed001) { delete((void*)_Ptr); }
    /// <summary>
    /// Walks backward from _Last so that an overlapping destination placed after the source is
    /// written before its source slots are overwritten. _Diff maps each source slot to its target,
    /// and geq receives the target then the source. The return value is _Dest minus count * 272,
    /// the start of the filled block.
    /// </summary>
    internal static unsafe OdDbMTextFragment* MoveFragmentsBackward(OdDbMTextFragment* _First, OdDbMTextFragment* _Last, OdDbMTextFragment* _Dest) { OdDbMTextFragment* _Next = (OdDbMTextFragment*)((nint)_Dest - ((nint)_Last - (nint)_First) / 272 * 272); OdDbMTextFragment* _Dest_next = _Last; if (_First != _Last) { int _Diff = (int)((nint)_Dest - (nint)_Last); do { _Dest_next = (OdDbMTextFragment*)((nint)_Dest_next - 272); geq((OdDbMTextFragment*)(_Diff + (nint)_Dest_next), _Dest_next); } while (_Dest_next != _First); }  return _Next; }
    /// <summary>
    /// flg is skipped for a null _Ptr. If flg throws, _Success stays false and the finally block
    /// passes the slot to the two-argument delete before the exception continues.
    /// </summary>
    internal static unsafe void ConstructFragmentAt(std.PlaceholderTypeF* d, OdDbMTextFragment* _Ptr, OdDbMTextFragment* _Val) { OdDbMTextFragment* _Cleanup = _Ptr; void* _Raw = _Ptr; bool _Success = false; try { if (_Ptr != null) { flg(_Ptr, _Val); }  _Success = true; } finally { if (!_Success) { delete((void*)_Cleanup, _Raw); } } }
    /// <summary>
    /// Copies bytes 8 to 31 of each 32-byte point (two doubles and two ints) and leaves bytes 0 to
    /// 7 unchanged; identical source and target slots are skipped. Forward order suits a target at
    /// or before the source. Returns the slot after the last one written.
    /// </summary>
    internal static unsafe C2DPoint* CopyPointsForward(C2DPoint* _First, C2DPoint* _Last, C2DPoint* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) { if (_First != _Last) { do { if (_First != _Dest) { *(double*)((nint)_Dest + 8) = *(double*)((nint)_First + 8); *(double*)((nint)_Dest + 16) = *(double*)((nint)_First + 16); *(int*)((nint)_Dest + 24) = *(int*)((nint)_First + 24); *(int*)((nint)_Dest + 28) = *(int*)((nint)_First + 28); }  _Dest = (C2DPoint*)((nint)_Dest + 32); _First = (C2DPoint*)((nint)_First + 32); } while (_First != _Last); }  return _Dest; }
    /// <summary>
    /// Each of these registers one function pointer with _atexit_m so that it runs at module exit.
    /// </summary>
    internal static unsafe void RegisterExitHandler1() { _atexit_m(&gjb); }
    internal static unsafe void RegisterExitHandler2() { _atexit_m(&gjd); }
    internal static unsafe void RegisterExitHandler3() { _atexit_m(&gjf); }
    internal static unsafe void RegisterExitHandler4() { _atexit_m(&gjh); }
    internal static unsafe void RegisterExitHandler5() { _atexit_m(&gjk); }
    internal static unsafe void RegisterExitHandler6() { _atexit_m(&gjm); }
    /// <summary>
    /// Scans the point vector stored at offset 48 (32-byte elements, hence the shift by 5) and
    /// returns without change if any stored point lies within Euclidean distance dui of p. Only a
    /// new point reaches gjt and sets the flag at offset 8, the same flag ResetSurface sets.
    /// </summary>
    internal static unsafe void AddPointIfAbsent(C2DSurface* d, C2DPoint* p) { int i = 0; var this_ = (std.PointVector*)((nint)d + 48); while (true) { uint _Off = (uint)(*(int*)((nint)this_ + 4)); int _Size = (_Off == 0u) ? 0 : *(int*)((nint)this_ + 8) - (int)_Off >> 5; if (i >= _Size) { break; }  if ((uint)_Size <= (uint)i) { _invalid_parameter_noinfo(); }  var _Ptr_0 = (C2DPoint*)(*(int*)((nint)this_ + 4) + i * 32); double x = *(double*)((nint)p + 8) - *(double*)((nint)_Ptr_0 + 8), y = *(double*)((nint)p + 16) - *(double*)((nint)_Ptr_0 + 16); if (System.Math.Abs(System.Math.Sqrt(x * x + y * y)) < dui) { return; }  i = i + 1; } gjt((std.PointVector*)((nint)d + 48), p); *(bool*)((nint)d + 8) = true; }
    /// <summary>
    /// Clears the point vector through gdh and zeroes the int at offset 12 and the doubles at 24,
    /// 32 and 64 to 88, then raises the offset-8 flag that AddPointIfAbsent also sets.
    /// </summary>
    internal static unsafe void ResetSurface(C2DSurface* d) { gdh((std.PointVector*)((nint)d + 48)); *(int*)((nint)d + 12) = 0; *(double*)((nint)d + 64) = 0d; *(double*)((nint)d + 72) = 0d; *(double*)((nint)d + 80) = 0d; *(double*)((nint)d + 88) = 0d; *(double*)((nint)d + 24) = 0d; *(double*)((nint)d + 32) = 0d; *(bool*)((nint)d + 8) = true; }
    /// <summary>
    /// The iterator written to f holds the owning vector at offset 0 and the element pointer at
    /// offset 4; f is zeroed before the first-not-after-last check. GetEndIterator below does the
    /// same using the last pointer.
    /// </summary>
    internal static unsafe std.IteratorRange* GetBeginIterator(std.PointVector* d, std.IteratorRange* f) { C2DPoint* _Result = (C2DPoint*)(*(int*)((nint)d + 4)); *(int*)f = 0; if (!((uint)(nint)_Result <= (uint)(*(int*)((nint)d + 8)))) { _invalid_parameter_noinfo(); }  *(int*)f = (int)d; *(int*)((nint)f + 4) = (int)_Result; return f; }
    internal static unsafe std.IteratorRange* GetEndIterator(std.PointVector* d, std.IteratorRange* f) { C2DPoint* _Result = (C2DPoint*)(*(int*)((nint)d + 8)); *(int*)f = 0; if (!((uint)(*(int*)((nint)d + 4)) <= (uint)(nint)_Result)) { _invalid_parameter_noinfo(); }  *(int*)f = (int)d; *(int*)((nint)f + 4) = (int)_Result; return f; }
    /// <summary>
    /// Mirror of CopyPointsForward that steps both pointers back before copying, so an overlapping
    /// target that lies after the source is filled from its end. Returns the start of the written
    /// block.
    /// </summary>
    internal static unsafe C2DPoint* CopyPointsBackward(C2DPoint* _First, C2DPoint* _Last, C2DPoint* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) { if (_First != _Last) { do { _Last = (C2DPoint*)((nint)_Last - 32); _Dest = (C2DPoint*)((nint)_Dest - 32); if (_Last != _Dest) { *(double*)((nint)_Dest + 8) = *(double*)((nint)_Last + 8); *(double*)((nint)_Dest + 16) = *(double*)((nint)_Last + 16); *(int*)((nint)_Dest + 24) = *(int*)((nint)_Last + 24); *(int*)((nint)_Dest + 28) = *(int*)((nint)_Last + 28); }  } while (_Last != _First); }  return _Dest; }
    internal static unsafe void RegisterExitHandler7() { _atexit_m(&gkh); }
    internal static unsafe void RegisterExitHandler8() { _atexit_m(&gkj); }
    internal static unsafe int LockSyncObject(CSyncObject* d, int f, int* i) { return 1; }
    /// <summary>
    /// The critical section sits at offset 8. An exception whose code matches the filtered value
    /// makes this return 0 instead of propagating; any other exception still propagates.
    /// </summary>
    internal static unsafe int InitCriticalSectionGuarded(CCriticalSection* d) { try { InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((nint)d + 8)); } catch when (-1073741801 == System.Runtime.InteropServices.Marshal.GetExceptionCode()) { return 0; }  return 1; }
    /// <summary>
    /// The same exception code is turned into an MFC memory exception here, so a failed enter
    /// raises an exception rather than returning 0.
    /// </summary>
    internal static unsafe int EnterCriticalSectionGuarded(CCriticalSection* d) { try { EnterCriticalSection((_RTL_CRITICAL_SECTION*)((nint)d + 8)); } catch when (-1073741801 == System.Runtime.InteropServices.Marshal.GetExceptionCode()) { AfxThrowMemoryException(); }  return 1; }
    internal static unsafe int EnterCriticalSectionGuarded(CCriticalSection* d, uint dwTimeout) { return EnterCriticalSectionGuarded(d); }
    internal static unsafe int LeaveCriticalSectionGuarded(CCriticalSection* d) { LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((nint)d + 8)); return 1; }
    internal static unsafe void RegisterExitHandler9() { _atexit_m(&gmb); }
    internal static unsafe void RegisterExitHandler10() { _atexit_m(&gmd); }
    internal static unsafe void RegisterExitHandler11() { _atexit_m(&gmf); }
    internal static unsafe void RegisterExitHandler12() { _atexit_m(&gmh); }
    internal static unsafe void RegisterExitHandler13() { _atexit_m(&gmj); }
    internal static unsafe void RegisterExitHandler14() { _atexit_m(&gml); }
    internal static unsafe void RegisterExitHandler15() { _atexit_m(&gmn); }
    internal static unsafe void RegisterExitHandler16() { _atexit_m(&gmp); }
    internal static unsafe void DestroyLayerSlot(LayerSlot* d) { }
    internal static unsafe void FreeLayerSlot(LayerSlot* d) { }
    internal static unsafe void DestroyLayerVector(std.LayerVector* d) { uint _Off = (uint)(*(int*)((nint)d + 4)); if (_Off > 0u) { CAcLayer* _Last = (CAcLayer*)(*(int*)((nint)d + 8)); CAcLayer* _First_0 = (CAcLayer*)_Off; if (_First_0 != _Last) { do { gns((std.PlaceholderTypeH*)d, _First_0); _First_0 = (CAcLayer*)((nint)_First_0 + 20); } while (_First_0 != _Last); }  delete((void*)(*(int*)((nint)d + 4))); }  *(int*)((nint)d + 4) = 0; *(int*)((nint)d + 8) = 0; *(int*)((nint)d + 12) = 0; }
    internal static unsafe void DestroyTextStyleVector(std.TextStyleVector* d) { uint _Off = (uint)(*(int*)((nint)d + 4)); if (_Off > 0u) { CAcTextstyle* _Last = (CAcTextstyle*)(*(int*)((nint)d + 8)); CAcTextstyle* _First_0 = (CAcTextstyle*)_Off; if (_First_0 != _Last) { do { gnt((std.PlaceholderTypeI*)d, _First_0); _First_0 = (CAcTextstyle*)((nint)_First_0 + 8); } while (_First_0 != _Last); }  delete((void*)(*(int*)((nint)d + 4))); }  *(int*)((nint)d + 4) = 0; *(int*)((nint)d + 8) = 0; *(int*)((nint)d + 12) = 0; }
    /// <summary>
    /// cPI must be set first: InitRadiansPerDegree and InitTwoPi both read it, and NormWinkel
    /// depends on cPIPI. With cPIB, 90 degrees * cPIB gives cPI / 2.
    /// </summary>
    internal static void InitPi() { cPI = System.Math.Atan(1d) * 4d; }
    internal static void InitHalfPi() { cPI2 = System.Math.Atan(1d) * 2d; }
    internal static void InitRadiansPerDegree() { cPIB = cPI / 180d; }
    internal static void InitTwoPi() { cPIPI = cPI + cPI; }
    /// <summary>
    /// True only when |d| is strictly greater than dui, so a value whose magnitude equals dui
    /// counts as zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static bool UngleichNull(double d) { bool _Result; if (System.Math.Abs(d) > dui) { _Result = true; } else { _Result = false; } return _Result; }
    /// <summary>
    /// Values within dui of zero are treated as zero and return false, and any other value must
    /// exceed dui itself to return true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static bool GroesserNull(double d) { if (System.Math.Abs(d) < dui) { return false; }  bool _Result; if (d > dui) { _Result = true; } else { _Result = false; } return _Result; }
    /// <summary>
    /// AreEqual uses a strict &lt; and AreNotEqual a strict &gt;, so a difference of exactly dui
    /// makes both return false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static bool AreEqual(double d1, double d2) { bool _Result; if (System.Math.Abs(System.Math.Abs(d1 - d2)) < dui) { _Result = true; } else { _Result = false; } return _Result; }
    [return: MarshalAs(UnmanagedType.U1)] internal static bool AreNotEqual(double d1, double d2) { bool _Result; if (System.Math.Abs(System.Math.Abs(d1 - d2)) > dui) { _Result = true; } else { _Result = false; } return _Result; }
    /// <summary>
    /// A difference below dui counts as equal and returns true before the ordering test;
    /// LessOrEqual below applies the same rule with the reverse order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static bool GreaterOrEqual(double d1, double d2) { if (System.Math.Abs(System.Math.Abs(d1 - d2)) < dui) { return true; }  bool _Result; if (d1 > d2) { _Result = true; } else { _Result = false; } return _Result; }
    [return: MarshalAs(UnmanagedType.U1)] internal static bool LessOrEqual(double d1, double d2) { if (System.Math.Abs(System.Math.Abs(d1 - d2)) < dui) { return true; }  bool _Result; if (d1 < d2) { _Result = true; } else { _Result = false; } return _Result; }
    /// <summary>
    /// Brings an angle into roughly [0, cPIPI): the first loop adds full turns while the value is
    /// negative and not within dui of zero, and the second subtracts turns while the value exceeds
    /// cPIPI or lies within dui of it. For example, -cPI/2 becomes 3cPI/2, 5cPI becomes cPI, and
    /// cPIPI itself becomes about 0. The loops run once per full turn, so their cost grows with
    /// |w|.
    /// </summary>
    internal static double NormWinkel(double w) { double _W1 = w; while (!(System.Math.Abs(System.Math.Abs(_W1 - 0d)) < dui) && _W1 < 0d) { _W1 = cPIPI + _W1; } double _Result; while (true) { double _W2 = _W1 - cPIPI; if (!(System.Math.Abs(System.Math.Abs(_W2)) < dui) && !(_W1 > cPIPI)) { break;  }  _W1 = _W2; } _Result = _W1; return _Result; }
    /// <summary>
    /// Normalizes both angles, measures the gap in both directions and returns the smaller one,
    /// giving the separation in [0, cPI]. For w1 = 0.1 and w2 = cPIPI - 0.1, w21 is 0.2 and w12 is
    /// cPIPI - 0.2, so the result is 0.2.
    /// </summary>
    internal static double DiffWinkel(double w1, double w2) { double _Result; double nw2 = NormWinkel(w1); double nw1 = NormWinkel(w2); double w21 = NormWinkel(nw2 - nw1); double w12 = NormWinkel(nw1 - nw2); if (w21 > w12) { _Result = w12; } else { _Result = w21; } return _Result; }
    /// <summary>
    /// File-list entries are 12 bytes: two TextStrings at offsets 0 and 4 and an int at 8.
    /// </summary>
    internal static unsafe uint GetFileListEntryCount(std.FileListVector* d) { uint _Off = (uint)(*(int*)((nint)d + 4)); int _Count = (_Off == 0u) ? 0 : (*(int*)((nint)d + 8) - (int)_Off) / 12; return (uint)_Count; }
    /// <summary>
    /// Passes every 12-byte slot in [_First, _Last) to gox in turn.
    /// </summary>
    internal static unsafe void ConstructFileListRange(std.FileListVector* d, COldNewFilePath.TFileList* _First, COldNewFilePath.TFileList* _Last) { COldNewFilePath.TFileList* _Dest = _First; if (_First != _Last) { do { gox((std.PlaceholderTypeJ*)d, _Dest); _Dest = (COldNewFilePath.TFileList*)((nint)_Dest + 12); } while (_Dest != _Last); }  }
    internal static unsafe void FreeFileListStorage(std.PlaceholderTypeJ* d, COldNewFilePath.TFileList* _Ptr, uint __unnamed001) { delete((void*)_Ptr); }
    /// <summary>
    /// Every slot in the range receives the two strings of *_Val through hhq and a copy of its int,
    /// so all entries end up holding the same value.
    /// </summary>
    internal static unsafe void CopyFileListRange(COldNewFilePath.TFileList* _First, COldNewFilePath.TFileList* _Last, COldNewFilePath.TFileList* _Val) { COldNewFilePath.TFileList* _Dest = _First; if (_First != _Last) { COldNewFilePath.TFileList* _Dest_0 = (COldNewFilePath.TFileList*)((nint)_Val + 4); COldNewFilePath.TFileList* _Dest_1 = (COldNewFilePath.TFileList*)((nint)_Val + 8); do { hhq((ATL.TextString*)_Dest, (ATL.TextString*)_Val); COldNewFilePath.TFileList* _Next = (COldNewFilePath.TFileList*)((nint)_Dest + 8); hhq((ATL.TextString*)((nint)_Next - 4), (ATL.TextString*)_Dest_0); *(int*)_Next = *(int*)_Dest_1; _Dest = (COldNewFilePath.TFileList*)((nint)_Dest + 12); } while (_Dest != _Last); }  }
    /// <summary>
    /// Assigns entries from source to destination in forward order; _Diff locates the source int
    /// from the destination pointer. Returns _Dest plus count * 12, so 36 bytes of source advance
    /// the result by 3 entries.
    /// </summary>
    internal static unsafe COldNewFilePath.TFileList* MoveFileListForward(COldNewFilePath.TFileList* _First, COldNewFilePath.TFileList* _Last, COldNewFilePath.TFileList* _Dest, std.random_access_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) { var _Next = (COldNewFilePath.TFileList*)(((nint)_Last - (nint)_First) / 12 * 12 + (nint)_Dest); var _Next_0 = _First; if (_First != _Last) { COldNewFilePath.TFileList* _Next_1 = (COldNewFilePath.TFileList*)((nint)_Dest + 8); int _Diff = (int)((nint)_First - (nint)_Dest); do { hhq((ATL.TextString*)((nint)_Next_1 - 8), (ATL.TextString*)_Next_0); hhq((ATL.TextString*)((nint)_Next_1 - 4), (ATL.TextString*)((nint)_Next_0 + 4)); *(int*)_Next_1 = *(int*)(_Diff + (nint)_Next_1); _Next_0 = (COldNewFilePath.TFileList*)((nint)_Next_0 + 12); _Next_1 = (COldNewFilePath.TFileList*)((nint)_Next_1 + 12); } while (_Next_0 != _Last); }  return _Next; }
    /// <summary>
    /// Backward counterpart of MoveFileListForward for a destination that lies after an overlapping
    /// source. Returns _Dest minus the copied byte count.
    /// </summary>
    internal static unsafe COldNewFilePath.TFileList* MoveFileListBackward(COldNewFilePath.TFileList* _First, COldNewFilePath.TFileList* _Last, COldNewFilePath.TFileList* _Dest, std.random_access_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) { var _Next = (COldNewFilePath.TFileList*)((nint)_Dest - ((nint)_Last - (nint)_First) / 12 * 12); var _Last_next = _Last; if (_First != _Last) { COldNewFilePath.TFileList* _Dest_next = (COldNewFilePath.TFileList*)((nint)_Dest + 8); int _Diff = (int)((nint)_Last - (nint)_Dest); do { _Last_next = (COldNewFilePath.TFileList*)((nint)_Last_next - 12); _Dest_next = (COldNewFilePath.TFileList*)((nint)_Dest_next - 12); hhq((ATL.TextString*)((nint)_Dest_next - 8), (ATL.TextString*)_Last_next); hhq((ATL.TextString*)((nint)_Dest_next - 4), (ATL.TextString*)((nint)_Last_next + 4)); *(int*)_Dest_next = *(int*)(_Diff + (nint)_Dest_next); } while (_Last_next != _First); }  return _Next; }
    /// <summary>
    /// memcpy_s results 0 and 80 are accepted silently, 12 raises a memory exception and any other
    /// value an invalid-argument exception.
    /// </summary>
    internal static unsafe void CopyMemorySafe(void* _S1, uint _S1max, void* _S2, uint _N) { switch (memcpy_s(_S1, _S1max, _S2, _N)) { case 0: case 80: break; case 12: AfxThrowMemoryException(); break; default: AfxThrowInvalidArgException(); break; } }
    internal static unsafe void RegisterExitHandler17() { _atexit_m(&gpf); }
    /// <summary>
    /// The element buffer is at offset 4 and the count at 8. Each 20-byte element is passed to gpp
    /// with 0 before hii receives the buffer; the pointer, count and offset-12 field are then
    /// zeroed whether or not a buffer existed.
    /// </summary>
    internal static unsafe void ClearWinFontNameArray(WinFontNameArray* d) { if (*(int*)((nint)d + 4) != 0) { int i = 0; if (0 < *(int*)((nint)d + 8)) { int _Offset = 0; do { gpp(*(int*)((nint)d + 4) + _Offset, 0u); i = i + 1; _Offset = _Offset + 20; } while (i < *(int*)((nint)d + 8)); }  hii(*(int*)((nint)d + 4)); *(int*)((nint)d + 4) = 0; }  *(int*)((nint)d + 12) = 0; *(int*)((nint)d + 8) = 0; }
    /// <summary>
    /// Bit 0 of the archive's flags at offset 24 selects loading: the count is read and the array
    /// resized through gpq before the elements are read. Otherwise the count is written first.
    /// Either way the count precedes the element block in the stream.
    /// </summary>
    internal static unsafe void SerializeWinFontNameArray(WinFontNameArray* d, CArchive* f) { if ((*(int*)((nint)f + 24) & 1) != 0) { uint nCount = jhf(f); gpq(d, (int)nCount, -1); } else { jhg(f, (uint)(*(int*)((nint)d + 8))); }  SerializeWinFontNames(f, (TWinFontName*)(*(int*)((nint)d + 4)), *(int*)((nint)d + 8)); }
    /// <summary>
    /// A negative index throws. An index at or past the count grows the array to nIndex + 1 through
    /// gpq, so setting index 5 on a 3-element array resizes it to 6 first. The three strings go
    /// through hhq and the ints at 12 and 16 are copied directly.
    /// </summary>
    internal static unsafe void SetWinFontNameAt(WinFontNameArray* d, int nIndex, TWinFontName* newElement) { if (nIndex < 0) { AfxThrowInvalidArgException(); }  if (nIndex >= *(int*)((nint)d + 8)) { gpq(d, nIndex + 1, -1); }  var this_ = (TWinFontName*)(nIndex * 20 + *(int*)((nint)d + 4)); hhq((ATL.TextString*)this_, (ATL.TextString*)newElement); hhq((ATL.TextString*)((nint)this_ + 4), (ATL.TextString*)((nint)newElement + 4)); hhq((ATL.TextString*)((nint)this_ + 8), (ATL.TextString*)((nint)newElement + 8)); *(int*)((nint)this_ + 12) = *(int*)((nint)newElement + 12); *(int*)((nint)this_ + 16) = *(int*)((nint)newElement + 16); }
    /// <summary>
    /// Moves raw 20-byte element images in chunks of at most 107374182 elements, because 107374182
    /// * 20 = 2147483640 still fits in a signed 32-bit size. When loading, a chunk that returns
    /// fewer bytes than requested raises an archive exception and stops the loop. A null buffer is
    /// accepted only with a zero count.
    /// </summary>
    internal static unsafe void SerializeWinFontNames(CArchive* ar, TWinFontName* pElements, int nCount) { if (nCount != 0 && pElements == null) { AfxThrowInvalidArgException(); }  if ((*(int*)((nint)ar + 24) & 1) == 0) { uint nCountLeft = (uint)nCount; var pBytes = (byte*)pElements; if (nCountLeft > 0u) { do { uint nWriteNow = 107374182u < nCountLeft ? 107374182u : nCountLeft; uint nWriteSize = nWriteNow * 20u; jhe(ar, (void*)pBytes, nWriteSize); nCountLeft = nCountLeft - nWriteNow; pBytes = (byte*)((int)nWriteSize + (nint)pBytes); } while (nCountLeft > 0u); }  } else { uint nCountLeft = (uint)nCount; var pBytes = (byte*)pElements; if (nCountLeft > 0u) { do { uint nReadNow = 107374182u < nCountLeft ? 107374182u : nCountLeft; uint nReadSize = nReadNow * 20u; uint nRead = nReadSize; if (jhd(ar, (void*)pBytes, nRead) != nRead) { AfxThrowArchiveException(3, 0); break; }  nCountLeft = nCountLeft - nReadNow; pBytes = (byte*)((int)nReadSize + (nint)pBytes); } while (nCountLeft > 0u); }  }  }
    /// <summary>
    /// Self-assignment does nothing. An empty source goes to eru. When the source fits within d's
    /// current size, it is copied over the front and last is set to first + n * 8. When it fits
    /// within capacity, the first epk(d) doubles overwrite existing slots and AppendDoubleRange
    /// places the rest after d's last. Otherwise the old buffer is deleted, epl is given
    /// epk(_Right) and, if it returns true, the whole source is copied in. For example, with size
    /// 2, capacity 8 and a 5-element source, the middle path copies 2 doubles and then appends 3.
    /// </summary>
    internal static unsafe std.ByteBuffer* AssignDoubleVector(std.ByteBuffer* d, std.ByteBuffer* _Right) { if (d != _Right) { uint _First = (uint)(*(int*)((nint)_Right + 4)); int _RightLast = 0; int nNew = 0; if (_First != 0u) { _RightLast = *(int*)((nint)_Right + 8); nNew = _RightLast - (int)_First >> 3; }  if (nNew == 0) { eru(d); } else { uint _Ptr = (uint)(*(int*)((nint)d + 4)); int _Size = _Ptr == 0u ? 0 : *(int*)((nint)d + 8) - (int)_Ptr >> 3; if ((uint)nNew <= (uint)_Size) { erz((double*)_First, (double*)_RightLast, (double*)_Ptr); uint _Off_0 = (uint)(*(int*)((nint)_Right + 4)); int _Size_1 = _Off_0 == 0u ? 0 : *(int*)((nint)_Right + 8) - (int)_Off_0 >> 3; *(int*)((nint)d + 8) = _Size_1 * 8 + *(int*)((nint)d + 4); } else { int _Capacity = _Ptr == 0u ? 0 : *(int*)((nint)d + 12) - (int)_Ptr >> 3; if ((uint)nNew <= (uint)_Capacity) { var _Mylast_0 = (double*)(epk(d) * 8u + _First); erz((double*)_First, _Mylast_0, (double*)_Ptr); *(int*)((nint)d + 8) = (int)AppendDoubleRange(d, _Mylast_0, (double*)(*(int*)((nint)_Right + 8)), (double*)(*(int*)((nint)d + 8))); } else { if (_Ptr != 0u) { delete((void*)_Ptr); }  if (epl(d, epk(_Right))) { *(int*)((nint)d + 8) = (int)AppendDoubleRange(d, (double*)(*(int*)((nint)_Right + 4)), (double*)(*(int*)((nint)_Right + 8)), (double*)(*(int*)((nint)d + 4))); }  }  } }  }  return d; }
    /// <summary>
    /// Copies (_Last - _First) / 8 doubles to _Ptr through memmove_s, which tolerates overlap, and
    /// returns _Ptr advanced past them; an empty range returns _Ptr unchanged.
    /// </summary>
    internal static unsafe double* AppendDoubleRange(std.ByteBuffer* d, double* _First, double* _Last, double* _Ptr) { var _Count = (int)((nint)_Last - (nint)_First >> 3); uint _Count_0 = (uint)_Count; var _Ptr_next = (double*)((int)(_Count_0 * 8) + (nint)_Ptr); if (_Count_0 > 0u) { memmove_s((void*)_Ptr, _Count_0 * 8, (void*)_First, _Count_0 * 8); }  return _Ptr_next; }
    internal static unsafe void HandleMouseDown(CWnd* d, uint nFlags, CPoint point) { iev(d); }
    internal static unsafe void HandleMouseUp(CWnd* d, uint nFlags, CPoint point) { iev(d); }
    /// <summary>
    /// Sends message 395 to the window handle stored at offset 32 and returns its result.
    /// </summary>
    internal static unsafe int GetListBoxCount(CListBox* d) { return SendMessageA(*(int*)((nint)d + 32), 395u, 0u, 0); }
    internal static unsafe AFX_MSGMAP* GetComboListMessageMap(CXComboList* d) { return gql(); }
    /// <summary>
    /// Returns the object embedded at offset 720 of the combo list.
    /// </summary>
    internal static unsafe CScrollBar* GetComboListScrollBar(CXComboList* d, int nBar) { return (CScrollBar*)((nint)d + 720); }
    /// <summary>
    /// The counter at offset 808 rises on every call. From the third call on, the escape message is
    /// sent to the window stored at offset 804 through its handle at offset 32, provided that
    /// pointer is not null.
    /// </summary>
    internal static unsafe void HandleComboListFocusLoss(CXComboList* d, CWnd* pNewWnd) { iev((CWnd*)d); *(int*)((nint)d + 808) = *(int*)((nint)d + 808) + 1; if (*(int*)((nint)d + 808) > 2) { CWnd* _Pwnd = (CWnd*)(*(int*)((nint)d + 804)); if (_Pwnd != null) { SendMessageA(*(int*)((nint)_Pwnd + 32), WM_XCOMBOLIST_VK_ESCAPE, 0u, 0); }  }  }
    internal static unsafe void SetComboListDropHeight(CXComboList* d, int nHeight) { *(int*)((nint)d + 716) = nHeight; }
    internal static unsafe AFX_MSGMAP* GetEditMessageMap(CXEdit* d) { return grd(); }
    /// <summary>
    /// Key handling applies only while the int at offset 84 is nonzero: key code 27 sends the
    /// escape message, 13 sends the kill-focus message, and other keys fall through to iev, as
    /// every key does when the int is zero.
    /// </summary>
    internal static unsafe void HandleEditKeyDown(CXEdit* d, uint nChar, uint nRepCnt, uint nFlags) { if (*(int*)((nint)d + 84) != 0) { if (nChar == 27u) { grh(d, WM_XEDIT_VK_ESCAPE, 0u, 0); }  else if (nChar == 13u) { grh(d, WM_XEDIT_KILL_FOCUS, 0u, 0); } else { iev((CWnd*)d); }  } else { iev((CWnd*)d); }  }
    /// <summary>
    /// ReleaseCapture runs before jhw receives the control.
    /// </summary>
    internal static unsafe void ReleaseEditCapture(CXEdit* d) { ReleaseCapture(); jhw((CWnd*)d); }
    internal static unsafe void HandleEditKeyUp(CXEdit* d, uint nChar, uint nRepCnt, uint nFlags) { iev((CWnd*)d); }
    internal static unsafe void HandleEditChar(CXEdit* d, uint nChar, uint nRepCnt, uint nFlags) { iev((CWnd*)d); }
    internal static unsafe void InflateRectangle(CRect* d, int x, int y) { InflateRect((tagRECT*)d, x, y); }
    /// <summary>
    /// The module handle is cached at offset 4, and the name comes from jig on the record at offset
    /// 12. An already-loaded module is reused; otherwise LoadLibraryA is tried, and the bool at
    /// offset 8 becomes true only when that load succeeds. A failed load leaves the cache at 0, so
    /// the next call tries again.
    /// </summary>
    internal static unsafe HINSTANCE__* GetWrappedModuleHandle(CDllIsolationWrapperBase* d) { if (*(int*)((nint)d + 4) == 0) { var p = (CDllIsolationWrapperBase*)((nint)d + 12); var _Result_0 = GetModuleHandleA(jig((ATL.LayerRecord*)p)); *(int*)((nint)d + 4) = (int)_Result_0; if (_Result_0 == null) { var _Tmp = LoadLibraryA(jig((ATL.LayerRecord*)p)); *(int*)((nint)d + 4) = (int)_Tmp; int _Tmp_0; if (_Tmp == null) { _Tmp_0 = 0; } else { _Tmp_0 = 1; }  int _Mode = _Tmp_0; *(bool*)((nint)d + 8) = _Mode == 1; }  }  return (HINSTANCE__*)(*(int*)((nint)d + 4)); }
    /// <summary>
    /// The device-context handle sits at offset 4 of the CDC; IsRectVisible uses it the same way.
    /// </summary>
    internal static unsafe int IsPointVisible(CDC* d, int x, int y) { return PtVisible(*(int*)((nint)d + 4), x, y); }
    internal static unsafe int IsRectVisible(CDC* d, tagRECT* lpRect) { return RectVisible(*(int*)((nint)d + 4), lpRect); }
    /// <summary>
    /// A null source DC becomes a null source handle for BitBlt.
    /// </summary>
    internal static unsafe int CopyBitmapBlock(CDC* d, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop) { HDC__* _Tmp; if (pSrcDC == null) { _Tmp = null; } else { _Tmp = (HDC__*)(*(int*)((nint)pSrcDC + 4)); }  return BitBlt(*(int*)((nint)d + 4), x, y, nWidth, nHeight, _Tmp, xSrc, ySrc, dwRop); }
}
