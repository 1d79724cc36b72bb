/*
 * Replaces every {key} placeholder with a value, treating a null input, key or value as empty.
 */
#region Namespaces

using System;
using System.Linq;
using System.Text;

#endregion

namespace TaltaTor.Core.Utils.Strings
{
    public class Strings
    {
        public static string ReplaceParams(string sIn, string sKey, string sValue)
        {
            sIn = sIn == null ? "" : sIn;
            sKey = sKey == null ? "" : sKey;
            sValue = sValue == null ? "" : sValue;
            string sKey1 = "{" + sKey + "}";

            int iIndex = sIn.IndexOf(sKey1, 0);
            if (iIndex == -1) return sIn;

            StringBuilder pBuilder = new StringBuilder();

            pBuilder.Append(sIn.Substring(0, iIndex));
            pBuilder.Append(sValue);

            string s = sIn.Substring(iIndex + sKey1.Length);
            // Only the text after the placeholder is processed again, so a value containing {key}
            // is not expanded: "a{x}b{x}" with x = "1" gives "a1b1".
            s = ReplaceParams(s, sKey, sValue);

            pBuilder.Append(s);

            return pBuilder.ToString();
        }
    }
}
