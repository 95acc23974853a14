/*
 * Declares a field-less struct whose assignment method is empty, so copying changes nothing.
 */
using System.Runtime.CompilerServices;

namespace std;

[Microsoft.VisualC.DebugInfoInPDB]
[NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
internal struct PlaceholderTypeD
{
	[SpecialName]
	public static unsafe void AssignPlaceholderTypeD(PlaceholderTypeD* d, PlaceholderTypeD* f)
	{
	}
}
