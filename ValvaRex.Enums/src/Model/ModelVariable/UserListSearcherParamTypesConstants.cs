/*
 * Defines the list-searcher parameter codes: one auto-value flag, then a visible and a searchable
 * code for each of the 16 searcher fields. Each field code is the field name upper-cased with _V
 * or _S appended; for example, Numeric2 gives NUMERIC2_V and NUMERIC2_S. The code field is the
 * exception, with CODE_V and CODE_S. ParamTypesConstants repeats all 33 strings.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class UserListSearcherParamTypesConstants
    {
        public const string IsUserListSearcherAutoValue = "IS_USER_LIST_SEARCHER_AUTO_VALUE";
        /// <summary>
        /// Visible codes list Date before Bit, the reverse of UserListSearcherFieldsConstants, so
        /// pairing the two classes by position mismatches the last six fields.
        /// </summary>
        public const string UserListSearcherCodeVisible = "CODE_V";
        public const string Text1Visible = "TEXT1_V";
        public const string Text2Visible = "TEXT2_V";
        public const string Text3Visible = "TEXT3_V";
        public const string Numeric1Visible = "NUMERIC1_V";
        public const string Numeric2Visible = "NUMERIC2_V";
        public const string Numeric3Visible = "NUMERIC3_V";
        public const string Integer1Visible = "INTEGER1_V";
        public const string Integer2Visible = "INTEGER2_V";
        public const string Integer3Visible = "INTEGER3_V";
        public const string Date1Visible = "DATE1_V";
        public const string Date2Visible = "DATE2_V";
        public const string Date3Visible = "DATE3_V";
        public const string Bit1Visible = "BIT1_V";
        public const string Bit2Visible = "BIT2_V";
        public const string Bit3Visible = "BIT3_V";
        /// <summary>
        /// Searchable codes follow the visible list's order, with _S in place of _V.
        /// </summary>
        public const string UserListSearcherCodeSearchable = "CODE_S";
        public const string Text1Searchable = "TEXT1_S";
        public const string Text2Searchable = "TEXT2_S";
        public const string Text3Searchable = "TEXT3_S";
        public const string Numeric1Searchable = "NUMERIC1_S";
        public const string Numeric2Searchable = "NUMERIC2_S";
        public const string Numeric3Searchable = "NUMERIC3_S";
        public const string Integer1Searchable = "INTEGER1_S";
        public const string Integer2Searchable = "INTEGER2_S";
        public const string Integer3Searchable = "INTEGER3_S";
        public const string Date1Searchable = "DATE1_S";
        public const string Date2Searchable = "DATE2_S";
        public const string Date3Searchable = "DATE3_S";
        public const string Bit1Searchable = "BIT1_S";
        public const string Bit2Searchable = "BIT2_S";
        public const string Bit3Searchable = "BIT3_S";
    }
}
