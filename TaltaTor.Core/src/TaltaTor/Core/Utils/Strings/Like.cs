/*
 * Wildcard string matching: a pattern cast to Like is compared with == or != against a string, and
 * the mask becomes an anchored regular expression that is tested against the whole string.
 */
#region Using Statements

using System;
using System.Text.RegularExpressions;

#endregion

namespace TaltaTor.Core.Utils.Strings
{
    public class Like
    {
        private string sPattern;

        private string Pattern
        {
            get { return sPattern; }
            set { sPattern = value; }
        }

        private RegexOptions _Options;

        private RegexOptions Options
        {
            get { return _Options; }
            set { _Options = value; }
        }

        private Like(string sPattern)
            : this(sPattern, RegexOptions.Singleline) { }

        private Like(string sPattern, RegexOptions pOptions)
        {
            Pattern = sPattern; Options = pOptions;
        }

        private bool Matches(string test)
        {
            // A null string throws here instead of counting as a non-match.
            if (test == null)
            {
                throw new ArgumentNullException("test");
            }
            else
            {
                return IsLike(test, Pattern, Options);
            }
        }

        /// <summary>
        /// The explicit cast is how callers build a pattern, as in text == (Like)"A*"; it uses
        /// single-line regex options, so * and ? also match a line break.
        /// </summary>
        public static explicit operator Like(string Source)
        {
            return new Like(Source);
        }

        public static bool operator ==(string first, Like second)
        {
            // A null pattern throws ArgumentNullException; the object cast compares the reference
            // directly.
            if ((object)second == null)
            {
                throw new ArgumentNullException("second");
            }
            else
            {
                return second.Matches(first);
            }
        }

        public static bool operator !=(string First, Like second)
        {
            // Inherits the null checks of ==, so a null on either side throws here too.
            return !(First == second);
        }

        private static bool IsLike(string value, string mask)
        {
            // With RegexOptions.None, the dot made from * or ? does not match a line break.
            return IsLike(value, mask, RegexOptions.None);
        }

        private static bool IsLike(string value, string mask, RegexOptions options)
        {
            // Regex.Escape turns *, ? and # into \*, \? and \#, so only those become wildcards and
            // every other character stays literal; the mask "A*#" gives ^A.*[0-9]$, which matches
            // "AB7" but not "AB".
            string sPattern =
                "^" +
                Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".").Replace(@"\#", "[0-9]") +
                "$";
            return Regex.IsMatch(value, sPattern, options);
        }
    }
}
