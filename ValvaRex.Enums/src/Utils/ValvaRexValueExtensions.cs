/*
 * Converts between enum members and their ValvaRexValue strings. It can read a member's string,
 * find a member from a string (with or without a zero fallback), or render the string in
 * PascalCase.
 */
using System;
using System.Text.RegularExpressions;

namespace ValvaRex.Enums.Utils
{
    public static class ValvaRexValueExtensions
    {
        public static string GetValvaRexValue<TEnum>(this TEnum value)
            where TEnum : struct
        {
            return value.GetAttribute<TEnum, ValvaRexValue>(result => result.Value);
        }
        public static Nullable<TEnum> AsValvaRexValue<TEnum>(this string value) where TEnum : struct
        {
            // Matching ignores case under the current culture, and the first declared member whose
            // value matches is returned.
            return EnumUtils.FromAttribute<TEnum, ValvaRexValue>(f => f.Value.Equals(value, StringComparison.CurrentCultureIgnoreCase));
        }
        public static TEnum AsValvaRexValueOrDefault<TEnum>(this string value) where TEnum : struct
        {
            return EnumUtils.FromAttributeOrDefault<TEnum, ValvaRexValue>(f => f.Value.Equals(value, StringComparison.CurrentCultureIgnoreCase));
        }
        public static string GetValvaRexValueAsPascalCase<TEnum>(this TEnum value)
            where TEnum : struct
        {
            // Example: "ORDER_TYPE" is lowercased to "order_type". The first letter is then
            // uppercased, giving "Order_type". Each underscore plus the next character then
            // becomes that character uppercased, giving "OrderType".
            Regex firstLetter = new Regex("^(.)");
            Regex underscoreAndLetter = new Regex("(_(.))");
            return underscoreAndLetter.Replace(firstLetter.Replace(value.GetValvaRexValue().ToLower(), (Match m) => { return m.Groups[1].ToString().ToUpper(); }), (Match m) => { return m.Groups[2].ToString().ToUpper(); });
        }
    }
}
