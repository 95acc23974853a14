/*
 * Declares a field-less struct whose assignment method is empty, so copying changes nothing.
 */
using System.Runtime.CompilerServices;

namespace std;

[Microsoft.VisualC.DebugInfoInPDB]
[NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
internal struct PlaceholderTypeF
{
	[SpecialName]
	public static unsafe void AssignPlaceholderTypeF(PlaceholderTypeF* d, PlaceholderTypeF* f)
	{
	}
}
