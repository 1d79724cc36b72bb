/*
 * Defines string constants whose values are exactly their own identifiers, so code can refer to
 * each string through a compile-checked name instead of a literal. Because they are const, each
 * value is copied at build time into every assembly that uses it, so a changed string here reaches
 * other code only after that code is rebuilt. Being compile-time constants, they can also serve as
 * switch case labels and attribute arguments.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    /// <summary>
    /// The values are distinct only because each one equals its own unique identifier. The compiler
    /// would accept two constants holding the same string, so a new entry should keep the pattern
    /// where the value equals the name.
    /// </summary>
    [EnumGenerate]
    public static class SettingsConstants
    {
        public const string APP_NAME = "APP_NAME";
        public const string BUSINESS_VALVAREX_EMAIL = "BUSINESS_VALVAREX_EMAIL";
        public const string COMPANY = "COMPANY";
        public const string CUSTOMIZED_INSTALLATION = "CUSTOMIZED_INSTALLATION";
        public const string DELAY_INVOICE_STATUS_TASK = "DELAY_INVOICE_STATUS_TASK";
        public const string ENABLE_PAYMENT_SECTION = "ENABLE_PAYMENT_SECTION";
        public const string ERROR_VALVAREX_EMAIL = "ERROR_VALVAREX_EMAIL";
        public const string EVENTS_MAX_PDA_DAYS = "EVENTS_MAX_PDA_DAYS";
        public const string EVENTS_MIN_PDA_DAYS = "EVENTS_MIN_PDA_DAYS";
        public const string FIRST_ADMINS_USERS_DIS_DAYS = "FIRST_ADMINS_USERS_DIS_DAYS";
        /// <summary>
        /// The FIRST_MODEL and FIRST_PAYMENT entries come in pairs that differ only by an _EN or
        /// _IT suffix, with a body pair and a subject pair for each.
        /// </summary>
        public const string FIRST_MODEL_RESPONSE_BODY_EN = "FIRST_MODEL_RESPONSE_BODY_EN";
        public const string FIRST_MODEL_RESPONSE_BODY_IT = "FIRST_MODEL_RESPONSE_BODY_IT";
        public const string FIRST_MODEL_RESPONSE_SUBJECT_EN = "FIRST_MODEL_RESPONSE_SUBJECT_EN";
        public const string FIRST_MODEL_RESPONSE_SUBJECT_IT = "FIRST_MODEL_RESPONSE_SUBJECT_IT";
        public const string FIRST_PAYMENT_RESPONSE_BODY_EN = "FIRST_PAYMENT_RESPONSE_BODY_EN";
        public const string FIRST_PAYMENT_RESPONSE_BODY_IT = "FIRST_PAYMENT_RESPONSE_BODY_IT";
        /// <summary>
        /// This is spelled SUBJ, not SUBJECT as in the FIRST_MODEL keys, so a name made by swapping
        /// MODEL for PAYMENT in a model key would not match this string.
        /// </summary>
        public const string FIRST_PAYMENT_RESPONSE_SUBJ_EN = "FIRST_PAYMENT_RESPONSE_SUBJ_EN";
        public const string FIRST_PAYMENT_RESPONSE_SUBJ_IT = "FIRST_PAYMENT_RESPONSE_SUBJ_IT";
        /// <summary>
        /// Most IMPORT entries follow IMPORT_&lt;name&gt;_MAX_ROWS, but
        /// IMPORT_MAX_ROWS_ERRORS_SHOWED and IMPORT_USERSLISTS_MAX_PAGING do not, so these strings
        /// cannot all be rebuilt from one pattern.
        /// </summary>
        public const string IMPORT_AGENDA_MAX_ROWS = "IMPORT_AGENDA_MAX_ROWS";
        public const string IMPORT_CATEGORIES_MAX_ROWS = "IMPORT_CATEGORIES_MAX_ROWS";
        public const string IMPORT_CUSTOMERS_MAX_ROWS = "IMPORT_CUSTOMERS_MAX_ROWS";
        public const string IMPORT_LISTITEMS_MAX_ROWS = "IMPORT_LISTITEMS_MAX_ROWS";
        public const string IMPORT_MAX_ROWS_ERRORS_SHOWED = "IMPORT_MAX_ROWS_ERRORS_SHOWED";
        public const string IMPORT_PRODUCTS_MAX_ROWS = "IMPORT_PRODUCTS_MAX_ROWS";
        public const string IMPORT_USERSLISTS_MAX_PAGING = "IMPORT_USERSLISTS_MAX_PAGING";
        public const string IMPORT_USERSLISTS_MAX_ROWS = "IMPORT_USERSLISTS_MAX_ROWS";
        public const string INVOICE_VALVAREX_EMAIL = "INVOICE_VALVAREX_EMAIL";
        public const string INVOICE_VALVAREX_SENDER_EMAIL = "INVOICE_VALVAREX_SENDER_EMAIL";
        /// <summary>
        /// MANUAL, ONLINE and PARTNER each take the same three suffixes: DT_MIN_DAY_AMOUNT,
        /// MIN_AMOUNT and OVERDRAFT_DAYS. ONLINE also has ONLINE_ACTION_REQUESTED_MAX_DAYS, which
        /// sits after its group and out of alphabetical order.
        /// </summary>
        public const string MANUAL_DT_MIN_DAY_AMOUNT = "MANUAL_DT_MIN_DAY_AMOUNT";
        public const string MANUAL_MIN_AMOUNT = "MANUAL_MIN_AMOUNT";
        public const string MANUAL_OVERDRAFT_DAYS = "MANUAL_OVERDRAFT_DAYS";
        public const string ONLINE_DT_MIN_DAY_AMOUNT = "ONLINE_DT_MIN_DAY_AMOUNT";
        public const string ONLINE_MIN_AMOUNT = "ONLINE_MIN_AMOUNT";
        public const string ONLINE_OVERDRAFT_DAYS = "ONLINE_OVERDRAFT_DAYS";
        public const string ONLINE_ACTION_REQUESTED_MAX_DAYS = "ONLINE_ACTION_REQUESTED_MAX_DAYS";
        public const string OWNER = "OWNER";
        public const string PARTNER_DT_MIN_DAY_AMOUNT = "PARTNER_DT_MIN_DAY_AMOUNT";
        public const string PARTNER_MIN_AMOUNT = "PARTNER_MIN_AMOUNT";
        public const string PARTNER_OVERDRAFT_DAYS = "PARTNER_OVERDRAFT_DAYS";
        public const string PDA_AUTO_RESET = "PDA_AUTO_RESET";
        public const string PDA_DATABASE_MIN_FULL_DATE = "PDA_DATABASE_MIN_FULL_DATE";
        public const string PDA_ENABLE_ADVANCED_LOG = "PDA_ENABLE_ADVANCED_LOG";
        public const string PDA_PW_LOCK = "PDA_PW_LOCK";
        public const string PDA_SW_VERSION = "PDA_SW_VERSION";
        public const string PDA_SYNC_TIME = "PDA_SYNC_TIME";
        public const string RECURRING_JOBS_SETTINGS = "RECURRING_JOBS_SETTINGS";
        public const string REFRESH_COOKIE = "REFRESH_COOKIE";
        public const string REFRESH_REMEMBER_ME = "REFRESH_REMEMBER_ME";
        public const string REFRESH_USER_DATA = "REFRESH_USER_DATA";
        public const string REGISTRATION_VALVAREX_EMAIL = "REGISTRATION_VALVAREX_EMAIL";
        public const string SECOND_ADMINS_USERS_DIS_DAYS = "SECOND_ADMINS_USERS_DIS_DAYS";
        public const string SERVICE_STORE_PRICE = "SERVICE_STORE_PRICE";
        public const string SUPPORT_VALVAREX_EMAIL = "SUPPORT_VALVAREX_EMAIL";
        public const string TARGET_HOUR_PAYMENT = "TARGET_HOUR_PAYMENT";
        public const string TIMESTAMP_ELAPSED_HOURS = "TIMESTAMP_ELAPSED_HOURS";
        public const string TRIAL_MONTHS_INSTANCES_CLEAN_UP = "TRIAL_MONTHS_INSTANCES_CLEAN_UP";
        public const string TRIAL_IMPORT_MAX_ROWS = "TRIAL_IMPORT_MAX_ROWS";
        public const string TRIAL_NR_MAX_INSTANCES = "TRIAL_NR_MAX_INSTANCES";
        public const string TRIAL_NR_MAX_USERS = "TRIAL_NR_MAX_USERS";
        public const string VAT_VALUE = "VAT_VALUE";
        public const string WEB_LOGIN_INFO_MESSAGE = "WEB_LOGIN_INFO_MESSAGE";
        public const string WEB_MODEL_TEMPLATES_CENTER = "WEB_MODEL_TEMPLATES_CENTER";
        public const string WEB_SERVICE_LOG_LEVEL = "WEB_SERVICE_LOG_LEVEL";
        public const string WEBURL = "WEBURL";
        /// <summary>
        /// The last three entries are placed outside the alphabetical order kept above, so a search
        /// for a name cannot stop early at its sorted position.
        /// </summary>
        public const string USER_MAX_DEVICES = "USER_MAX_DEVICES";
        public const string GOOGLE_API_CREDENTIALS= "GOOGLE_API_CREDENTIALS";
        public const string GOOGLE_SPREADSHEET_ID = "GOOGLE_SPREADSHEET_ID";
    }
}
