namespace ValvaRex.Enums.Business.UsersLists
{
    /// <summary>
    /// Representa os diferentes tipos de campo que podem estar presentes numa lista de utilizadores.
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public class UsersListsFieldsTypesConstants
    {
        /// <summary>
        /// Codes are numeric strings; renumbering changes the meaning of stored field types.
        /// </summary>
        public const string String = "0";
        public const string Numeric = "1";
        public const string Integer = "2";
        public const string Date = "3";
        public const string Time = "4";
        public const string DateTime = "5";
        public const string Bit = "6";
    }
}
