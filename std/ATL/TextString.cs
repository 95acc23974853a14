/*
 * Gives a 4-byte opaque text value its copy and release operations, each passing both pointers
 * unchanged to Module1.hhm and Module1.hhn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL;

[Microsoft.VisualC.MiscellaneousBits(64)]
[NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct TextString
{
	[SpecialName]
	public static unsafe void AssignTextString(TextString* d, TextString* f)
	{
		Module1.hhm(d, f);
	}

	[SpecialName]
	public static unsafe void ReleaseTextString(TextString* d)
	{
		Module1.hhn(d);
	}
}
