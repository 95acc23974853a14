/*
 * Declares a field-less struct whose assignment method is empty, so copying changes nothing.
 */
using System.Runtime.CompilerServices;

namespace std;

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[NativeCppClass]
internal struct PlaceholderTypeI
{
	[SpecialName]
	public static unsafe void AssignPlaceholderTypeI(PlaceholderTypeI* d, PlaceholderTypeI* f)
	{
	}
}
