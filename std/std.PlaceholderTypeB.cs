/*
 * Declares a field-less struct whose assignment method is empty, so copying changes nothing.
 */
using System.Runtime.CompilerServices;

namespace std;

[Microsoft.VisualC.MiscellaneousBits(64)]
[NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct PlaceholderTypeB
{
	[SpecialName]
	public static unsafe void AssignPlaceholderTypeB(PlaceholderTypeB* d, PlaceholderTypeB* f)
	{
	}
}
