/*
 * Copies a 24-byte point as three consecutive doubles at offsets 0, 8 and 16, reading from the
 * second pointer into the first.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct OdGePoint3d
{
	[SpecialName]
	public static unsafe void AssignPoint3d(OdGePoint3d* d, OdGePoint3d* f)
	{
		*(double*)d = *(double*)f;
		*(double*)((byte*)d + 8L) = *(double*)((byte*)f + 8L);
		*(double*)((byte*)d + 16L) = *(double*)((byte*)f + 16L);
	}
}
