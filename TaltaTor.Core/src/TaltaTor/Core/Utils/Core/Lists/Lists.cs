/*
 * Adds indexOf to string arrays: the first position whose element equals the value with ordinal
 * string equality, or -1 when none matches.
 */
namespace TaltaTor.Core.Utils.Core.Lists
{
    public class Lists
    {
    }

    public static class ListExtensions
    {
        public static int indexOf(this string[] _stringList, string value)
        {
            for (int i = 0; i < _stringList.Length; i++)
            {
                if (_stringList[i] == value)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
