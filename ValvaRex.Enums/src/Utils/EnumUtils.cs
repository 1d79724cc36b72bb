/*
 * Uses reflection to map enum members to strings taken from their custom attributes, and back
 * again. GetAttribute does the core work: it finds the field named by the value's ToString and
 * applies a selector to the first matching attribute on it. The GetValues overloads call it once
 * per member, in Enum.GetValues order. FromAttribute goes the other way, walking the declared
 * fields from a predicate to a member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ValvaRex.Enums.Utils
{
    public static class EnumUtils
    {
        public static IEnumerable<T> GetValues<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }
        /// <summary>
        /// Members with no attribute, or whose selector returns null, are dropped, so the list can
        /// be shorter than the enum.
        /// </summary>
        public static IEnumerable<string> GetValues<TEnum, TAttribute>(Func<TAttribute, string> result)
        {
            var values = new List<string>();
            foreach (TEnum value in Enum.GetValues(typeof(TEnum)).Cast<TEnum>())
            {
                string res = GetAttribute<TEnum, TAttribute>(value, result);
                if (res != null)
                    values.Add(res);
            }
            return values;
        }
        /// <summary>
        /// Every member yields one pair, even when the key or value is null, so keys may repeat.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, string>> GetValues<TEnum, TAttribute, TAttribute2>(Func<TAttribute, string> key, Func<TAttribute2, string> value)
        {
            var values = new List<KeyValuePair<string, string>>();
            foreach (TEnum enumValue in Enum.GetValues(typeof(TEnum)).Cast<TEnum>())
            {
                string k = GetAttribute<TEnum, TAttribute>(enumValue, key);
                string v = GetAttribute<TEnum, TAttribute2>(enumValue, value);
                values.Add(new KeyValuePair<string, string>(k, v));
            }
            return values;
        }
        public static string GetAttribute<TEnum, TAttribute>(TEnum enumValue, Func<TAttribute, string> result, string defaultValue = null)
        {
            // Combined flags, or numbers with no declared member, give a ToString that names no
            // field, so defaultValue comes back.
            var memberInfo = enumValue.GetType().GetTypeInfo().GetDeclaredField(enumValue.ToString());

            if (null != memberInfo)
            {
                object[] attributes = memberInfo.GetCustomAttributes(typeof(TAttribute), true).ToArray();
                if (attributes != null && attributes.Length > 0)
                {
                    // The selector's result is returned as it is, even when null, instead of
                    // defaultValue.
                    return result((TAttribute)attributes[0]);
                }
            }

            return defaultValue;
        }
        public static TEnum FromAttributeOrDefault<TEnum, TAttribute>(Func<TAttribute, bool> filter) where TEnum : struct
        {
            // Without a match this is the zero value, which need not be a declared member.
            var ris = FromAttribute<TEnum, TAttribute>(filter);
            return (ris.HasValue ? ris.Value : default(TEnum));
        }
        /// <summary>
        /// The first field in reflection order that has any attribute passing the filter wins; null
        /// means nothing matched.
        /// </summary>
        public static Nullable<TEnum> FromAttribute<TEnum, TAttribute>(Func<TAttribute, bool> filter) where TEnum : struct
        {
            var tEnum = typeof(TEnum);
            foreach (var fieldInfo in tEnum.GetTypeInfo().DeclaredFields)
            {
                var attributes = fieldInfo.GetCustomAttributes(typeof(TAttribute), true).ToArray();

                if (attributes != null && attributes.Length > 0)
                {
                    foreach (var attribute in attributes)
                    {
                        if (filter((TAttribute)attribute))
                        {
                            return (TEnum)fieldInfo.GetValue(null);
                        }
                    }

                }

            }
            return null;
        }
    }
}
