/*
 * Maps the seven value-type codes to .NET types and back. ValueTypesConstants lists the codes.
 * ValueTypesUtils turns a code into its plain or nullable CLR type, and turns a CLR type into its
 * code. ValueTypesExtensions lets a ValueTypes enum value go the same way by first converting it
 * to its code. Lookup is exact: an unknown or differently cased code, or a type outside the seven,
 * throws NotSupportedException.
 */
using Conditions;
using System;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class ValueTypesConstants
    {
        public const string Text = "TX";
        public const string Number = "NR";
        public const string Date = "DT";
        public const string Float = "FL";
        public const string Guid = "UI";
        public const string Image = "IM";
        public const string Bit = "BIT";
    }

    public static class ValueTypesExtensions
    {
        /// <summary>
        /// Converts the enum to its string code with GetValvaRexValue, then resolves it like any
        /// other code, so an enum member whose code is not listed below throws
        /// NotSupportedException.
        /// </summary>
        public static Type GetValueTypeNET(this ValueTypes valueType)
        {
            return ValueTypesUtils.GetValueTypeNET(valueType.GetValvaRexValue());
        }
    }

    public class ValueTypesUtils
    {
        /// <summary>
        /// Case-sensitive exact match, so "tx" or a null code falls through to the throw. For
        /// example, "FL" gives double and "IM" gives byte[].
        /// </summary>
        public static Type GetValueTypeNET(string valueType)
        {
            switch (valueType)
            {
                case "TX":
                    return typeof(string);
                case "FL":
                    return typeof(double);
                case "DT":
                    return typeof(DateTime);
                case "NR":
                    return typeof(int);
                case "UI":
                    return typeof(Guid);
                case "IM":
                    return typeof(Byte[]);
                case "BIT":
                    return typeof(bool);
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Same codes as GetValueTypeNET(string), but value types come back nullable; for example,
        /// "NR" gives int? instead of int. string and byte[] are unchanged because they already
        /// accept null.
        /// </summary>
        public static Type GetNullableValueTypeNET(string valueType)
        {
            switch (valueType)
            {
                case "TX":
                    return typeof(string);
                case "FL":
                    return typeof(double?);
                case "DT":
                    return typeof(DateTime?);
                case "NR":
                    return typeof(int?);
                case "UI":
                    return typeof(Guid?);
                case "IM":
                    return typeof(Byte[]);
                case "BIT":
                    return typeof(bool?);
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reverse of GetValueTypeNET(string), comparing exact types: "NR" gives int, which gives
        /// back "NR". A nullable type such as int? from GetNullableValueTypeNET matches no branch
        /// and throws NotSupportedException.
        /// </summary>
        public static string GetValueTypeNET(Type type)
        {
            // Rejects a null type with an exception before any comparison.
            Condition.Requires(type).IsNotNull();

            if (type == typeof(string))
            {
                return "TX";
            }
            if (type == typeof(int))
            {
                return "NR";
            }
            if (type == typeof(DateTime))
            {
                return "DT";
            }
            if (type == typeof(double))
            {
                return "FL";
            }
            if (type == typeof(Guid))
            {
                return "UI";
            }
            if (type == typeof(Byte[]))
            {
                return "IM";
            }
            if (type == typeof(bool))
            {
                return "BIT";
            }

            throw new NotSupportedException();
        }
    }
}
