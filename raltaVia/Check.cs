/// <summary>
/// Holds one shared static map from strings to integers; it starts as null.
/// </summary>
internal class Check
{
    internal static System.Collections.Generic.Dictionary<string, int>
       Lookup;
}
