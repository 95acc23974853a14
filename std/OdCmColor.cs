/*
 * Gives a 16-byte opaque value copy and release operations that pass their pointers straight to
 * Module1.jno and Module1.iqz, adding nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Microsoft.VisualC.MiscellaneousBits(64)]
[NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct OdCmColor
{
	[SpecialName]
	public static unsafe void AssignCmColor(OdCmColor* d, OdCmColor* f)
	{
		Module1.jno(d, f);
	}

	[SpecialName]
	public static unsafe void ReleaseCmColor(OdCmColor* d)
	{
		Module1.iqz(d);
	}
}
