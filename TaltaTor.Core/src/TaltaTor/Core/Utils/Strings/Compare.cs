/*
 * Null and empty strings count as equal; others compare ordinally.
 */
#region Namespaces


#endregion

namespace TaltaTor.Core.Utils.Strings
{
    public class Compare
    {
        public static bool AreEquals(string a, string b)
        {
            return (a ?? string.Empty) == (b ?? string.Empty);
        }
    }
}
