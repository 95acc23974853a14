/*
 * Field-less struct with an empty assignment; Module1 casts preview container pointers to it
 * before calling heh.
 */
using System.Runtime.CompilerServices;

namespace std;

[Microsoft.VisualC.DebugInfoInPDB]
[NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
internal struct PreviewAllocator
{
	[SpecialName]
	public static unsafe void AssignPreviewAllocator(PreviewAllocator* d, PreviewAllocator* f)
	{
	}
}
