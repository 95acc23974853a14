/*
 * Gives a 4-byte opaque string copy and release operations that pass their pointers unchanged to
 * Module1.esc and Module1.hij.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Microsoft.VisualC.DebugInfoInPDB]
[NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct OdString
{
	[SpecialName]
	public static unsafe void AssignOdString(OdString* d, OdString* f)
	{
		Module1.esc(d, f);
	}

	[SpecialName]
	public static unsafe void ReleaseOdString(OdString* d)
	{
		Module1.hij(d);
	}
}
