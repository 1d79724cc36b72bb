/*
 * Turns CLR values into SQL literal text and splices them into SQL strings. Q dispatches on the
 * runtime type name and writes NULL for null, DBNull, empty strings, MinValue numbers, Guid.Empty
 * and very early dates. GetNullValue returns matching sentinels for most of those types so callers
 * can store "no value" in non-nullable fields. FormatSql puts Q literals in place of '?'
 * placeholders in order. RNT works in the other direction, replacing DBNull or null read from the
 * database with a default.
 */
using System;
using System.Collections;
using System.Globalization;
using TaltaTor.Core.Base.Exceptions;
using System.Text;
using TaltaTor.Core.VB;

namespace TaltaTor.Core.Data
{
    public static class QueryFormatUtility
    {
        /// <summary>
        /// Example: FormatSql("A=? AND B=?", 5, "x?") first gives "A=5 AND B=?" with the pointer at
        /// 4. It then gives "A=5 AND B='x?'" with the pointer at 15, which is past the length of
        /// 14, so the loop stops with both parameters used.
        /// </summary>
        public static string FormatSql(string sql, params object[] par)
        {
            if (par == null)
            {
                return sql;
            }
            if (par.Length == 0)
            {
                return sql;
            }

            string[] sPars = (string[])Array.CreateInstance(typeof(string), par.Length);
            Int32 iPointer;
            Int32 iLa;
            Int32 iPars;

            for (int i = 0; i <= par.Length - 1; i++)
            {
                sPars[i] = Q(par[i]);
            }

            iPointer = 0;
            iLa = 0;
            iPars = 0;
            while (true)
            {
                // IndexOf accepts a start equal to the length but throws beyond it. After a
                // substitution at the very end, the pointer can exceed the length, and this check
                // ends the loop.
                if (iPointer > sql.Length)
                {
                    break;
                }

                iLa = sql.IndexOf("?", iPointer);
                if (iLa == -1)
                {
                    break;
                }

                string Before = sql.Substring(0, iLa);
                string After = sql.Substring(iLa + 1);
                sql = Before + sPars[iPars] + After;

                // Scanning resumes after the inserted literal, so a '?' inside a substituted
                // string is never treated as a placeholder.
                iPointer = Before.Length + sPars[iPars].Length + 1;
                iPars += 1;
            }

            // If there are fewer placeholders than parameters, it throws InputException reporting
            // both counts.
            if (iPars != par.Length)
            {
                throw new InputException(string.Format("Bad parameters value: params={0} replacements={1}", par.Length, iPars));
            }

            return sql;
        }

        /// <summary>
        /// True whenever Q would write NULL, for example for "", Int32.MinValue, Guid.Empty or
        /// DBNull.
        /// </summary>
        public static bool IsNullVar(object x)
        {
            return (Q(x) == "NULL");
        }

        /// <summary>
        /// Writes a hex blob literal with two uppercase digits per byte: {0x0A, 0xFF} gives
        /// x'0AFF', and an empty array gives x''.
        /// </summary>
        public static string Q(byte[] b)
        {
            System.Text.StringBuilder oBuilder = new System.Text.StringBuilder(b.Length * 2 + 2);
            oBuilder.Append("x'");
            for (int i = 0; i <= b.Length - 1; i++)
            {
                oBuilder.Append(b[i].ToString("X2"));
            }
            oBuilder.Append("'");

            return oBuilder.ToString();
        }

        public static string Q(object x)
        {
            if (x == null)
            {
                return "NULL";
            }

            switch (x.GetType().Name.ToLower())
            {
                case "dbnull":
                    {
                        return "NULL";
                    }
                case "string":
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(x)))
                        {
                            return "NULL";
                        }
                        // Single quotes are doubled, so O'Brien becomes 'O''Brien'. An empty
                        // string is written as NULL, not ''.
                        return "'" + Convert.ToString(x).Replace("'", "''") + "'";
                    }
                case "int":
                case "int32":
                case "integer":
                    {
                        if (Convert.ToInt32(x) == Int32.MinValue)
                        {
                            return "NULL";
                        }
                        return Convert.ToInt32(x).ToString(NumberFormatInfo.InvariantInfo);
                    }
                case "int64":
                    {
                        if (Convert.ToInt64(x) == Int64.MinValue)
                        {
                            return "NULL";
                        }
                        return Convert.ToInt64(x).ToString(NumberFormatInfo.InvariantInfo);
                    }
                case "single":
                    {
                        if (Convert.ToSingle(x) == Single.MinValue)
                        {
                            return "NULL";
                        }
                        // A Single is printed from its own round-trip text, so it does not pick up
                        // the extra digits its double form would show. QReal still uses the double
                        // to detect NaN and infinity.
                        return QReal(Convert.ToDouble(x), Convert.ToSingle(x).ToString("R", NumberFormatInfo.InvariantInfo));
                    }
                case "double":
                    {
                        if (Convert.ToDouble(x) == Double.MinValue)
                        {
                            return "NULL";
                        }
                        return QReal(Convert.ToDouble(x), Convert.ToDouble(x).ToString("R", NumberFormatInfo.InvariantInfo));
                    }
                case "decimal":
                    {
                        if (Convert.ToDecimal(x) == decimal.MinValue)
                        {
                            return "NULL";
                        }
                        return Convert.ToDecimal(x).ToString(NumberFormatInfo.InvariantInfo);
                    }
                case "bool":
                case "boolean":
                    {
                        return Convert.ToString((Convert.ToBoolean(x)) ? "1" : "0");
                    }
                case "datetime":
                    {
                        // DateTime.MinValue and any date before the cutoff in this comparison
                        // become NULL.
                        if (Convert.ToDateTime(x) < new DateTime(1900, 1, 1))
                        {
                            return "NULL";
                        }
                        // ConvertTime shifts the value to UTC and treats an Unspecified kind as
                        // local time, so callers must not pass UTC values marked Unspecified.
                        return "'" + System.TimeZoneInfo.ConvertTime(Convert.ToDateTime(x), TimeZoneInfo.Utc).ToString("yyyy-MM-dd HH':'mm':'ss") + "'"; //java oriented, no milliseconds supported by java
                    }
                case "guid":
                    {
                        if (((Guid)x).Equals(Guid.Empty))
                        {
                            return "NULL";
                        }
                        // Written as the blob of ToByteArray, whose first three fields are
                        // little-endian, so the byte order differs from the Guid's text form.
                        return Q(((Guid)x).ToByteArray());
                    }
                case "byte[]":
                    {
                        if (x == null)
                        {
                            return "NULL";
                        }
                        byte[] b = (byte[])x;
                        return Q(b);
                    }
                case "arraylist":
                    {
                        // Builds a parenthesised list such as the one used with IN: {1, "a", null}
                        // becomes (1,'a',NULL), and an empty list becomes ().
                        string ris = "(";
                        ArrayList al_x = (ArrayList)x;
                        foreach (object o in al_x)
                        {
                            ris += Q(o) + ",";
                        }
                        return ris.TrimEnd(Convert.ToChar(",")) + ")";
                    }
                default:
                    {
                        if (x is Enum)
                        {
                            // An enum becomes its integer value through the int case, so an enum
                            // member equal to Int32.MinValue is written as NULL.
                            return Q(Convert.ToInt32(Convert.ToInt32(x)));
                        }
                        else
                        {
                            throw new GenericException("Unable to Q the type: " + x.GetType().Name.ToLower() + " (" + x.ToString() + ")", "$000 000 000 104");
                        }
                    }
            }
        }

        /// <summary>
        /// NaN becomes NULL, infinities get an exponent too large for a double so they still have a
        /// literal form, and finite values keep the text passed in.
        /// </summary>
        private static string QReal(double d, string text)
        {
            if (double.IsNaN(d))
            {
                return "NULL";
            }
            if (double.IsPositiveInfinity(d))
            {
                return "1e999";
            }
            if (double.IsNegativeInfinity(d))
            {
                return "-1e999";
            }
            return text;
        }

        /// <summary>
        /// Returns the value Q writes as NULL for Int32, Int64, Single, Double, Decimal, DateTime
        /// and Guid. Boolean gets false, which Q writes as 0, and any other struct gets its
        /// default.
        /// </summary>
        public static T GetNullValue<T>() where T : struct
        {
            if (typeof(T) == typeof(Int32))
                return (T)Convert.ChangeType(int.MinValue, typeof(T));

            if (typeof(T) == typeof(Int64))
                return (T)Convert.ChangeType(long.MinValue, typeof(T));

            if (typeof(T) == typeof(Single))
                return (T)Convert.ChangeType(Single.MinValue, typeof(T));

            if (typeof(T) == typeof(Single))
                return (T)Convert.ChangeType(Single.MinValue, typeof(T));

            if (typeof(T) == typeof(Double))
                return (T)Convert.ChangeType(Double.MinValue, typeof(T));

            if (typeof(T) == typeof(Decimal))
                return (T)Convert.ChangeType(decimal.MinValue, typeof(T));

            if (typeof(T) == typeof(Boolean))
                return (T)Convert.ChangeType(false, typeof(T));

            if (typeof(T) == typeof(DateTime))
                return (T)Convert.ChangeType(DateTime.MinValue, typeof(T));

            if (typeof(T) == typeof(Guid))
                return (T)Convert.ChangeType(Guid.Empty, typeof(T));

            return (T)Convert.ChangeType(default(T), typeof(T));
        }

        /// <summary>
        /// With IncludeEqual, it prefixes the literal for a WHERE comparison: 5 gives "=5", while
        /// null or "" gives "IS NULL", because "= NULL" matches no row in SQL.
        /// </summary>
        public static string Q(object x, bool IncludeEqual)
        {
            if (IncludeEqual)
            {
                string ris = Q(x);
                return Convert.ToString(ris == "NULL" ? "IS NULL" : "=" + ris);
            }
            return Q(x);
        }

        /// <summary>
        /// RN swaps DBNull or null for the replacement, then ChangeType converts the result to T.
        /// RNT(DBNull.Value, "") gives "", and RNT(7L, 0) gives the int 7. ChangeType throws when
        /// the value cannot be converted.
        /// </summary>
        public static T RNT<T>(object value, T replacement)
        {
            object o = RN(value, replacement);
            return (T)Convert.ChangeType(o, typeof(T));
        }

        [Obsolete("This method is deprecated: use RN(Of T)(ByVal value As Object, ByVal replacement As T) As T")]
        private static object RN(object value, object replacement)
        {
            if ((VBConvert.IsDBNull(value)))
            {
                return replacement;
            }

            if (value == null)
            {
                return replacement;
            }
            return value;
        }
    }
}
