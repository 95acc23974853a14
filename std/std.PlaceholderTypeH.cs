/*
 * Declares a field-less struct whose assignment method is empty, so copying changes nothing.
 */
using System.Runtime.CompilerServices;

namespace std;

[NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
internal struct PlaceholderTypeH
{
	[SpecialName]
	public static unsafe void AssignPlaceholderTypeH(PlaceholderTypeH* d, PlaceholderTypeH* f)
	{
	}
}
