/*
 * Keeps a GCHandle as a 32-bit integer, so copying allocates a fresh handle to the same target and
 * freeing releases it and clears the slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct GcHandleHolder
{
	[SpecialName]
	public unsafe static void CloneGcHandle(GcHandleHolder* d, GcHandleHolder* f)
	{
		// The clone gets its own handle, so each holder is freed independently of the other.
		IntPtr intPtr = new IntPtr(*(int*)f);
		GCHandle gCHandle = (GCHandle)intPtr;
		*(int*)d = (int)((IntPtr)GCHandle.Alloc(((GCHandle)gCHandle).Target)).ToPointer();
	}

	[SpecialName]
	public unsafe static void FreeGcHandle(GcHandleHolder* d)
	{
		// Clearing the slot after Free leaves the holder reading 0.
		IntPtr intPtr = new IntPtr(*(int*)d);
		GCHandle gCHandle = (GCHandle)intPtr;
		((GCHandle)gCHandle).Free();
		*(int*)d = 0;
	}
}
