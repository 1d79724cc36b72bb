using System;
using System.Globalization;
using TaltaTor.Core.Base;

namespace TaltaTor.Core.Utils.Strings
{
    /// <summary>
    /// Class that represents string extensions
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// method extension that gets translation of string 
        /// </summary>
        /// <param name="_string">string in dafault lang</param>
        /// <returns>string translated</returns>
        public static string translate(this string _string)
        {
            return App.Instance.Lang.GetTranslation(_string);
        }

        /// <summary>
        /// If the specified value is an integer, returns the converted integer. Otherwise returns the default value.
        /// </summary>
        /// <param name="value">Value to analyze.</param>
        /// <param name="defaultValue">The default value if the specified value is not a valid integer.</param>
        public static int ToInt32(this string value, int defaultValue = 0)
        {
            // A null, blank or out-of-range value falls back to defaultValue; parsing uses the
            // current culture.
            int convertedValue;
            if (int.TryParse(value, out convertedValue))
            {
                return convertedValue;
            }
            return defaultValue;
        }

        public static int? ToNullableInt32(this string value)
        {
            // Unlike ToInt32, failure yields null rather than a default, so callers can tell
            // invalid from zero.
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            int convertedValue;
            if (int.TryParse(value, out convertedValue))
            {
                return convertedValue;
            }
            return null;
        }

        /// <summary>
        /// If the specified value is a long integer, returns the converted integer. Otherwise returns the default value.
        /// </summary>
        /// <param name="value">Value to analyze.</param>
        /// <param name="defaultValue">The default value if the specified value is not a valid long integer.</param>
        public static long ToInt64(this string value, long defaultValue = 0)
        {
            // A failed parse, including overflow, returns defaultValue.
            long convertedValue;
            if (long.TryParse(value, out convertedValue))
            {
                return convertedValue;
            }
            return defaultValue;
        }

        public static long? ToNullableInt64(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            long convertedValue;
            if (long.TryParse(value, out convertedValue))
            {
                return convertedValue;
            }
            return null;
        }

        /// <summary>
        /// If the specified value is a double, returns the converted double. Otherwise returns the default value.
        /// </summary>
        /// <param name="value">Value to analyze.</param>
        /// <param name="defaultValue">The default value if the specified value is not a valid double.</param>
        public static double ToDouble(this string value, double defaultValue = 0)
        {
            // Parsing follows the current culture, so the decimal separator depends on device
            // settings.
            double convertedValue;
            if (double.TryParse(value, out convertedValue))
            {
                return convertedValue;
            }
            return defaultValue;
        }

        public static double? ToNullableDouble(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            double convertedValue;
            if (double.TryParse(value, out convertedValue))
            {
                return convertedValue;
            }
            return null;
        }

        /// <summary>
        /// If the specified value is a DateTime, returns the converted DateTime. Otherwise returns the default value.
        /// </summary>
        /// <param name="value">Value to analyze.</param>
        /// <param name="defaultValue">The default value if the specified value is not a valid DateTime.</param>
        public static DateTime ToDateTime(this string value, DateTime defaultValue = default(DateTime), string format = "G")
        {
            DateTime convertedValue;
            // The default "G" format is the general date and long time pattern of the current UI
            // culture, so a string written under another culture may fail and return defaultValue.
            if (DateTime.TryParseExact(value, format, CultureInfo.CurrentUICulture, DateTimeStyles.None, out convertedValue))
            {
                return convertedValue;
            }
            return defaultValue;
        }

        public static DateTime? ToNullableDateTime(this string value, string format = "G")
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            DateTime convertedValue;
            // Uses the same current UI culture exact-format rule as ToDateTime.
            if (DateTime.TryParseExact(value, format, CultureInfo.CurrentUICulture, DateTimeStyles.None, out convertedValue))
            {
                return convertedValue;
            }
            return null;
        }

        /// <summary>
        /// If the specified value is a Boolean, returns the converted Boolean. Otherwise returns the default value.
        /// </summary>
        /// <param name="value">Value to analyze.</param>
        /// <param name="defaultValue">The default value if the specified value is not a valid Boolean.</param>
        public static Boolean ToBoolean(this string value, Boolean defaultValue = false)
        {
            Boolean convertedValue;
            // Accepts only "True" or "False" in any case, with surrounding spaces; "1" or "yes"
            // give defaultValue.
            if (Boolean.TryParse(value, out convertedValue))
            {
                return convertedValue;
            }
            return defaultValue;
        }

        public static Boolean? ToNullableBoolean(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            Boolean convertedValue;
            if (Boolean.TryParse(value, out convertedValue))
            {
                return convertedValue;
            }
            return null;
        }
    }
}
