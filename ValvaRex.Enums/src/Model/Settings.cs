/*
 * Declares the fixed set of configuration keys the program uses to name its settings, as an
 * int-backed enum of 67 members that each carry one wire string. Newtonsoft's StringEnumConverter
 * makes JSON write and read that string instead of the number. XmlSerializer uses the XmlEnum
 * name, and DataContractSerializer uses the EnumMember value, so a key round-trips as the same
 * text through all three. Code that casts to or from int sees position numbers instead, and those
 * depend only on declaration order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    /// <summary>
    /// Every member carries the same text in three serializer attributes plus ValvaRexValue, and
    /// each serializer reads only its own attribute. A new or renamed key needs all four changed to
    /// the identical string, or JSON, XML and data-contract output will disagree.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "Settings")]
    public enum Settings
    {
        /// <summary>
        /// No member has an explicit value, so each gets its position: APP_NAME is 0,
        /// BUSINESS_VALVAREX_EMAIL is 1, and so on. default(Settings), or an unset field of this
        /// type, therefore reads as APP_NAME.
        /// </summary>
        [EnumMember(Value = "APP_NAME")]
        [XmlEnum(Name = "APP_NAME")]
        [ValvaRexValue(value: "APP_NAME")]
        APP_NAME,

        /// <summary>
        /// Because the enum carries [DataContract], DataContractSerializer writes only members that
        /// also carry [EnumMember]. A member added without it still works in JSON and XML, but
        /// data-contract serialization of that value throws.
        /// </summary>
        [EnumMember(Value = "BUSINESS_VALVAREX_EMAIL")]
        [XmlEnum(Name = "BUSINESS_VALVAREX_EMAIL")]
        [ValvaRexValue(value: "BUSINESS_VALVAREX_EMAIL")]
        BUSINESS_VALVAREX_EMAIL,

        [EnumMember(Value = "COMPANY")]
        [XmlEnum(Name = "COMPANY")]
        [ValvaRexValue(value: "COMPANY")]
        COMPANY,

        [EnumMember(Value = "CUSTOMIZED_INSTALLATION")]
        [XmlEnum(Name = "CUSTOMIZED_INSTALLATION")]
        [ValvaRexValue(value: "CUSTOMIZED_INSTALLATION")]
        CUSTOMIZED_INSTALLATION,

        /// <summary>
        /// Members are mostly in alphabetical order. Inserting a new key alphabetically before this
        /// one would renumber it from 4 to 5 and shift every later member, so a key held as an
        /// integer would then point at a different key. Appending after the last member keeps
        /// existing numbers.
        /// </summary>
        [EnumMember(Value = "DELAY_INVOICE_STATUS_TASK")]
        [XmlEnum(Name = "DELAY_INVOICE_STATUS_TASK")]
        [ValvaRexValue(value: "DELAY_INVOICE_STATUS_TASK")]
        DELAY_INVOICE_STATUS_TASK,

        [EnumMember(Value = "ENABLE_PAYMENT_SECTION")]
        [XmlEnum(Name = "ENABLE_PAYMENT_SECTION")]
        [ValvaRexValue(value: "ENABLE_PAYMENT_SECTION")]
        ENABLE_PAYMENT_SECTION,

        [EnumMember(Value = "ERROR_VALVAREX_EMAIL")]
        [XmlEnum(Name = "ERROR_VALVAREX_EMAIL")]
        [ValvaRexValue(value: "ERROR_VALVAREX_EMAIL")]
        ERROR_VALVAREX_EMAIL,

        /// <summary>
        /// The MAX and MIN keys are separate members that nothing in this type links, so no
        /// ordering between their stored values is kept here.
        /// </summary>
        [EnumMember(Value = "EVENTS_MAX_PDA_DAYS")]
        [XmlEnum(Name = "EVENTS_MAX_PDA_DAYS")]
        [ValvaRexValue(value: "EVENTS_MAX_PDA_DAYS")]
        EVENTS_MAX_PDA_DAYS,

        [EnumMember(Value = "EVENTS_MIN_PDA_DAYS")]
        [XmlEnum(Name = "EVENTS_MIN_PDA_DAYS")]
        [ValvaRexValue(value: "EVENTS_MIN_PDA_DAYS")]
        EVENTS_MIN_PDA_DAYS,

        [EnumMember(Value = "FIRST_ADMINS_USERS_DIS_DAYS")]
        [XmlEnum(Name = "FIRST_ADMINS_USERS_DIS_DAYS")]
        [ValvaRexValue(value: "FIRST_ADMINS_USERS_DIS_DAYS")]
        FIRST_ADMINS_USERS_DIS_DAYS,

        /// <summary>
        /// Each language variant is its own member, differing only in the _EN or _IT suffix: 10 and
        /// 11 for the body, 12 and 13 for the subject. The enum maps no language to a key, so the
        /// caller must name the member itself.
        /// </summary>
        [EnumMember(Value = "FIRST_MODEL_RESPONSE_BODY_EN")]
        [XmlEnum(Name = "FIRST_MODEL_RESPONSE_BODY_EN")]
        [ValvaRexValue(value: "FIRST_MODEL_RESPONSE_BODY_EN")]
        FIRST_MODEL_RESPONSE_BODY_EN,

        [EnumMember(Value = "FIRST_MODEL_RESPONSE_BODY_IT")]
        [XmlEnum(Name = "FIRST_MODEL_RESPONSE_BODY_IT")]
        [ValvaRexValue(value: "FIRST_MODEL_RESPONSE_BODY_IT")]
        FIRST_MODEL_RESPONSE_BODY_IT,

        [EnumMember(Value = "FIRST_MODEL_RESPONSE_SUBJECT_EN")]
        [XmlEnum(Name = "FIRST_MODEL_RESPONSE_SUBJECT_EN")]
        [ValvaRexValue(value: "FIRST_MODEL_RESPONSE_SUBJECT_EN")]
        FIRST_MODEL_RESPONSE_SUBJECT_EN,

        [EnumMember(Value = "FIRST_MODEL_RESPONSE_SUBJECT_IT")]
        [XmlEnum(Name = "FIRST_MODEL_RESPONSE_SUBJECT_IT")]
        [ValvaRexValue(value: "FIRST_MODEL_RESPONSE_SUBJECT_IT")]
        FIRST_MODEL_RESPONSE_SUBJECT_IT,

        [EnumMember(Value = "FIRST_PAYMENT_RESPONSE_BODY_EN")]
        [XmlEnum(Name = "FIRST_PAYMENT_RESPONSE_BODY_EN")]
        [ValvaRexValue(value: "FIRST_PAYMENT_RESPONSE_BODY_EN")]
        FIRST_PAYMENT_RESPONSE_BODY_EN,

        [EnumMember(Value = "FIRST_PAYMENT_RESPONSE_BODY_IT")]
        [XmlEnum(Name = "FIRST_PAYMENT_RESPONSE_BODY_IT")]
        [ValvaRexValue(value: "FIRST_PAYMENT_RESPONSE_BODY_IT")]
        FIRST_PAYMENT_RESPONSE_BODY_IT,

        /// <summary>
        /// This key is spelled SUBJ, while the model keys use SUBJECT. Reading matches the wire
        /// string exactly as written, so text built on the other pattern, such as
        /// FIRST_PAYMENT_RESPONSE_SUBJECT_EN, matches no member and the read fails.
        /// </summary>
        [EnumMember(Value = "FIRST_PAYMENT_RESPONSE_SUBJ_EN")]
        [XmlEnum(Name = "FIRST_PAYMENT_RESPONSE_SUBJ_EN")]
        [ValvaRexValue(value: "FIRST_PAYMENT_RESPONSE_SUBJ_EN")]
        FIRST_PAYMENT_RESPONSE_SUBJ_EN,

        [EnumMember(Value = "FIRST_PAYMENT_RESPONSE_SUBJ_IT")]
        [XmlEnum(Name = "FIRST_PAYMENT_RESPONSE_SUBJ_IT")]
        [ValvaRexValue(value: "FIRST_PAYMENT_RESPONSE_SUBJ_IT")]
        FIRST_PAYMENT_RESPONSE_SUBJ_IT,

        [EnumMember(Value = "IMPORT_AGENDA_MAX_ROWS")]
        [XmlEnum(Name = "IMPORT_AGENDA_MAX_ROWS")]
        [ValvaRexValue(value: "IMPORT_AGENDA_MAX_ROWS")]
        IMPORT_AGENDA_MAX_ROWS,

        [EnumMember(Value = "IMPORT_CATEGORIES_MAX_ROWS")]
        [XmlEnum(Name = "IMPORT_CATEGORIES_MAX_ROWS")]
        [ValvaRexValue(value: "IMPORT_CATEGORIES_MAX_ROWS")]
        IMPORT_CATEGORIES_MAX_ROWS,

        [EnumMember(Value = "IMPORT_CUSTOMERS_MAX_ROWS")]
        [XmlEnum(Name = "IMPORT_CUSTOMERS_MAX_ROWS")]
        [ValvaRexValue(value: "IMPORT_CUSTOMERS_MAX_ROWS")]
        IMPORT_CUSTOMERS_MAX_ROWS,

        [EnumMember(Value = "IMPORT_LISTITEMS_MAX_ROWS")]
        [XmlEnum(Name = "IMPORT_LISTITEMS_MAX_ROWS")]
        [ValvaRexValue(value: "IMPORT_LISTITEMS_MAX_ROWS")]
        IMPORT_LISTITEMS_MAX_ROWS,

        [EnumMember(Value = "IMPORT_MAX_ROWS_ERRORS_SHOWED")]
        [XmlEnum(Name = "IMPORT_MAX_ROWS_ERRORS_SHOWED")]
        [ValvaRexValue(value: "IMPORT_MAX_ROWS_ERRORS_SHOWED")]
        IMPORT_MAX_ROWS_ERRORS_SHOWED,

        [EnumMember(Value = "IMPORT_PRODUCTS_MAX_ROWS")]
        [XmlEnum(Name = "IMPORT_PRODUCTS_MAX_ROWS")]
        [ValvaRexValue(value: "IMPORT_PRODUCTS_MAX_ROWS")]
        IMPORT_PRODUCTS_MAX_ROWS,

        [EnumMember(Value = "IMPORT_USERSLISTS_MAX_PAGING")]
        [XmlEnum(Name = "IMPORT_USERSLISTS_MAX_PAGING")]
        [ValvaRexValue(value: "IMPORT_USERSLISTS_MAX_PAGING")]
        IMPORT_USERSLISTS_MAX_PAGING,

        [EnumMember(Value = "IMPORT_USERSLISTS_MAX_ROWS")]
        [XmlEnum(Name = "IMPORT_USERSLISTS_MAX_ROWS")]
        [ValvaRexValue(value: "IMPORT_USERSLISTS_MAX_ROWS")]
        IMPORT_USERSLISTS_MAX_ROWS,

        [EnumMember(Value = "INVOICE_VALVAREX_EMAIL")]
        [XmlEnum(Name = "INVOICE_VALVAREX_EMAIL")]
        [ValvaRexValue(value: "INVOICE_VALVAREX_EMAIL")]
        INVOICE_VALVAREX_EMAIL,

        [EnumMember(Value = "INVOICE_VALVAREX_SENDER_EMAIL")]
        [XmlEnum(Name = "INVOICE_VALVAREX_SENDER_EMAIL")]
        [ValvaRexValue(value: "INVOICE_VALVAREX_SENDER_EMAIL")]
        INVOICE_VALVAREX_SENDER_EMAIL,

        /// <summary>
        /// The MANUAL_, ONLINE_ and PARTNER_ groups repeat the same three suffixes at 28–30, 31–33
        /// and 36–38. A name put together from a prefix and suffix must still be a declared member,
        /// because Enum.Parse throws ArgumentException on an absent name.
        /// </summary>
        [EnumMember(Value = "MANUAL_DT_MIN_DAY_AMOUNT")]
        [XmlEnum(Name = "MANUAL_DT_MIN_DAY_AMOUNT")]
        [ValvaRexValue(value: "MANUAL_DT_MIN_DAY_AMOUNT")]
        MANUAL_DT_MIN_DAY_AMOUNT,

        [EnumMember(Value = "MANUAL_MIN_AMOUNT")]
        [XmlEnum(Name = "MANUAL_MIN_AMOUNT")]
        [ValvaRexValue(value: "MANUAL_MIN_AMOUNT")]
        MANUAL_MIN_AMOUNT,

        [EnumMember(Value = "MANUAL_OVERDRAFT_DAYS")]
        [XmlEnum(Name = "MANUAL_OVERDRAFT_DAYS")]
        [ValvaRexValue(value: "MANUAL_OVERDRAFT_DAYS")]
        MANUAL_OVERDRAFT_DAYS,

        [EnumMember(Value = "ONLINE_DT_MIN_DAY_AMOUNT")]
        [XmlEnum(Name = "ONLINE_DT_MIN_DAY_AMOUNT")]
        [ValvaRexValue(value: "ONLINE_DT_MIN_DAY_AMOUNT")]
        ONLINE_DT_MIN_DAY_AMOUNT,

        [EnumMember(Value = "ONLINE_MIN_AMOUNT")]
        [XmlEnum(Name = "ONLINE_MIN_AMOUNT")]
        [ValvaRexValue(value: "ONLINE_MIN_AMOUNT")]
        ONLINE_MIN_AMOUNT,

        [EnumMember(Value = "ONLINE_OVERDRAFT_DAYS")]
        [XmlEnum(Name = "ONLINE_OVERDRAFT_DAYS")]
        [ValvaRexValue(value: "ONLINE_OVERDRAFT_DAYS")]
        ONLINE_OVERDRAFT_DAYS,

        /// <summary>
        /// This member comes after ONLINE_OVERDRAFT_DAYS rather than in alphabetical place, so it
        /// is 34 and OWNER is 35. Sorting it into place would give it 31 and push
        /// ONLINE_DT_MIN_DAY_AMOUNT, ONLINE_MIN_AMOUNT and ONLINE_OVERDRAFT_DAYS up by one,
        /// changing three stored numbers.
        /// </summary>
        [EnumMember(Value = "ONLINE_ACTION_REQUESTED_MAX_DAYS")]
        [XmlEnum(Name = "ONLINE_ACTION_REQUESTED_MAX_DAYS")]
        [ValvaRexValue(value: "ONLINE_ACTION_REQUESTED_MAX_DAYS")]
        ONLINE_ACTION_REQUESTED_MAX_DAYS,

        [EnumMember(Value = "OWNER")]
        [XmlEnum(Name = "OWNER")]
        [ValvaRexValue(value: "OWNER")]
        OWNER,

        [EnumMember(Value = "PARTNER_DT_MIN_DAY_AMOUNT")]
        [XmlEnum(Name = "PARTNER_DT_MIN_DAY_AMOUNT")]
        [ValvaRexValue(value: "PARTNER_DT_MIN_DAY_AMOUNT")]
        PARTNER_DT_MIN_DAY_AMOUNT,

        [EnumMember(Value = "PARTNER_MIN_AMOUNT")]
        [XmlEnum(Name = "PARTNER_MIN_AMOUNT")]
        [ValvaRexValue(value: "PARTNER_MIN_AMOUNT")]
        PARTNER_MIN_AMOUNT,

        [EnumMember(Value = "PARTNER_OVERDRAFT_DAYS")]
        [XmlEnum(Name = "PARTNER_OVERDRAFT_DAYS")]
        [ValvaRexValue(value: "PARTNER_OVERDRAFT_DAYS")]
        PARTNER_OVERDRAFT_DAYS,

        [EnumMember(Value = "PDA_AUTO_RESET")]
        [XmlEnum(Name = "PDA_AUTO_RESET")]
        [ValvaRexValue(value: "PDA_AUTO_RESET")]
        PDA_AUTO_RESET,

        [EnumMember(Value = "PDA_DATABASE_MIN_FULL_DATE")]
        [XmlEnum(Name = "PDA_DATABASE_MIN_FULL_DATE")]
        [ValvaRexValue(value: "PDA_DATABASE_MIN_FULL_DATE")]
        PDA_DATABASE_MIN_FULL_DATE,

        /// <summary>
        /// The PDA_ keys run from 39 to 44. Their shared prefix is only part of each name; the type
        /// groups nothing, so handling them as a set needs an explicit list or a name check by the
        /// caller.
        /// </summary>
        [EnumMember(Value = "PDA_ENABLE_ADVANCED_LOG")]
        [XmlEnum(Name = "PDA_ENABLE_ADVANCED_LOG")]
        [ValvaRexValue(value: "PDA_ENABLE_ADVANCED_LOG")]
        PDA_ENABLE_ADVANCED_LOG,

        [EnumMember(Value = "PDA_PW_LOCK")]
        [XmlEnum(Name = "PDA_PW_LOCK")]
        [ValvaRexValue(value: "PDA_PW_LOCK")]
        PDA_PW_LOCK,

        [EnumMember(Value = "PDA_SW_VERSION")]
        [XmlEnum(Name = "PDA_SW_VERSION")]
        [ValvaRexValue(value: "PDA_SW_VERSION")]
        PDA_SW_VERSION,

        [EnumMember(Value = "PDA_SYNC_TIME")]
        [XmlEnum(Name = "PDA_SYNC_TIME")]
        [ValvaRexValue(value: "PDA_SYNC_TIME")]
        PDA_SYNC_TIME,

        [EnumMember(Value = "RECURRING_JOBS_SETTINGS")]
        [XmlEnum(Name = "RECURRING_JOBS_SETTINGS")]
        [ValvaRexValue(value: "RECURRING_JOBS_SETTINGS")]
        RECURRING_JOBS_SETTINGS,

        [EnumMember(Value = "REFRESH_COOKIE")]
        [XmlEnum(Name = "REFRESH_COOKIE")]
        [ValvaRexValue(value: "REFRESH_COOKIE")]
        REFRESH_COOKIE,

        [EnumMember(Value = "REFRESH_REMEMBER_ME")]
        [XmlEnum(Name = "REFRESH_REMEMBER_ME")]
        [ValvaRexValue(value: "REFRESH_REMEMBER_ME")]
        REFRESH_REMEMBER_ME,

        [EnumMember(Value = "REFRESH_USER_DATA")]
        [XmlEnum(Name = "REFRESH_USER_DATA")]
        [ValvaRexValue(value: "REFRESH_USER_DATA")]
        REFRESH_USER_DATA,

        /// <summary>
        /// This is one of five *_VALVAREX_EMAIL keys, at 1, 6, 26, 49 and 52, with
        /// INVOICE_VALVAREX_SENDER_EMAIL at 27. Each is a distinct key, and the type defines no
        /// fallback from one to another.
        /// </summary>
        [EnumMember(Value = "REGISTRATION_VALVAREX_EMAIL")]
        [XmlEnum(Name = "REGISTRATION_VALVAREX_EMAIL")]
        [ValvaRexValue(value: "REGISTRATION_VALVAREX_EMAIL")]
        REGISTRATION_VALVAREX_EMAIL,

        [EnumMember(Value = "SECOND_ADMINS_USERS_DIS_DAYS")]
        [XmlEnum(Name = "SECOND_ADMINS_USERS_DIS_DAYS")]
        [ValvaRexValue(value: "SECOND_ADMINS_USERS_DIS_DAYS")]
        SECOND_ADMINS_USERS_DIS_DAYS,

        [EnumMember(Value = "SERVICE_STORE_PRICE")]
        [XmlEnum(Name = "SERVICE_STORE_PRICE")]
        [ValvaRexValue(value: "SERVICE_STORE_PRICE")]
        SERVICE_STORE_PRICE,

        [EnumMember(Value = "SUPPORT_VALVAREX_EMAIL")]
        [XmlEnum(Name = "SUPPORT_VALVAREX_EMAIL")]
        [ValvaRexValue(value: "SUPPORT_VALVAREX_EMAIL")]
        SUPPORT_VALVAREX_EMAIL,

        [EnumMember(Value = "TARGET_HOUR_PAYMENT")]
        [XmlEnum(Name = "TARGET_HOUR_PAYMENT")]
        [ValvaRexValue(value: "TARGET_HOUR_PAYMENT")]
        TARGET_HOUR_PAYMENT,

        [EnumMember(Value = "TIMESTAMP_ELAPSED_HOURS")]
        [XmlEnum(Name = "TIMESTAMP_ELAPSED_HOURS")]
        [ValvaRexValue(value: "TIMESTAMP_ELAPSED_HOURS")]
        TIMESTAMP_ELAPSED_HOURS,

        /// <summary>
        /// This key is declared before TRIAL_IMPORT_MAX_ROWS, so position rather than the alphabet
        /// fixes the numbers: 55 here and 56 for TRIAL_IMPORT_MAX_ROWS.
        /// </summary>
        [EnumMember(Value = "TRIAL_MONTHS_INSTANCES_CLEAN_UP")]
        [XmlEnum(Name = "TRIAL_MONTHS_INSTANCES_CLEAN_UP")]
        [ValvaRexValue(value: "TRIAL_MONTHS_INSTANCES_CLEAN_UP")]
        TRIAL_MONTHS_INSTANCES_CLEAN_UP,

        [EnumMember(Value = "TRIAL_IMPORT_MAX_ROWS")]
        [XmlEnum(Name = "TRIAL_IMPORT_MAX_ROWS")]
        [ValvaRexValue(value: "TRIAL_IMPORT_MAX_ROWS")]
        TRIAL_IMPORT_MAX_ROWS,

        [EnumMember(Value = "TRIAL_NR_MAX_INSTANCES")]
        [XmlEnum(Name = "TRIAL_NR_MAX_INSTANCES")]
        [ValvaRexValue(value: "TRIAL_NR_MAX_INSTANCES")]
        TRIAL_NR_MAX_INSTANCES,

        [EnumMember(Value = "TRIAL_NR_MAX_USERS")]
        [XmlEnum(Name = "TRIAL_NR_MAX_USERS")]
        [ValvaRexValue(value: "TRIAL_NR_MAX_USERS")]
        TRIAL_NR_MAX_USERS,

        /// <summary>
        /// The enum holds only key names. Nothing in this type records what kind of value a key
        /// stores, so whether this setting is read as a number or as text is decided by its
        /// callers.
        /// </summary>
        [EnumMember(Value = "VAT_VALUE")]
        [XmlEnum(Name = "VAT_VALUE")]
        [ValvaRexValue(value: "VAT_VALUE")]
        VAT_VALUE,

        [EnumMember(Value = "WEB_LOGIN_INFO_MESSAGE")]
        [XmlEnum(Name = "WEB_LOGIN_INFO_MESSAGE")]
        [ValvaRexValue(value: "WEB_LOGIN_INFO_MESSAGE")]
        WEB_LOGIN_INFO_MESSAGE,

        [EnumMember(Value = "WEB_MODEL_TEMPLATES_CENTER")]
        [XmlEnum(Name = "WEB_MODEL_TEMPLATES_CENTER")]
        [ValvaRexValue(value: "WEB_MODEL_TEMPLATES_CENTER")]
        WEB_MODEL_TEMPLATES_CENTER,

        [EnumMember(Value = "WEB_SERVICE_LOG_LEVEL")]
        [XmlEnum(Name = "WEB_SERVICE_LOG_LEVEL")]
        [ValvaRexValue(value: "WEB_SERVICE_LOG_LEVEL")]
        WEB_SERVICE_LOG_LEVEL,

        /// <summary>
        /// Unlike WEB_LOGIN_INFO_MESSAGE and the other WEB_ keys, this name has no underscore. Its
        /// wire string is the name as written, so text in the form WEB_URL fails to read.
        /// </summary>
        [EnumMember(Value = "WEBURL")]
        [XmlEnum(Name = "WEBURL")]
        [ValvaRexValue(value: "WEBURL")]
        WEBURL,

        /// <summary>
        /// The last three members are appended after WEBURL rather than sorted, at 64, 65 and 66,
        /// which leaves every earlier number unchanged. Enum.IsDefined accepts exactly 0 through 66
        /// for this type.
        /// </summary>
        [EnumMember(Value = "USER_MAX_DEVICES")]
        [XmlEnum(Name = "USER_MAX_DEVICES")]
        [ValvaRexValue(value: "USER_MAX_DEVICES")]
        USER_MAX_DEVICES,

        [EnumMember(Value = "GOOGLE_API_CREDENTIALS")]
        [XmlEnum(Name = "GOOGLE_API_CREDENTIALS")]
        [ValvaRexValue(value: "GOOGLE_API_CREDENTIALS")]
        GOOGLE_API_CREDENTIALS,

        /// <summary>
        /// This member has the highest number, 66. A cast such as (Settings)67 compiles and runs
        /// but names no member; under StringEnumConverter's default settings it is written to JSON
        /// as the number 67, not as a string.
        /// </summary>
        [EnumMember(Value = "GOOGLE_SPREADSHEET_ID")]
        [XmlEnum(Name = "GOOGLE_SPREADSHEET_ID")]
        [ValvaRexValue(value: "GOOGLE_SPREADSHEET_ID")]
        GOOGLE_SPREADSHEET_ID
    }
}
