/*
 * Defines the 16 field names of a user list searcher: a code field, plus three each of text,
 * numeric, integer, bit and date fields.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [EnumGenerate]
    [JavascriptExport]
    public class UserListSearcherFieldsConstants
    {
        /// <summary>
        /// The code field's string is CD_CODE, while every other string here equals its constant
        /// name. The matching parameter codes in UserListSearcherParamTypesConstants are CODE_V and
        /// CODE_S, not built from this string.
        /// </summary>
        public const string Code = "CD_CODE";
        public const string Text1 = "Text1";
        public const string Text2 = "Text2";
        public const string Text3 = "Text3";
        public const string Numeric1 = "Numeric1";
        public const string Numeric2 = "Numeric2";
        public const string Numeric3 = "Numeric3";
        public const string Integer1 = "Integer1";
        public const string Integer2 = "Integer2";
        public const string Integer3 = "Integer3";
        public const string Bit1 = "Bit1";
        public const string Bit2 = "Bit2";
        public const string Bit3 = "Bit3";
        public const string Date1 = "Date1";
        public const string Date2 = "Date2";
        public const string Date3 = "Date3";
    }
}
