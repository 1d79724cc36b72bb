/*
 * Type-name strings, all lowercase; "Date" with a capital is a different string under ordinal
 * comparison.
 */
namespace ValvaRex.Enums.ValvaRexServices.Const
{
    public static class DataConstantTypeValues
    {
        public const string Date = "date";
        public const string String = "string";
        public const string Int = "int";
        public const string Decimal = "decimal";
        public const string Boolean = "boolean";
        public const string Double = "double";
    }
}
