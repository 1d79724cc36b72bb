/*
 * Declares the parameter keys as an enum that is written as text, not numbers. In JSON,
 * StringEnumConverter writes the EnumMember text. DataContractSerializer also uses EnumMember,
 * XmlSerializer uses XmlEnum, and ValvaRexValue holds a further copy of the same string. No member
 * sets a number, so each one takes its position in the declaration, from DATE_TIME_FORMAT at 0 to
 * PDA_COMPRESSION at 23.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    /// <summary>
    /// Key names for device parameters; each member's three attributes must hold the same text so
    /// JSON, XML and data contract payloads agree. TPdaParamConstants repeats these strings and
    /// must be kept matching by hand.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "TPdaParam")]
    public enum TPdaParam
    {
        /// <summary>
        /// As member 0, this is also default(TPdaParam), so a field that was never set reads as
        /// DATE_TIME_FORMAT rather than as a separate empty value.
        /// </summary>
        [ValvaRexValue("DATE_TIME_FORMAT")]
        [EnumMember(Value = "DATE_TIME_FORMAT")]
        [XmlEnum("DATE_TIME_FORMAT")]
        DATE_TIME_FORMAT,
        [ValvaRexValue("PDA_TIME")]
        [EnumMember(Value = "PDA_TIME")]
        [XmlEnum("PDA_TIME")]
        PDA_TIME,
        [ValvaRexValue("PDA_TIME_ZONE")]
        [EnumMember(Value = "PDA_TIME_ZONE")]
        [XmlEnum("PDA_TIME_ZONE")]
        PDA_TIME_ZONE,
        [ValvaRexValue("PDA_DEVICE_ID")]
        [EnumMember(Value = "PDA_DEVICE_ID")]
        [XmlEnum("PDA_DEVICE_ID")]
        PDA_DEVICE_ID,
        [ValvaRexValue("PDA_SCREEN")]
        [EnumMember(Value = "PDA_SCREEN")]
        [XmlEnum("PDA_SCREEN")]
        PDA_SCREEN,
        [ValvaRexValue("PDA_SW_PRODUCT")]
        [EnumMember(Value = "PDA_SW_PRODUCT")]
        [XmlEnum("PDA_SW_PRODUCT")]
        PDA_SW_PRODUCT,
        /// <summary>
        /// PDA_DB_ENCRYPT is 6. The attributes fix only the string forms, so any code that stores
        /// the cast integer depends on every earlier member staying in its place.
        /// </summary>
        [ValvaRexValue("PDA_DB_ENCRYPT")]
        [EnumMember(Value = "PDA_DB_ENCRYPT")]
        [XmlEnum("PDA_DB_ENCRYPT")]
        PDA_DB_ENCRYPT,
        [ValvaRexValue("PDA_EXE_DATETIME")]
        [EnumMember(Value = "PDA_EXE_DATETIME")]
        [XmlEnum("PDA_EXE_DATETIME")]
        PDA_EXE_DATETIME,
        [ValvaRexValue("PDA_STORE")]
        [EnumMember(Value = "PDA_STORE")]
        [XmlEnum("PDA_STORE")]
        PDA_STORE,
        [ValvaRexValue("PDA_APP_VERSION")]
        [EnumMember(Value = "PDA_APP_VERSION")]
        [XmlEnum("PDA_APP_VERSION")]
        PDA_APP_VERSION,
        [ValvaRexValue("PDA_SYNC_VERSION")]
        [EnumMember(Value = "PDA_SYNC_VERSION")]
        [XmlEnum("PDA_SYNC_VERSION")]
        PDA_SYNC_VERSION,
        /// <summary>
        /// PDA_LAST_FULL_SYNC (11) and PDA_LAST_SYNC (12) are separate keys whose texts differ only
        /// by FULL_. Each is written and read under its own string.
        /// </summary>
        [ValvaRexValue("PDA_LAST_FULL_SYNC")]
        [EnumMember(Value = "PDA_LAST_FULL_SYNC")]
        [XmlEnum("PDA_LAST_FULL_SYNC")]
        PDA_LAST_FULL_SYNC,
        [ValvaRexValue("PDA_LAST_SYNC")]
        [EnumMember(Value = "PDA_LAST_SYNC")]
        [XmlEnum("PDA_LAST_SYNC")]
        PDA_LAST_SYNC,
        [ValvaRexValue("PDA_DATABASE_VERSION")]
        [EnumMember(Value = "PDA_DATABASE_VERSION")]
        [XmlEnum("PDA_DATABASE_VERSION")]
        PDA_DATABASE_VERSION,
        [ValvaRexValue("PDA_DATABASE_SIZE")]
        [EnumMember(Value = "PDA_DATABASE_SIZE")]
        [XmlEnum("PDA_DATABASE_SIZE")]
        PDA_DATABASE_SIZE,
        /// <summary>
        /// Member names equal their wire text here, but only the attributes control what is
        /// written.
        /// </summary>
        [ValvaRexValue("BINARY_FULL_SYNC")]
        [EnumMember(Value = "BINARY_FULL_SYNC")]
        [XmlEnum("BINARY_FULL_SYNC")]
        BINARY_FULL_SYNC,
        /// <summary>
        /// Inserting a member above this one would move ONLINE_SAVE_MODE from 16 to 17 while its
        /// JSON, XML and data contract text stayed the same. The change would therefore show only
        /// where integer values are kept.
        /// </summary>
        [ValvaRexValue("ONLINE_SAVE_MODE")]
        [EnumMember(Value = "ONLINE_SAVE_MODE")]
        [XmlEnum("ONLINE_SAVE_MODE")]
        ONLINE_SAVE_MODE,
        [ValvaRexValue("IMSI")]
        [EnumMember(Value = "IMSI")]
        [XmlEnum("IMSI")]
        IMSI,
        [ValvaRexValue("PDA_CONNECTION")]
        [EnumMember(Value = "PDA_CONNECTION")]
        [XmlEnum("PDA_CONNECTION")]
        PDA_CONNECTION,
        [ValvaRexValue("PDA_ADDRESS")]
        [EnumMember(Value = "PDA_ADDRESS")]
        [XmlEnum("PDA_ADDRESS")]
        PDA_ADDRESS,
        /// <summary>
        /// IS_FULL_SYNC is 20 and BINARY_FULL_SYNC is 15. These keys are not derived from one
        /// another; each has its own wire text.
        /// </summary>
        [ValvaRexValue("IS_FULL_SYNC")]
        [EnumMember(Value = "IS_FULL_SYNC")]
        [XmlEnum("IS_FULL_SYNC")]
        IS_FULL_SYNC,
        /// <summary>
        /// A new member must be added both here and in TPdaParamConstants with the same string.
        /// </summary>
        [ValvaRexValue("BINARY_FULL_SYNC_DOWNLOAD_ID")]
        [EnumMember(Value = "BINARY_FULL_SYNC_DOWNLOAD_ID")]
        [XmlEnum("BINARY_FULL_SYNC_DOWNLOAD_ID")]
        BINARY_FULL_SYNC_DOWNLOAD_ID,
        [ValvaRexValue("FROM_LOGIN_FORM")]
        [EnumMember(Value = "FROM_LOGIN_FORM")]
        [XmlEnum("FROM_LOGIN_FORM")]
        FROM_LOGIN_FORM,
        /// <summary>
        /// PDA_COMPRESSION is last at 23. Appending new members after it, which the trailing comma
        /// already allows, keeps every existing number unchanged.
        /// </summary>
        [ValvaRexValue("PDA_COMPRESSION")]
        [EnumMember(Value = "PDA_COMPRESSION")]
        [XmlEnum("PDA_COMPRESSION")]
        PDA_COMPRESSION,

    }
}
