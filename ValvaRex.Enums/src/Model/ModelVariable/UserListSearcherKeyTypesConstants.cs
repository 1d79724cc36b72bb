
/*
 * Holds string keys for a user list searcher value: codes identifying the list and item, fifteen
 * generic slots, and an available-items key.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports user list searcher key types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class UserListSearcherKeyTypesConstants
    {

        public const string UserListCode = "USER_LIST_CODE";
        public const string UserListItemCode = "USER_LIST_ITEM_CODE";

        /// <summary>
        /// Three numbered slots for each of five kinds (text, numeric, integer, date, bit); the
        /// number is part of the key, so adding a fourth slot means adding new constants.
        /// </summary>
        public const string Text1 = "TEXT1";
        public const string Text2 = "TEXT2";
        public const string Text3 = "TEXT3";
        public const string Numeric1 = "NUMERIC1";
        public const string Numeric2 = "NUMERIC2";
        public const string Numeric3 = "NUMERIC3";
        public const string Integer1 = "INTEGER1";
        public const string Integer2 = "INTEGER2";
        public const string Integer3 = "INTEGER3";
        public const string Date1 = "DATE1";
        public const string Date2 = "DATE2";
        public const string Date3 = "DATE3";
        public const string Bit1 = "BIT1";
        public const string Bit2 = "BIT2";
        public const string Bit3 = "BIT3";

        public const string AvailableItems = "AVAILABLE_ITEMS";


    }

}
