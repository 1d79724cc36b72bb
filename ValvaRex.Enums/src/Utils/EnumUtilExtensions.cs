/*
 * Exposes EnumUtils.GetAttribute as an extension method on struct values, passing the selector and
 * fallback straight through.
 */
using System;

namespace ValvaRex.Enums.Utils
{
    public static class EnumUtilExtensions
    {
        public static string GetAttribute<TEnum, TAttribute>(this TEnum enumValue, Func<TAttribute, string> result, string defaultValue = null)
            where TEnum : struct
            where TAttribute : Attribute
        {
            return EnumUtils.GetAttribute<TEnum, TAttribute>(enumValue, result, defaultValue);
        }
    }
}
