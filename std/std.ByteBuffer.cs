/*
 * A 16-byte header whose copy goes through Module1.epb and whose release frees the block at offset
 * 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std;

[NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ByteBuffer
{
	[SpecialName]
	public static unsafe void AssignByteBuffer(ByteBuffer* d, ByteBuffer* f)
	{
		Module1.epb(d, f);
	}

	[SpecialName]
	public static unsafe void ReleaseByteBuffer(ByteBuffer* d)
	{
		// All three words are cleared even when nothing was freed, so repeating the release skips
		// delete.
		uint num = (uint)(*(int*)((byte*)d + 4L));
		if (num != 0)
		{
			Module1.delete((uint*)(nint)num);
		}
		*(int*)((byte*)d + 4L) = 0;
		*(int*)((byte*)d + 8L) = 0;
		*(int*)((byte*)d + 12L) = 0;
	}
}
