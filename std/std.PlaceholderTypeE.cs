/*
 * Declares a field-less struct whose assignment method is empty, so copying changes nothing.
 */
using System.Runtime.CompilerServices;

namespace std;

[NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct PlaceholderTypeE
{
	[SpecialName]
	public static unsafe void AssignPlaceholderTypeE(PlaceholderTypeE* d, PlaceholderTypeE* f)
	{
	}
}
