/*
 * Orders strings so that null and empty ones gather at one end: after all others in ascending mode
 * and before them in descending mode.
 */
using System;
using System.Collections.Generic;

namespace TaltaTor.Core.Utils
{
    /// <summary>
    /// Comparatore di stringhe che posiziona le stringhe vuote in ultimo o all'inizio (a seconda della proprietà IsDescending)
    /// </summary>
    public class EmptyStringsComparer : IComparer<String>
    {
        private bool _IsDescending;

        public EmptyStringsComparer() : this(false){}

        public EmptyStringsComparer(bool isDescending)
        {
            _IsDescending = isDescending;
        }

        /// <summary>
        /// _IsDescending only moves the empties. Two non-empty strings are compared with
        /// culture-sensitive string.Compare in ascending order either way. Example: an ascending
        /// sort of "", "b", "a" gives a, b, "".
        /// </summary>
        public int Compare(string x, string y)
        {
            if (string.IsNullOrEmpty(y) && !string.IsNullOrEmpty(x))
            {
                if (_IsDescending)
                    return 1;
                else
                    return -1;
            }
            else if (!string.IsNullOrEmpty(y) && string.IsNullOrEmpty(x))
            {
                if (_IsDescending)
                    return -1;
                else
                    return 1;
            }

            return string.Compare(x, y);
        }
    }
}
