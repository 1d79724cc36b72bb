/*
 * Defines string constants whose values equal their identifiers, giving compile-checked names for
 * these strings. As const fields they are copied into each consuming assembly at build time, so a
 * changed value reaches other code only after that code is rebuilt. They can also be used as
 * switch case labels.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    [EnumGenerate]
	[JavascriptExport]
    public static class TPdaParamConstants
    {
        public const string DATE_TIME_FORMAT = "DATE_TIME_FORMAT";
        public const string PDA_TIME = "PDA_TIME";
        public const string PDA_TIME_ZONE = "PDA_TIME_ZONE";
        public const string PDA_DEVICE_ID = "PDA_DEVICE_ID";
        public const string PDA_SCREEN = "PDA_SCREEN";
        public const string PDA_SW_PRODUCT = "PDA_SW_PRODUCT";
        public const string PDA_DB_ENCRYPT = "PDA_DB_ENCRYPT";
        public const string PDA_EXE_DATETIME = "PDA_EXE_DATETIME";
        public const string PDA_STORE = "PDA_STORE";
        public const string PDA_APP_VERSION = "PDA_APP_VERSION";
        public const string PDA_SYNC_VERSION = "PDA_SYNC_VERSION";
        public const string PDA_LAST_FULL_SYNC = "PDA_LAST_FULL_SYNC";
        public const string PDA_LAST_SYNC = "PDA_LAST_SYNC";
        public const string PDA_DATABASE_VERSION = "PDA_DATABASE_VERSION";
        public const string PDA_DATABASE_SIZE = "PDA_DATABASE_SIZE";
        public const string BINARY_FULL_SYNC = "BINARY_FULL_SYNC";
        public const string ONLINE_SAVE_MODE = "ONLINE_SAVE_MODE";
        public const string IMSI = "IMSI";
        public const string PDA_CONNECTION = "PDA_CONNECTION";
        public const string PDA_ADDRESS = "PDA_ADDRESS";
        /// <summary>
        /// IS_FULL_SYNC and the two BINARY_FULL_SYNC names share words but are three distinct
        /// strings, and each must be used exactly as written.
        /// </summary>
        public const string IS_FULL_SYNC = "IS_FULL_SYNC";
        public const string BINARY_FULL_SYNC_DOWNLOAD_ID = "BINARY_FULL_SYNC_DOWNLOAD_ID";
        public const string FROM_LOGIN_FORM = "FROM_LOGIN_FORM";
    }
}
