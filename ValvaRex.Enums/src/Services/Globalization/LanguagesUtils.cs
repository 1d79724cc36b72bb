/*
 * Maps each Languages value to and from a CultureInfo through its ValvaRex code, and picks .NET
 * date and time format strings for a language. Only "en-US" gets month-first, 12-hour patterns
 * with an AM/PM marker. Every other language, and a null or empty string, gets day-first, 24-hour
 * patterns. The Languages overloads build the culture with ToCultureInfo and then run the same
 * name test as the string overloads. The two extension classes at the end only forward to
 * LanguagesUtils.
 */
using ValvaRex.Enums.Utils;
using System.Globalization;
using System;

namespace ValvaRex.Enums.Services.Globalization
{
    public static class LanguagesUtils
    {
        public static Languages? FromCultureInfo(CultureInfo cultureInfo)
        {
            Languages? language = null;

            // First pass: the whole culture name, such as "en-US", is matched against each value's
            // code, ignoring case, and the first hit stops the loop.
            foreach (var val in ValvaRex.Enums.Utils.EnumUtils.GetValues<Languages>())
            {
                if (val.GetValvaRexValue().Equals(cultureInfo.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    language = val;
                    break;
                }
            }

            // The prefix fallback runs for names of two characters or more, so a bare two-letter
            // name such as "it" takes the first value whose code starts with it. The order of the
            // enum values decides which value wins.
            if (!language.HasValue && cultureInfo.Name.Length >= 2)
            {
                var lang = cultureInfo.Name.Substring(0, 2);
                foreach (var val in ValvaRex.Enums.Utils.EnumUtils.GetValues<Languages>())
                {
                    if (val.GetValvaRexValue().Substring(0, 2).Equals(lang, StringComparison.CurrentCultureIgnoreCase))
                    {
                        language = val;
                        break;
                    }
                }
            }

            // Null when neither pass finds a value, for example for a culture whose name is empty,
            // which also skips the prefix pass.
            return language;
        }

        public static CultureInfo ToCultureInfo(Languages language)
        {
            try
            {
                // Any exception while building the culture from the code is swallowed and turns
                // into a null result.
                return new CultureInfo(language.GetValvaRexValue());
            }
            catch (Exception)
            {
            }

            return null;
        }

        public static string GetDateTimeFormat(string language, bool showSeconds = false)
        {
            string dateFormat = "";
            // The match is exact and case-sensitive, so "en-US" gives the US pattern, while
            // "en-us", "en", null or empty fall to the day-first pattern.
            if (!string.IsNullOrEmpty(language) && language.Equals("en-US"))
            {
                dateFormat = "MM/dd/yyyy hh:mm tt";
            }
            else
            {
                dateFormat = "dd/MM/yyyy HH:mm";
            }
            if (showSeconds)
            {
                // Adds seconds after the minutes: "dd/MM/yyyy HH:mm" becomes "dd/MM/yyyy
                // HH:mm:ss", and in the US pattern the seconds land before the "tt" marker.
                dateFormat = dateFormat.Replace(":mm", ":mm:ss");
            }
            return dateFormat;
        }

        public static string GetDateTimeFormat(Languages language, bool showSeconds = false)
        {
            string dateFormat = "";
            // CultureInfo.ToString() returns the culture name, so this is the same "en-US" test as
            // the string overload, run on the culture built from the language code.
            if (language.ToCultureInfo().ToString().Equals("en-US"))
            {
                dateFormat = "MM/dd/yyyy hh:mm tt";
            }
            else
            {
                dateFormat = "dd/MM/yyyy HH:mm";
            }
            if (showSeconds)
            {
                dateFormat = dateFormat.Replace(":mm", ":mm:ss");
            }
            return dateFormat;
        }

        public static string GetShortDateTimeFormat(Languages language)
        {
            string dateFormat = "";
            if (language.ToCultureInfo().ToString().Equals("en-US"))
            {
                dateFormat = "MM/dd/yyyy";
            }
            else
            {
                dateFormat = "dd/MM/yyyy";
            }
            return dateFormat;
        }

        public static string GetShortDateTimeFormat(string language)
        {
            string dateFormat = "";
            if (!string.IsNullOrEmpty(language) && language.Equals("en-US"))
            {
                dateFormat = "MM/dd/yyyy";
            }
            else
            {
                dateFormat = "dd/MM/yyyy";
            }
            return dateFormat;
        }

        public static string GetTimeFormat(string language, bool showSeconds = false)
        {
            string dateFormat = "";
            if (!string.IsNullOrEmpty(language) && language.Equals("en-US"))
            {
                dateFormat = "hh:mm tt";
            }
            else
            {
                dateFormat = "HH:mm";
            }
            if (showSeconds)
            {
                dateFormat = dateFormat.Replace(":mm", ":mm:ss");
            }
            return dateFormat;
        }

        public static string GetTimeFormat(Languages language, bool showSeconds = false)
        {
            // Reuses the string overload through the name of the culture built from the language
            // code.
            return LanguagesUtils.GetTimeFormat(language.ToCultureInfo().ToString(), showSeconds);
        }

        public static string GetDateFormat(string language)
        {
            // The date-only pattern is the same string as the short date-time pattern.
            return LanguagesUtils.GetShortDateTimeFormat(language);
        }

        public static string GetTimeFormat(Languages language)
        {
            return LanguagesUtils.GetTimeFormat(language, false);
        }
    }
    public static class CultureInfoExtensions
    {
        public static Languages? ToLanguage(this CultureInfo cultureInfo)
        {
            return LanguagesUtils.FromCultureInfo(cultureInfo);
        }

    }
    public static class LanguagesExtensions
    {
        public static CultureInfo ToCultureInfo(this Languages language)
        {
            return LanguagesUtils.ToCultureInfo(language);
        }
    }
}
