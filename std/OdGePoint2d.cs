/*
 * Mirrors a 16-byte native point as raw memory, and assignment copies its two doubles directly,
 * with no native call and no release step.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The declared size must stay 16 so both offsets written by the copy stay inside the struct.
/// </summary>
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct OdGePoint2d
{
	/// <summary>
	/// Copies both 8-byte coordinates, X then Y.
	/// </summary>
	[SpecialName]
	public static unsafe void AssignPoint2d(OdGePoint2d* d, OdGePoint2d* f)
	{
		*(double*)d = *(double*)f;
		*(double*)((byte*)d + 8L) = *(double*)((byte*)f + 8L);
	}
}
