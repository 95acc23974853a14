using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using ATL;
using std;
using norreRio;

internal partial class Module1
{
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void DrawText(CObvozoOutput* output, sbyte* strTxt, int nCharSet, double xpos, double ypos, double zpos, double dHeight, double dWidth, double dWidthFactor, double dRotation, double dOblique, [MarshalAs(UnmanagedType.U1)] bool dBold, [MarshalAs(UnmanagedType.U1)] bool bItalic, [MarshalAs(UnmanagedType.U1)] bool bUnderline, [MarshalAs(UnmanagedType.U1)] bool bStrikeThrough, [MarshalAs(UnmanagedType.U1)] bool bFreigestellt, sbyte* strFont, sbyte* layer, int color)
	{
		// Nothing is added unless evr accepts the layer for this output.
		if (Module1.evr(output, layer))
		{
			// The int at +48 is turned back into a GCHandle for the target element list. If Target
			// is null, the text is silently dropped.
			GCHandle elementsHandle = (GCHandle)new IntPtr(*(int*)((int)output + 48));
			if (elementsHandle.Target != null)
			{
				// The scale at +8 multiplies position and height but not rotation. Example: scale
				// 2.0, xpos 10 and dHeight 2.5 become 20 and 5.
				clsEleText text = new clsEleText(*(double*)((int)output + 8) * xpos, *(double*)((int)output + 8) * ypos, *(double*)((int)output + 8) * zpos, *(double*)((int)output + 8) * dHeight, new string(strTxt));
				// Rotation is divided by cPIB before it is stored.
				text.Winkel = dRotation / Module1.cPIB;
				// Fett takes 1 or 0, not a bool.
				text.Fett = (dBold ? 1 : 0);
				text.Kursiv = bItalic;
				text.Unterstrichen = bUnderline;
				((clsElemente)elementsHandle.Target).AddText(text);
			}
		}
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	[DebuggerStepThrough]
	internal static unsafe void SetScale(CObvozoOutput* output, double scale)
	{
		*(double*)((int)output + 8) = scale;
	}

	/// <summary>
	/// Restores scale 1.0 and empties both vectors. Run this before reusing an output, or the
	/// previous scale would still multiply every coordinate.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	[DebuggerStepThrough]
	internal static unsafe void ResetOutput(CObvozoOutput* output)
	{
		*(double*)((int)output + 8) = 1.0;
		Module1.evv((EntryVector*)((int)output + 16));
		Module1.evz((PointerVector*)((int)output + 32));
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ClearBuffer(EntryVector* entries)
	{
		// Vector layout: begin at +4, end at +8, capacity end at +12. All three are zeroed after
		// the block is freed, so a second call sees begin 0 and frees nothing.
		uint begin = (uint)(*(int*)((int)entries + 4));
		if (begin != 0u)
		{
			Module1.delete((void*)((ulong)begin));
		}
		*(int*)((int)entries + 4) = 0;
		*(int*)((int)entries + 8) = 0;
		*(int*)((int)entries + 12) = 0;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe uint GetEntryCount(EntryVector* entries)
	{
		uint begin = (uint)(*(int*)((int)entries + 4));
		// Entries are 40 bytes each. Example: end - begin = 120 gives 3. A null begin gives 0
		// regardless of the other fields.
		return (begin == 0u) ? 0u : (uint)((*(int*)((int)entries + 8) - (int)begin) / 40);
	}

	[DebuggerStepThrough]
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal static unsafe void ReleaseBuffer(PointerVector* pointers)
	{
		Module1.DestroyPointers(pointers);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe uint GetPointerCount(PointerVector* pointers)
	{
		uint begin = (uint)(*(int*)((int)pointers + 4));
		// Slots are 4 bytes. Example: 16 bytes between begin and end gives 4.
		return (begin == 0u) ? 0u : (uint)((*(int*)((int)pointers + 8) - (int)begin) >> 2);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void DestroyPointers(PointerVector* pointers)
	{
		// Every slot is passed to hhn before the block is freed. Reversing the order would touch
		// freed memory. An empty but allocated block skips the loop and is still freed.
		uint begin = (uint)(*(int*)((int)pointers + 4));
		if (begin != 0u)
		{
			int end = *(int*)((int)pointers + 8);
			int current = (int)begin;
			if (current != end)
			{
				do
				{
					Module1.hhn((TextString*)((ulong)((long)current)));
					current += 4;
				}
				while (current != end);
			}
			Module1.delete((void*)*(int*)((int)pointers + 4));
		}
		*(int*)((int)pointers + 4) = 0;
		*(int*)((int)pointers + 8) = 0;
		*(int*)((int)pointers + 12) = 0;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeEntryBlock(PlaceholderTypeC* allocator, ObvozoElement* _Ptr, uint count)
	{
		Module1.delete((void*)_Ptr);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void DestroyPointerRange(PointerVector* pointers, TextString* _First, TextString* _Last)
	{
		TextString* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				Module1.hhn(ptr);
				ptr = (TextString*)((int)ptr + 4);
			}
			while (ptr != _Last);
		}
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreePointerBlock(PlaceholderTypeD* allocator, TextString* _Ptr, uint count)
	{
		Module1.delete((void*)_Ptr);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe TextString* UninitializedCopyForward(TextString* _First, TextString* _Last, TextString* _Dest)
	{
		// The result is one past the last destination slot. Example: _First 100, _Last 112, _Dest
		// 200 means 3 slots of 4 bytes are copied, and 212 is returned.
		TextString* result = (TextString*)(((((int)_Last - (int)_First) >> 2) * 4) + (int)_Dest);
		TextString* ptr = _First;
		if (_First != _Last)
		{
			int offset = (int)_Dest - (int)_First;
			do
			{
				// Slots are copied front to back; offset keeps each destination slot at the same
				// distance from its source.
				Module1.hhq((TextString*)(offset + (int)ptr), ptr);
				ptr = (TextString*)((int)ptr + 4);
			}
			while (ptr != _Last);
		}
		return result;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe TextString* UninitializedCopyBackward(TextString* _First, TextString* _Last, TextString* _Dest)
	{
		// _Dest is the end of the destination, and the result is its start. Example: 3 slots (12
		// bytes) with _Dest at 300 gives 288.
		TextString* result = (TextString*)((int)_Dest - (((int)_Last - (int)_First) >> 2 << 2));
		TextString* ptr = _Last;
		if (_First != _Last)
		{
			int offset = (int)_Dest - (int)_Last;
			do
			{
				// Walking from the back means each source slot is read before a higher-addressed
				// destination slot that overlaps it can be written.
				ptr = (TextString*)((int)ptr - 4);
				Module1.hhq((TextString*)(offset + (int)ptr), ptr);
			}
			while (ptr != _First);
		}
		return result;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ConstructPointerAt(PlaceholderTypeD* allocator, TextString* _Ptr, TextString* _Val)
	{
		TextString* ptr = _Ptr;
		// constructed becomes true on both paths. The finally block therefore releases memory only
		// when hhm throws before the flag is set. A null _Ptr builds nothing and releases nothing.
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				Module1.hhm(_Ptr, _Val);
				constructed = true;
			}
		}
		finally
		{
			if (constructed == false)
			{
				Module1.delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler01()
	{
		// Each call adds one process-exit handler through _atexit_m. Nothing prevents adding the
		// same handler twice.
		Module1._atexit_m((delegate*<void>)&Module1.exb);
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler02()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exd);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler03()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exf);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler04()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exh);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler05()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exj);
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler06()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exl);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler07()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exn);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler08()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exp);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler09()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exr);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler10()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ext);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler11()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exv);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler12()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exx);
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler13()
	{
		Module1._atexit_m((delegate*<void>)&Module1.exz);
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler14()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyb);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler15()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyd);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler16()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyf);
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler17()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyh);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler18()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyj);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler19()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyl);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler20()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyn);
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler21()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyp);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler22()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyr);
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler23()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyt);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler24()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyv);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler25()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyx);
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler26()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eyz);
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler27()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezb);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler28()
	{
		Module1._atexit_m((delegate*<void>)&Module1.eze);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler29()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezg);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler30()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezi);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler31()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezk);
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler32()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezm);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler33()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezo);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler34()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezr);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler35()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezt);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler36()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezv);
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler37()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezx);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler38()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ezz);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler39()
	{
		Module1._atexit_m((delegate*<void>)&Module1.fab);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler40()
	{
		Module1._atexit_m((delegate*<void>)&Module1.fae);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler41()
	{
		Module1._atexit_m((delegate*<void>)&Module1.fag);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler42()
	{
		Module1._atexit_m((delegate*<void>)&Module1.fai);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler43()
	{
		Module1._atexit_m((delegate*<void>)&Module1.fak);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler44()
	{
		Module1._atexit_m((delegate*<void>)&Module1.fam);
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler45()
	{
		Module1._atexit_m((delegate*<void>)&Module1.fao);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void RegisterAtExitHandler46()
	{
		Module1._atexit_m((delegate*<void>)&Module1.faq);
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler47()
	{
		Module1._atexit_m((delegate*<void>)&Module1.fas);
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void RegisterAtExitHandler48()
	{
		Module1._atexit_m((delegate*<void>)&Module1.fau);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterAtExitHandler49()
	{
		Module1._atexit_m((delegate*<void>)&Module1.faw);
	}

	/// <summary>
	/// Does nothing; the value is ignored.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void ResetHostAppString(ExHostAppServices* services, OdString* value)
	{
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe OdDbHostAppProgressMeter* GetProgressMeter(ExHostAppServices* services)
	{
		// The meter is the address of a field at +264 inside services, not a pointer stored there.
		// A null services returns null instead of the address 264.
		int result;
		if (services != null)
		{
			result = (int)services + 264;
		}
		else
		{
			result = 0;
		}
		return (OdDbHostAppProgressMeter*)result;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void SetProgressMeter(ExHostAppServices* services, OdDbHostAppProgressMeter* pProgressMeter)
	{
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe OdStreamBuf* GetStreamBuffer(StreamHandle* handle)
	{
		// Reads the first 4-byte field as the pointer. This and the similar getters below only
		// hold where pointers are 4 bytes wide, since every address goes through int.
		return (OdStreamBuf*)*(int*)handle;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ObjectHandle* ResetHandle(ObjectHandle* handle)
	{
		*(int*)handle = 0;
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void ReleaseRxSystemServices(OdRxSystemServices* services)
	{
		Module1.hnn((OdRxObject*)services);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseSystemServices(ExSystemServices* services)
	{
		Module1.hnn((OdRxObject*)services);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe OdCodePageId GetCodePage(ExSystemServices* services)
	{
		// The code page is the 4-byte field at +4.
		return (OdCodePageId)(*(int*)((int)services + 4));
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe OdResult GetNotSupportedResult(ExSystemServices* services)
	{
		// Both unsupported and unimplemented report eInvalidInput.
		return OdResult.eInvalidInput;
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe OdResult GetNotImplementedResult(ExSystemServices* services)
	{
		return OdResult.eInvalidInput;
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeMemory(void* p)
	{
		Module1.odrxFree(p);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe uint GetBufferPosition(OdBaseFileBuf* fileBuf)
	{
		return (uint)(*(int*)((int)fileBuf + 20));
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void ReleaseRefCountedObject(RefCountedObject* obj)
	{
		Module1.hnn((OdRxObject*)obj);
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ReleaseStreamBuffer(OdStreamBuf* stream)
	{
		Module1.hnn((OdRxObject*)stream);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void DisposeFileException(OdError_FileException* error)
	{
		Module1.hhx((OdError*)error);
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	[SpecialName]
	internal static unsafe OdError_FileException* AssignFileException(OdError_FileException* target, OdError_FileException* source)
	{
		Module1.hhw((OdError*)target, (OdError*)source);
		return target;
	}

	[DebuggerNonUserCode]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void CloseFileBuffer(OdBaseFileBuf* fileBuf)
	{
		// A handle of -1 marks the file as closed. It is reset to -1 after closing so a repeated
		// close skips CloseHandle.
		uint fileHandle = (uint)(*(int*)((int)fileBuf + 12));
		if (fileHandle != uint.MaxValue)
		{
			// A nonzero byte at +24 requests FlushFileBuffers before the handle is closed.
			if (*(sbyte*)((int)fileBuf + 24) != 0)
			{
				Module1.FlushFileBuffers(fileHandle);
			}
			Module1.CloseHandle(*(int*)((int)fileBuf + 12));
			*(int*)((int)fileBuf + 12) = -1;
		}
		// The name string at +16 is released, and the position at +20 and the flags at +24 and +8
		// are cleared, even when no handle was open.
		Module1.idf((OdString*)((int)fileBuf + 16));
		*(int*)((int)fileBuf + 20) = 0;
		*(sbyte*)((int)fileBuf + 24) = 0;
		*(sbyte*)((int)fileBuf + 8) = 0;
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe ulong GetFileSize2(OdBaseFileBuf* fileBuf)
	{
		return (ulong)Module1.GetFileSize(*(int*)((int)fileBuf + 12), 0);
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe ulong GetFilePosition(OdBaseFileBuf* fileBuf)
	{
		// Method 1 is FILE_CURRENT with a zero distance, so the pointer does not move and only its
		// current position is returned.
		return (ulong)((long)Module1.SetFilePointer(*(int*)((int)fileBuf + 12), 0, 0, 1u));
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	[DebuggerStepThrough]
	internal static unsafe bool IsFileAtEnd(OdBaseFileBuf* fileBuf)
	{
		// At end means the current position equals the file size.
		return unchecked(Module1.GetFileSize(*(int*)((int)fileBuf + 12), 0) == Module1.SetFilePointer(*(int*)((int)fileBuf + 12), 0, 0, 1u));
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe void ResetReadFileBuffer(OdRdFileBuf* fileBuf)
	{
		// Teardown runs in reverse of setup: the view at +32 (0 when none), then the mapping
		// handle at +28 (-1 when none), then the file handle at +12.
		uint mappedView = (uint)(*(int*)((int)fileBuf + 32));
		if (mappedView != 0u)
		{
			Module1.UnmapViewOfFile(mappedView);
			*(int*)((int)fileBuf + 32) = 0;
		}
		uint mappingHandle = (uint)(*(int*)((int)fileBuf + 28));
		if (mappingHandle != uint.MaxValue)
		{
			Module1.CloseHandle(mappingHandle);
			*(int*)((int)fileBuf + 28) = -1;
		}
		*(long*)((int)fileBuf + 40) = 0L;
		*(long*)((int)fileBuf + 48) = 0L;
		uint fileHandle = (uint)(*(int*)((int)fileBuf + 12));
		if (fileHandle != uint.MaxValue)
		{
			if (*(sbyte*)((int)fileBuf + 24) != 0)
			{
				Module1.FlushFileBuffers(fileHandle);
			}
			Module1.CloseHandle(*(int*)((int)fileBuf + 12));
			*(int*)((int)fileBuf + 12) = -1;
		}
		Module1.idf((OdString*)((int)fileBuf + 16));
		*(int*)((int)fileBuf + 20) = 0;
		*(sbyte*)((int)fileBuf + 24) = 0;
		*(sbyte*)((int)fileBuf + 8) = 0;
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe ulong GetReadLength(OdRdFileBuf* fileBuf)
	{
		int mapped;
		// A nonzero view at +32 selects the mapped length at +40; otherwise the size comes from
		// the open file.
		if (*(int*)((int)fileBuf + 32) == 0)
		{
			mapped = 0;
		}
		else
		{
			mapped = 1;
		}
		long length;
		if ((byte)mapped != 0)
		{
			length = *(long*)((int)fileBuf + 40);
		}
		else
		{
			length = unchecked(Module1.GetFileSize(*(int*)((int)fileBuf + 12), 0));
		}
		return (ulong)length;
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe ulong GetReadPosition(OdRdFileBuf* fileBuf)
	{
		// A mapped view tracks its own position at +48; otherwise the file pointer is asked.
		int mapped;
		if (*(int*)((int)fileBuf + 32) == 0)
		{
			mapped = 0;
		}
		else
		{
			mapped = 1;
		}
		if ((byte)mapped == 0)
		{
			return (ulong)((long)Module1.SetFilePointer(*(int*)((int)fileBuf + 12), 0, 0, 1u));
		}
		return (ulong)(*(long*)((int)fileBuf + 48));
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[return: MarshalAs(UnmanagedType.U1)]
	[DebuggerStepThrough]
	internal static unsafe bool IsReadAtEnd(OdRdFileBuf* fileBuf)
	{
		int mapped;
		if (*(int*)((int)fileBuf + 32) == 0)
		{
			mapped = 0;
		}
		else
		{
			mapped = 1;
		}
		if (unchecked((byte)mapped) == 0)
		{
			return unchecked((byte)((Module1.GetFileSize(*(int*)((int)fileBuf + 12), 0) == Module1.SetFilePointer(*(int*)((int)fileBuf + 12), 0, 0, 1u)) ? 1 : 0)) != 0;
		}
		int atEnd;
		// When mapped, the end is reached when the position at +48 equals the length at +40.
		if (*(long*)((int)fileBuf + 48) == *(long*)((int)fileBuf + 40))
		{
			atEnd = 1;
		}
		else
		{
			atEnd = 0;
		}
		return (byte)atEnd != 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe ulong SeekWriteBuffer(OdWrFileBuf* fileBuf, long offset, OdDb.FilerSeekType seekType)
	{
		// Pending bytes in the 8192-byte buffer at +28 are written out before seeking; otherwise
		// they would land at the new position instead of where they were queued. The pending count
		// lives at +8220, right after the buffer (28 + 8192 = 8220).
		uint pending = (uint)(*(int*)((int)fileBuf + 8220));
		if (pending != 0u)
		{
			Module1.fdy((OdBaseFileBuf*)fileBuf, (void*)((int)fileBuf + 28), pending);
			*(int*)((int)fileBuf + 8220) = 0;
		}
		return Module1.fds((OdBaseFileBuf*)fileBuf, offset, seekType);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void WriteByte(OdWrFileBuf* fileBuf, byte value)
	{
		int pending = *(int*)((int)fileBuf + 8220);
		uint bufferSize = 8192u;
		// The buffer is flushed only when exactly full. With 8192 bytes pending, all 8192 are
		// written, the count drops to 0, and the new byte goes into slot 0. The count never
		// exceeds 8192 as long as every writer goes through this path or flushes first.
		if (pending == (int)bufferSize)
		{
			Module1.fdy((OdBaseFileBuf*)fileBuf, (void*)((int)fileBuf + 28), bufferSize);
			*(int*)((int)fileBuf + 8220) = 0;
		}
		*(byte*)(*(int*)((int)fileBuf + 8220) + (int)fileBuf + 28) = value;
		*(int*)((int)fileBuf + 8220) = *(int*)((int)fileBuf + 8220) + 1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe ulong GetWritePosition(OdWrFileBuf* fileBuf)
	{
		ulong filePosition = unchecked((ulong)((long)Module1.SetFilePointer(*(int*)((int)fileBuf + 12), 0, 0, 1u)));
		// Logical position is the file pointer plus bytes still buffered. Example: the file
		// pointer is at 1000 with 24 bytes pending, so the result is 1024.
		return (uint)(*(int*)((int)fileBuf + 8220)) + filePosition;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void CloseWriteFileBuffer(OdWrFileBuf* fileBuf)
	{
		// Pending bytes are written only while the byte at +8 is zero; if it is set, they are
		// dropped when the handle closes below.
		if (*(sbyte*)((int)fileBuf + 8) == 0)
		{
			uint pending = (uint)(*(int*)((int)fileBuf + 8220));
			if (pending != 0u)
			{
				Module1.fdy((OdBaseFileBuf*)fileBuf, (void*)((int)fileBuf + 28), pending);
				*(int*)((int)fileBuf + 8220) = 0;
			}
		}
		uint fileHandle = (uint)(*(int*)((int)fileBuf + 12));
		if (fileHandle != uint.MaxValue)
		{
			if (*(sbyte*)((int)fileBuf + 24) != 0)
			{
				Module1.FlushFileBuffers(fileHandle);
			}
			Module1.CloseHandle(*(int*)((int)fileBuf + 12));
			*(int*)((int)fileBuf + 12) = -1;
		}
		Module1.idf((OdString*)((int)fileBuf + 16));
		*(int*)((int)fileBuf + 20) = 0;
		*(sbyte*)((int)fileBuf + 24) = 0;
		*(sbyte*)((int)fileBuf + 8) = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe byte FlushAndGetByte(OdWrFileBuf* fileBuf)
	{
		// Pending output is flushed before fdv reads, so the read sees everything written so far.
		uint pending = (uint)(*(int*)((int)fileBuf + 8220));
		if (pending != 0u)
		{
			Module1.fdy((OdBaseFileBuf*)fileBuf, (void*)((int)fileBuf + 28), pending);
			*(int*)((int)fileBuf + 8220) = 0;
		}
		return Module1.fdv((OdBaseFileBuf*)fileBuf);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void WriteBuffer(OdWrFileBuf* fileBuf, void* buffer, uint numBytes)
	{
		// Buffered bytes must reach the file before fdw writes the caller's block directly;
		// otherwise the two would come out of order.
		uint pending = (uint)(*(int*)((int)fileBuf + 8220));
		if (pending != 0u)
		{
			Module1.fdy((OdBaseFileBuf*)fileBuf, (void*)((int)fileBuf + 28), pending);
			*(int*)((int)fileBuf + 8220) = 0;
		}
		Module1.fdw((OdBaseFileBuf*)fileBuf, buffer, numBytes);
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void CopyWriteBufferTo(OdWrFileBuf* fileBuf, OdStreamBuf* pDestination, ulong sourceStart, ulong sourceEnd)
	{
		// Buffered bytes are flushed first so the range handed to fea includes them.
		uint pending = (uint)(*(int*)((int)fileBuf + 8220));
		if (pending != 0u)
		{
			Module1.fdy((OdBaseFileBuf*)fileBuf, (void*)((int)fileBuf + 28), pending);
			*(int*)((int)fileBuf + 8220) = 0;
		}
		Module1.fea((OdBaseFileBuf*)fileBuf, pDestination, sourceStart, sourceEnd);
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ulong GetWriteLength(OdWrFileBuf* fileBuf)
	{
		ulong fileSize = unchecked((ulong)((long)Module1.GetFileSize(*(int*)((int)fileBuf + 12), 0)));
		ulong filePosition = unchecked((ulong)((long)Module1.SetFilePointer(*(int*)((int)fileBuf + 12), 0, 0, 1u)));
		ulong end = (uint)(*(int*)((int)fileBuf + 8220)) + filePosition;
		// Length is the larger of the on-disk size and the logical end of buffered data. Example:
		// size 500, pointer 500, 30 pending gives 530. After a seek back to 100 with 30 pending,
		// 130 < 500, so 500 is returned.
		if (end > fileSize)
		{
			return end;
		}
		return fileSize;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void ReleaseRefCounter(RefCountedObject* obj)
	{
		// The counter lives 4 bytes into the object.
		Module1.jpz((OdRefCounter*)((int)obj + 4));
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int GetRefCount(RefCountedObject* obj)
	{
		return Module1.jmx((OdRefCounter*)((int)obj + 4));
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void SetWindowFont(CWnd* window, CFont* pFont, int bRedraw)
	{
		int wParam;
		if (pFont == null)
		{
			wParam = 0;
		}
		else
		{
			wParam = *(int*)((int)pFont + 4);
		}
		// Message 48 is WM_SETFONT. The HFONT is taken from +4 of the CFont, and a null font sends
		// 0, which asks for the system font. The window handle is at +32.
		Module1.SendMessageA(*(int*)((int)window + 32), 48u, (uint)wParam, (uint)bRedraw);
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe TextString* GetStringAt(CStringArray* array, int nIndex)
	{
		// Valid indices are 0 to count - 1, with count at +8. Anything else raises through
		// AfxThrowInvalidArgException.
		if (nIndex >= 0 && nIndex < *(int*)((int)array + 8))
		{
			// Elements are 4-byte slots starting at the pointer held at +4.
			return (TextString*)(nIndex * 4 + *(int*)((int)array + 4));
		}
		Module1.AfxThrowInvalidArgException();
		// Reached only if the throw above returns.
		return null;
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	[SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
	internal static unsafe uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** Arguments)
	{
		// Forwards to the ANSI variant, so lpBuffer receives single-byte text.
		return Module1.FormatMessageA(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
	}

	[SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType)
	{
		// The ANSI variant is used, so both strings must be single-byte text.
		return Module1.MessageBoxA(hWnd, lpText, lpCaption, uType);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe OdGePoint3d* SetPoint3d(OdGePoint3d* point, double xx, double yy, double zz)
	{
		*(double*)point = xx;
		*(double*)((int)point + 8) = yy;
		*(double*)((int)point + 16) = zz;
		return point;
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe OdGeExtents3d* ResetExtents(OdGeExtents3d* extents)
	{
		*(double*)extents = 1E+20;
		*(double*)((int)extents + 8) = 1E+20;
		*(double*)((int)extents + 16) = 1E+20;
		*(double*)((int)extents + 24) = -1E+20;
		*(double*)((int)extents + 24 + 8) = -1E+20;
		*(double*)((int)extents + 24 + 16) = -1E+20;
		return extents;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe void IncrEntCounter(OdDbEntity* pEnt)
	{
		// Only the first ffi test that matches increments a counter. Moving a branch earlier or
		// later can change which counter an entity is tallied under. An entity that matches none
		// of the tests is not counted at all.
		if (Module1.ffi((OdRxObject*)pEnt, Module1.ifz()))
		{
			Module1.bve = Module1.bve + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iih()))
		{
			Module1.buy = Module1.buy + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iig()))
		{
			Module1.bvi = Module1.bvi + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ige()))
		{
			Module1.bwa = Module1.bwa + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ikf()))
		{
			Module1.buu = Module1.buu + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iio()))
		{
			Module1.bvh = Module1.bvh + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iiw()))
		{
			Module1.bvg = Module1.bvg + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ifq()))
		{
			Module1.buq = Module1.buq + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ihq()))
		{
			Module1.bux = Module1.bux + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ikh()))
		{
			Module1.bvu = Module1.bvu + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.hvm()))
		{
			Module1.bvx = Module1.bvx + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.igx()))
		{
			Module1.bwd = Module1.bwd + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ikl()))
		{
			Module1.bwf = Module1.bwf + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ike()))
		{
			Module1.buz = Module1.buz + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.igq()))
		{
			Module1.buo = Module1.buo + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iht()))
		{
			Module1.bvp = Module1.bvp + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.igk()))
		{
			Module1.bvk = Module1.bvk + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ihp()))
		{
			Module1.bwh = Module1.bwh + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.igp()))
		{
			Module1.bvv = Module1.bvv + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.igr()))
		{
			Module1.buw = Module1.buw + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iim()))
		{
			Module1.bup = Module1.bup + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iin()))
		{
			Module1.bvs = Module1.bvs + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ifr()))
		{
			Module1.buv = Module1.buv + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.igy()))
		{
			Module1.bwb = Module1.bwb + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.igs()))
		{
			Module1.bvn = Module1.bvn + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ikg()))
		{
			Module1.bur = Module1.bur + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ihs()))
		{
			Module1.bva = Module1.bva + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ijq()))
		{
			Module1.but = Module1.but + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ikd()))
		{
			Module1.bvj = Module1.bvj + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ikc()))
		{
			Module1.bvm = Module1.bvm + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.igt()))
		{
			Module1.bus = Module1.bus + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ign()))
		{
			Module1.bvd = Module1.bvd + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ikq()))
		{
			Module1.bvl = Module1.bvl + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ija()))
		{
			Module1.bvy = Module1.bvy + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iji()))
		{
			Module1.bvq = Module1.bvq + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iie()))
		{
			Module1.bvc = Module1.bvc + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iip()))
		{
			Module1.bvo = Module1.bvo + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ikp()))
		{
			Module1.bvz = Module1.bvz + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.iiq()))
		{
			Module1.bvw = Module1.bvw + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ijj()))
		{
			Module1.bwg = Module1.bwg + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.igz()))
		{
			Module1.bvb = Module1.bvb + 1;
		}
		else if (Module1.ffi((OdRxObject*)pEnt, Module1.ikb()))
		{
			Module1.bvf = Module1.bvf + 1;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe tagTransRules* ResetTransRules(tagTransRules* rules)
	{
		*(int*)((int)rules + 52) = 0;
		*(int*)((int)rules + 56) = 0;
		*(int*)((int)rules + 76) = 0;
		return rules;
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseAuditInfo(OdDbAuditInfo* auditInfo)
	{
		Module1.ijl((OdAuditInfo*)auditInfo);
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe OdDbObject* GetObject(ObjectPointer* pointer)
	{
		return (OdDbObject*)*(int*)pointer;
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe OdDbDatabase* GetDatabase(ObjectHandle* handle)
	{
		return (OdDbDatabase*)*(int*)handle;
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe OdDbDatabase* GetOwnerDatabase(ObjectHandle* handle)
	{
		return (OdDbDatabase*)*(int*)handle;
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe OdDbObjectIterator* GetObjectIterator(ObjectIteratorHandle* handle)
	{
		return (OdDbObjectIterator*)*(int*)handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe OdDbBlockTableRecord* GetBlockTableRecord(BlockRecordHandle* handle)
	{
		return (OdDbBlockTableRecord*)*(int*)handle;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe EntityPointer* SetEntityPointer(EntityPointer* pointer, OdBaseObjectPtr* pObject)
	{
		*(int*)pointer = 0;
		Module1.fhs(pointer, *(int*)pObject);
		return pointer;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe OdDbEntity* GetEntity(EntityPointer* pointer)
	{
		return (OdDbEntity*)*(int*)pointer;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe EntityPointerAlt* SetDbEntityPointer(EntityPointerAlt* pointer, OdBaseObjectPtr* pObject)
	{
		*(int*)pointer = 0;
		Module1.fht(pointer, *(int*)pObject);
		return pointer;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe OdDbSymbolTableIterator* GetSymbolTableIterator(SymbolIteratorHandle* handle)
	{
		return (OdDbSymbolTableIterator*)*(int*)handle;
	}

	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	internal static unsafe ObjectPointerHolder* SetObjectPointer(ObjectPointerHolder* pointer, OdBaseObjectPtr* pObject)
	{
		*(int*)pointer = 0;
		Module1.fhu(pointer, *(int*)pObject);
		return pointer;
	}

	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe LayerPointer* SetLayerPointer(LayerPointer* pointer, OdBaseObjectPtr* pObject)
	{
		*(int*)pointer = 0;
		Module1.fhv(pointer, *(int*)pObject);
		return pointer;
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe OdDbLayerTableRecord* GetLayerTableRecord(LayerPointer* pointer)
	{
		return (OdDbLayerTableRecord*)*(int*)pointer;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe LinetypePointer* SetLinetypePointer(LinetypePointer* pointer, OdBaseObjectPtr* pObject)
	{
		*(int*)pointer = 0;
		Module1.fhw(pointer, *(int*)pObject);
		return pointer;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe OdDbLinetypeTableRecord* GetLinetypeTableRecord(LinetypePointer* pointer)
	{
		return (OdDbLinetypeTableRecord*)*(int*)pointer;
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe ViewportPointer* SetViewportPointer(ViewportPointer* pointer, OdBaseObjectPtr* pObject)
	{
		*(int*)pointer = 0;
		Module1.fhy(pointer, *(int*)pObject);
		return pointer;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ViewportTablePointer* SetViewportTablePointer(ViewportTablePointer* pointer, OdBaseObjectPtr* pObject)
	{
		*(int*)pointer = 0;
		Module1.fhz(pointer, *(int*)pObject);
		return pointer;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe OdDbViewport* GetViewport(ViewportTablePointer* pointer)
	{
		return (OdDbViewport*)*(int*)pointer;
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe OdDbViewportTable* GetViewportTable(BaseObjectHandleTwo* handle)
	{
		return (OdDbViewportTable*)*(int*)handle;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ViewportRecordPointer* SetViewportRecordPointer(ViewportRecordPointer* pointer, OdBaseObjectPtr* pObject)
	{
		*(int*)pointer = 0;
		Module1.fia(pointer, *(int*)pObject);
		return pointer;
	}

	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	[DebuggerStepThrough]
	internal static unsafe OdDbViewportTableRecord* GetViewportTableRecord(ViewportRecordPointer* pointer)
	{
		return (OdDbViewportTableRecord*)*(int*)pointer;
	}

	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe DumperPointer* SetDumperPointer(DumperPointer* pointer, OdBaseObjectPtr* pObject)
	{
		*(int*)pointer = 0;
		Module1.fib(pointer, *(int*)pObject);
		return pointer;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe OdDbEntity_Dumper* GetDumper(DumperPointer* pointer)
	{
		return (OdDbEntity_Dumper*)*(int*)pointer;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OdZero(double x, double tol)
	{
		int isZero;
		if (x <= tol)
		{
			int aboveLower;
			if (x >= -tol)
			{
				aboveLower = 1;
			}
			else
			{
				aboveLower = 0;
			}
			isZero = aboveLower;
		}
		else
		{
			isZero = 0;
		}
		return (byte)isZero != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OdNonZero(double x, double tol)
	{
		int isNonZero;
		if (x <= tol)
		{
			int belowLower;
			if (x >= -tol)
			{
				belowLower = 0;
			}
			else
			{
				belowLower = 1;
			}
			isNonZero = belowLower;
		}
		else
		{
			isNonZero = 1;
		}
		return (byte)isNonZero != 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[HandleProcessCorruptedStateExceptions]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNullObjectId(OdDbObjectId* id)
	{
		// An id is null when its first 4-byte field is zero.
		return unchecked((byte)((*(int*)id == 0) ? 1 : 0)) != 0;
	}
}
