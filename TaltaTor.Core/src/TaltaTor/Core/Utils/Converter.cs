/*
 * Formats numbers, dates and boxed values as display strings and parses user input back. It uses
 * the same missing-value sentinels as the business objects: int.MinValue, float.MinValue,
 * double.MinValue and DateTime.MinValue format as an empty string, and empty input parses to the
 * sentinel. Numbers are rounded either to a fixed count of decimals or to a decimal count derived
 * from a wanted count of significant digits, within the 0..15 range that Math.Round accepts.
 * Parsing uses the current culture and turns a FormatException into an InputException that carries
 * a translated message.
 */
using System;
using System.ComponentModel;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.VB;
using TaltaTor.Core.Base;
using System.Globalization;

namespace TaltaTor.Core.Utils
{
    /// <summary>
    /// Classe di convertibilità da stringa
    /// </summary>
    public class Converter
    {
        /// <summary>
        /// int.MinValue is the missing-integer sentinel and prints as an empty string; every other
        /// value, negatives included, prints with ToString.
        /// </summary>
        public static string FormatInteger(int n)
        {
            if (n == int.MinValue)
                return "";
            else
                return n.ToString();
        }

        /// <summary>
        /// A negative digits value means a count of significant digits; zero or positive means a
        /// fixed count of decimals shown with the n format. Example: n = 1234.5678 and digits = -3
        /// give 3 - floor(3.09) - 1 = -1, which is clamped to 0, so the result is 1235. With digits
        /// = 2 the result is 1,234.57 in a culture with comma grouping.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete("This method is deprecated: usa altri metodi come il FormatNumberWithDecimals o il FormatNumberWithSignificativeDigits")]
        public static string FormatNumber(double n, int digits)
        {
            // Comparing with float.MinValue catches a float sentinel after it has been widened to
            // double, so both sentinels print as empty.
            if (n == float.MinValue)
                return "";
            else if (n == double.MinValue)
                return "";
            else if (n <= 0)
            {
                // Zero and negative numbers skip rounding and print in full.
                return n.ToString();
            }
            else
            {
                double max;
                string s;
                double d;
                if (digits < 0)
                {
                    max = Math.Abs(n);
                    if (max == 0)
                        max = 1;
                    digits = System.Convert.ToInt32(-digits - Math.Floor(Math.Log10(max)) - 1);
                    digits = Math.Max(digits, 0);
                    // Math.Round accepts at most 15 decimals, so the derived count is capped here.
                    if (digits > 15)
                        digits = 15;
                    s = string.Empty;
                    try
                    {
                        d = Math.Round(n, digits);
                        s = d.ToString();
                    }
                    catch (ArgumentOutOfRangeException )
                    {
                        s = n.ToString();
                    }
                    return s;
                }
                else
                {
                    if (digits > 15)
                        digits = 15;
                    string ret = string.Empty;
                    try
                    {
                        d = Math.Round(n, digits);
                        // The n specifier adds the culture's group separators and pads with zeros
                        // to exactly digits decimals; for example, 2.5 with 3 gives 2.500.
                        ret = d.ToString("n" + digits.ToString());
                    }
                    catch (ArgumentOutOfRangeException )
                    {
                        ret = n.ToString();
                    }
                    return ret;
                }
            }
        }

        /// <summary>
        /// Formatta la visualizzazione di un numero. I numeri sono arrotondati a 15 cifre significative.
        /// Es: 0.1 diventa 0.1 e non 0.1000000000000000     
        /// </summary>
        /// <param name="n">il numero da formattare</param>
        /// <returns></returns>
        public static string FormatNumber(double n)
        {
            // Fifteen significant digits hide binary rounding noise: 0.1 + 0.2 gives 15 -
            // floor(-0.52) - 1 = 15 decimals and prints as 0.3 instead of 0.30000000000000004.
            return Converter.FormatNumberWithSignificativeDigits(n, 15);
        }

        /// <summary>
        /// Formatta la visualizzazione di un numero. Il numero viene mostrato con un numero fisso di decimali.
        /// I decimali della parte intera sono completamente mostrati anche se sono dei 000.
        /// Es: se si passa il numero 13.111111 ed il parametro numberOfDecimals è 4, otterrai 13.1111
        /// Es: se si passa il numero 13.1 ed il parametro numberOfDecimals è 4, otterrai 13.1000        
        /// </summary>
        /// <param name="n">il numero da formattare</param>
        /// <returns></returns>
        public static string FormatNumberWithDecimals(double n, int numberOfDecimals)
        {
            // Counts outside 0..15 are rejected here, whereas the derived count in the
            // significant-digit method is clamped.
            if ((numberOfDecimals < 0) || (numberOfDecimals > 15))
                throw new ArgumentOutOfRangeException("numberOfDecimals");

            if (n == float.MinValue)
                return "";
            else if (n == double.MinValue)
                return "";
            else
            {
                string ret = string.Empty;
                try
                {
                    // The value is rounded first and then formatted with the n specifier, which
                    // adds the current culture's group separators; for example, 1234.5 with 2
                    // decimals gives 1,234.50 in en-US.
                    ret = Math.Round(n, numberOfDecimals).ToString("n" + numberOfDecimals.ToString());
                }
                catch (ArgumentOutOfRangeException )
                {
                    ret = n.ToString();
                }
                return ret;
            }
        }

        /// <summary>
        /// Formatta la visualizzazione di un numero. Il numero viene mostrato con un numero fisso di cifre significative.
        /// Le cifre prima e dopo la virgola possono avere un numero differente di cifre significative.
        /// Es: se si passa il numero 13.111111 ed il parametro significativeDigits è 4, otterrai 13.11
        /// </summary>
        /// <param name="n">il numero da formattare</param>
        /// <returns></returns>
        public static string FormatNumberWithSignificativeDigits(double n, int significativeDigits)
        {
            if ((significativeDigits < 0) || (significativeDigits > 15))
                throw new ArgumentOutOfRangeException("significativeDigits");

            if (n == float.MinValue)
                return "";
            else if (n == double.MinValue)
                return "";
            else if (n == 0)
            {
                // Zero is returned without rounding.
                return n.ToString();
            }
            else
            {
                double max = Math.Abs(n);
                if (max == 0)
                    max = 1;
                // The decimal count is the wanted significant digits minus the number of integer
                // digits. Example: 13.111111 with 4 gives floor(log10 13.1) = 1, so 4 - 1 - 1 = 2
                // decimals and 13.11. For 0.001234 with 3, floor = -3, so 3 + 3 - 1 = 5 decimals
                // and 0.00123.
                significativeDigits = System.Convert.ToInt32(significativeDigits - Math.Floor(Math.Log10(max)) - 1);
                // A negative count means the integer part alone already has more digits than
                // wanted. It is clamped to 0, so integer digits are never dropped: 123456 with 4
                // gives -2, then 0, and prints 123456.
                significativeDigits = Math.Max(significativeDigits, 0);
                string ret = string.Empty;
                if (significativeDigits > 15)
                    significativeDigits = 15;

                try
                {
                    // Plain ToString adds no group separators and no trailing zeros, unlike
                    // FormatNumberWithDecimals.
                    ret = Math.Round(n, significativeDigits).ToString();
                }
                catch (ArgumentOutOfRangeException )
                {
                    ret = n.ToString();
                }
                return ret;
            }
        }



        /// <summary>
        /// These three date formatters use the current culture's short patterns, and each prints
        /// DateTime.MinValue as an empty string.
        /// </summary>
        public static string FormatDateTime(DateTime d)
        {
            if (d == DateTime.MinValue)
                return "";
            else
                return d.ToShortDateString() + " " + d.ToShortTimeString();
        }

        public static string FormatDate(DateTime d)
        {
            if (d == DateTime.MinValue)
                return "";
            else
                return d.ToShortDateString();
        }

        public static string FormatTime(DateTime d)
        {
            if (d == DateTime.MinValue)
                return "";
            else
                return d.ToShortTimeString();
        }

        public static string FormatVar(object x)
        {
            // DBNull and null both print empty. Each supported type goes to its own formatter, so
            // sentinels still print empty: float is widened to double and shown with 15
            // significant digits, and DateTime shows only the date. Any other type, such as a
            // boxed long or decimal, throws GenericException.
            if ((VBConvert.IsDBNull(x) | x == null))
                return "";
            else if (x is string)
                return (string)x;
            else if (x is int)
                return FormatInteger(System.Convert.ToInt32(x));
            else if (x is double)
                return FormatNumber(System.Convert.ToDouble(x));
            else if (x is float)
                return FormatNumber(System.Convert.ToDouble(x));
            else if (x is DateTime)
                return FormatDate(System.Convert.ToDateTime(x));
            else
                throw new GenericException("FormatVar: Unsupported type: " + x.GetType().Name, "$000 000 000 007");
        }

        /// <summary>
        /// Today's and yesterday's dates show a translated word plus the culture's short time.
        /// Older dates show the abbreviated weekday, day, month and 24-hour time, and
        /// DateTime.MinValue shows (?).
        /// </summary>
        public static string AdvDateFormat(DateTime d)
        {
            if (d == DateTime.MinValue)
                return "(?)";
            else
            {
                // Dropping the time part lets the comparison with DateTime.Today match any moment
                // of that day.
                DateTime d1 = new DateTime(d.Year, d.Month, d.Day);
                string sHour = d.ToString("t");
                if (d1 == DateTime.Today)
                    return App.Instance.Lang.GetTranslation("Today") + ", " + sHour;
                else if (d1 == DateTime.Today.AddDays(-1))
                    return App.Instance.Lang.GetTranslation("Yesterday") + ", " + sHour;
                else
                    return d.ToString("ddd d MMM HH:mm");
            }
        }


        // PARSERS
        public static int ParseInteger(string s)
        {
            // Empty or null input parses to the int.MinValue sentinel, the inverse of
            // FormatInteger.
            if (string.IsNullOrEmpty(s))
                return int.MinValue;
            else
            {
                try
                {
                    // int.Parse uses the current culture. Text such as 12.5 or abc becomes an
                    // InputException, while a number beyond the int range raises
                    // OverflowException, which the second catch rethrows.
                    return int.Parse(s);
                }
                catch (FormatException )
                {
                    throw new InputException(App.Instance.Lang.GetTranslation("Invalid number {0}", s));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static double ParseDouble(string s)
        {
            if (string.IsNullOrEmpty(s))
                return double.MinValue;
            else
            {
                try
                {
                    // The first dot or comma becomes the current culture's number decimal
                    // separator, so 12.5 and 12,5 both parse as 12.5 whatever the device culture.
                    string text = SubstituteCharOfFloatingPoint(s);
                    return Convert.ToDouble(text);
                }
                catch (FormatException)
                {
                    throw new InputException(App.Instance.Lang.GetTranslation("Invalid number {0}", s));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private static string SubstituteCharOfFloatingPoint(string text)
        {
            char[] textAsCharVector = text.ToCharArray();
            for (int iCurrIndexInArray = 0; iCurrIndexInArray < textAsCharVector.Length; iCurrIndexInArray++)
            {
                //cerco il carattere dei decimali
                if (((textAsCharVector[iCurrIndexInArray] == '.') | (textAsCharVector[iCurrIndexInArray] == ',')))
                {
                    //vado a sostituirlo
                    textAsCharVector[iCurrIndexInArray] = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
                    // The method returns right after the first replacement, so later dots or
                    // commas stay as they are; with a comma separator, 1.234.5 becomes 1,234.5.
                    return new string(textAsCharVector);
                }
            }

            //se non ci sono riutilizzo la stringa in input
            return new string(textAsCharVector);
        }

        public static float ParseSingle(string s)
        {
            if (string.IsNullOrEmpty(s))
                return float.MinValue;
            else
            {
                try
                {
                    // No separator substitution happens here: float.Parse reads the text with the
                    // current culture's separators only.
                    return float.Parse(s);
                }
                catch (FormatException )
                {
                    throw new InputException(App.Instance.Lang.GetTranslation("Invalid number {0}", s));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static DateTime ParseDate(string s)
        {
            if (string.IsNullOrEmpty(s))
                return DateTime.MinValue;
            else
            {
                //controllo iniziale per le date in input formato stringa iso8601
                try
                {
                    // Text starting with the ISO date for year 1, January 1 maps directly to the
                    // DateTime.MinValue sentinel, whatever time or offset follows, without going
                    // through DateTime.Parse.
                    if (s.StartsWith("0001-01-01"))
                    {
                        return DateTime.MinValue;

                    }
                    else
                    {
                        // Other text is parsed with the current culture; unparseable text becomes
                        // an InputException.
                        return DateTime.Parse(s);

                    }


                }
                catch (FormatException )
                {
                    throw new InputException(App.Instance.Lang.GetTranslation("Invalid date {0}", s));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        #region Converte un nullable nel rispettivo oggetto minValue
        /// <summary>
        /// These map a null nullable to the same sentinel the parsers return for empty input and
        /// the formatters print as empty.
        /// </summary>
        public static int ConvertNullInteger(int? i)
        {
            if (i.HasValue)
                return i.Value;
            else
                return int.MinValue;
        }

        public static double ConvertNullDouble(double? i)
        {
            if (i.HasValue)
                return i.Value;
            else
                return double.MinValue;
        }

        public static float ConvertNullSingle(float? i)
        {
            if (i.HasValue)
                return i.Value;
            else
                return float.MinValue;
        }

        public static DateTime ConvertNullDateTime(DateTime? i)
        {
            if (i.HasValue)
                return i.Value;
            else
                return DateTime.MinValue;
        }

        public static Guid ConvertNullUniqueIdentifier(Guid? i)
        {
            if (i.HasValue)
                return i.Value;
            else
                return Guid.Empty;
        }
        #endregion
    }
}
