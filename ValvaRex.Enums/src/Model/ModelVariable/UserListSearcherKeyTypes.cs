/*
 * Names the user-list searcher keys: the list code, the item code, three each of text, numeric,
 * integer, date and bit slots, and AvailableItems. Each member's wire string is its name in upper
 * case with underscores between words, shared by Newtonsoft JSON, DataContract and XML
 * serialization.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;
namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Declaration order sets values from UserListCode 0 through AvailableItems 17; date slots
    /// (11–13) come before bit slots (14–16), the reverse of UserListSearcherFields.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "UserListSearcherKeyTypes")]
    public enum UserListSearcherKeyTypes
    {
        /// <summary>
        /// The two code keys are written as "USER_LIST_CODE" and "USER_LIST_ITEM_CODE" and take
        /// values 0 and 1, so Text1 starts at 2.
        /// </summary>
        [ValvaRexValue("USER_LIST_CODE")]
        [EnumMember(Value = "USER_LIST_CODE")]
        [XmlEnum("USER_LIST_CODE")]
        UserListCode,

        [ValvaRexValue("USER_LIST_ITEM_CODE")]
        [EnumMember(Value = "USER_LIST_ITEM_CODE")]
        [XmlEnum("USER_LIST_ITEM_CODE")]
        UserListItemCode,

        /// <summary>
        /// Strings here are upper case ("TEXT1"), while UserListSearcherFields writes "Text1", so
        /// serialized text from one does not read back as the other.
        /// </summary>
        [ValvaRexValue("TEXT1")]
        [EnumMember(Value = "TEXT1")]
        [XmlEnum("TEXT1")]
        Text1,

        [ValvaRexValue("TEXT2")]
        [EnumMember(Value = "TEXT2")]
        [XmlEnum("TEXT2")]
        Text2,

        [ValvaRexValue("TEXT3")]
        [EnumMember(Value = "TEXT3")]
        [XmlEnum("TEXT3")]
        Text3,

        [ValvaRexValue("NUMERIC1")]
        [EnumMember(Value = "NUMERIC1")]
        [XmlEnum("NUMERIC1")]
        Numeric1,

        [ValvaRexValue("NUMERIC2")]
        [EnumMember(Value = "NUMERIC2")]
        [XmlEnum("NUMERIC2")]
        Numeric2,

        [ValvaRexValue("NUMERIC3")]
        [EnumMember(Value = "NUMERIC3")]
        [XmlEnum("NUMERIC3")]
        Numeric3,

        [ValvaRexValue("INTEGER1")]
        [EnumMember(Value = "INTEGER1")]
        [XmlEnum("INTEGER1")]
        Integer1,

        [ValvaRexValue("INTEGER2")]
        [EnumMember(Value = "INTEGER2")]
        [XmlEnum("INTEGER2")]
        Integer2,

        [ValvaRexValue("INTEGER3")]
        [EnumMember(Value = "INTEGER3")]
        [XmlEnum("INTEGER3")]
        Integer3,

        [ValvaRexValue("DATE1")]
        [EnumMember(Value = "DATE1")]
        [XmlEnum("DATE1")]
        Date1,

        [ValvaRexValue("DATE2")]
        [EnumMember(Value = "DATE2")]
        [XmlEnum("DATE2")]
        Date2,

        [ValvaRexValue("DATE3")]
        [EnumMember(Value = "DATE3")]
        [XmlEnum("DATE3")]
        Date3,

        [ValvaRexValue("BIT1")]
        [EnumMember(Value = "BIT1")]
        [XmlEnum("BIT1")]
        Bit1,

        [ValvaRexValue("BIT2")]
        [EnumMember(Value = "BIT2")]
        [XmlEnum("BIT2")]
        Bit2,

        [ValvaRexValue("BIT3")]
        [EnumMember(Value = "BIT3")]
        [XmlEnum("BIT3")]
        Bit3,

        /// <summary>
        /// AvailableItems, value 17, has no counterpart in the other searcher enums.
        /// </summary>
        [ValvaRexValue("AVAILABLE_ITEMS")]
        [EnumMember(Value = "AVAILABLE_ITEMS")]
        [XmlEnum("AVAILABLE_ITEMS")]
        AvailableItems
    }
}
