/*
 * Names the searcher parameters: one auto-value flag, then a visibility entry and a searchability
 * entry for the code and for each of fifteen data slots. Visibility strings end in "_V" and
 * searchability strings in "_S", with the slot name in upper case before the suffix. All three
 * serializers share each string. The two blocks list the slots in the same order, so each field's
 * searchable entry sits a fixed distance after its visible one.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Order gives 33 values: IsUserListSearcherAutoValue 0, visible entries 1–16, searchable
    /// entries 17–32. Each searchable value is its visible value plus 16, e.g. Text1Visible 2 pairs
    /// with Text1Searchable 18 and Bit3Visible 16 with Bit3Searchable 32; adding a slot to one
    /// block but not the other breaks this offset.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "UserListSearcherParamTypes")]
    public enum UserListSearcherParamTypes
    {
        /// <summary>
        /// The only member without a suffix, written as "IS_USER_LIST_SEARCHER_AUTO_VALUE".
        /// </summary>
        [ValvaRexValue("IS_USER_LIST_SEARCHER_AUTO_VALUE")]
        [EnumMember(Value = "IS_USER_LIST_SEARCHER_AUTO_VALUE")]
        [XmlEnum("IS_USER_LIST_SEARCHER_AUTO_VALUE")]
        IsUserListSearcherAutoValue,

        //param.Visible
        [ValvaRexValue("CODE_V")]
        [EnumMember(Value = "CODE_V")]
        [XmlEnum("CODE_V")]
        UserListSearcherCodeVisible,

        /// <summary>
        /// Visible slots follow the order text, numeric, integer, date, bit, matching
        /// UserListSearcherKeyTypes rather than UserListSearcherFields, which puts bit before date.
        /// </summary>
        [ValvaRexValue("TEXT1_V")]
        [EnumMember(Value = "TEXT1_V")]
        [XmlEnum("TEXT1_V")]
        Text1Visible,

        [ValvaRexValue("TEXT2_V")]
        [EnumMember(Value = "TEXT2_V")]
        [XmlEnum("TEXT2_V")]
        Text2Visible,

        [ValvaRexValue("TEXT3_V")]
        [EnumMember(Value = "TEXT3_V")]
        [XmlEnum("TEXT3_V")]
        Text3Visible,

        [ValvaRexValue("NUMERIC1_V")]
        [EnumMember(Value = "NUMERIC1_V")]
        [XmlEnum("NUMERIC1_V")]
        Numeric1Visible,

        [ValvaRexValue("NUMERIC2_V")]
        [EnumMember(Value = "NUMERIC2_V")]
        [XmlEnum("NUMERIC2_V")]
        Numeric2Visible,

        [ValvaRexValue("NUMERIC3_V")]
        [EnumMember(Value = "NUMERIC3_V")]
        [XmlEnum("NUMERIC3_V")]
        Numeric3Visible,

        [ValvaRexValue("INTEGER1_V")]
        [EnumMember(Value = "INTEGER1_V")]
        [XmlEnum("INTEGER1_V")]
        Integer1Visible,

        [ValvaRexValue("INTEGER2_V")]
        [EnumMember(Value = "INTEGER2_V")]
        [XmlEnum("INTEGER2_V")]
        Integer2Visible,

        [ValvaRexValue("INTEGER3_V")]
        [EnumMember(Value = "INTEGER3_V")]
        [XmlEnum("INTEGER3_V")]
        Integer3Visible,

        [ValvaRexValue("DATE1_V")]
        [EnumMember(Value = "DATE1_V")]
        [XmlEnum("DATE1_V")]
        Date1Visible,

        [ValvaRexValue("DATE2_V")]
        [EnumMember(Value = "DATE2_V")]
        [XmlEnum("DATE2_V")]
        Date2Visible,

        [ValvaRexValue("DATE3_V")]
        [EnumMember(Value = "DATE3_V")]
        [XmlEnum("DATE3_V")]
        Date3Visible,

        /// <summary>
        /// Bit entries close the visible block at 14–16, directly before the code's searchable
        /// entry at 17.
        /// </summary>
        [ValvaRexValue("BIT1_V")]
        [EnumMember(Value = "BIT1_V")]
        [XmlEnum("BIT1_V")]
        Bit1Visible,

        [ValvaRexValue("BIT2_V")]
        [EnumMember(Value = "BIT2_V")]
        [XmlEnum("BIT2_V")]
        Bit2Visible,

        [ValvaRexValue("BIT3_V")]
        [EnumMember(Value = "BIT3_V")]
        [XmlEnum("BIT3_V")]
        Bit3Visible,

        //param.Searchable
        [ValvaRexValue("CODE_S")]
        [EnumMember(Value = "CODE_S")]
        [XmlEnum("CODE_S")]
        UserListSearcherCodeSearchable,

        /// <summary>
        /// After the code entry, member names drop the UserListSearcher prefix, but the strings of
        /// every slot keep the same "SLOT_S" pattern, e.g. "TEXT1_S".
        /// </summary>
        [ValvaRexValue("TEXT1_S")]
        [EnumMember(Value = "TEXT1_S")]
        [XmlEnum("TEXT1_S")]
        Text1Searchable,

        [ValvaRexValue("TEXT2_S")]
        [EnumMember(Value = "TEXT2_S")]
        [XmlEnum("TEXT2_S")]
        Text2Searchable,

        [ValvaRexValue("TEXT3_S")]
        [EnumMember(Value = "TEXT3_S")]
        [XmlEnum("TEXT3_S")]
        Text3Searchable,

        [ValvaRexValue("NUMERIC1_S")]
        [EnumMember(Value = "NUMERIC1_S")]
        [XmlEnum("NUMERIC1_S")]
        Numeric1Searchable,

        [ValvaRexValue("NUMERIC2_S")]
        [EnumMember(Value = "NUMERIC2_S")]
        [XmlEnum("NUMERIC2_S")]
        Numeric2Searchable,

        [ValvaRexValue("NUMERIC3_S")]
        [EnumMember(Value = "NUMERIC3_S")]
        [XmlEnum("NUMERIC3_S")]
        Numeric3Searchable,

        [ValvaRexValue("INTEGER1_S")]
        [EnumMember(Value = "INTEGER1_S")]
        [XmlEnum("INTEGER1_S")]
        Integer1Searchable,

        [ValvaRexValue("INTEGER2_S")]
        [EnumMember(Value = "INTEGER2_S")]
        [XmlEnum("INTEGER2_S")]
        Integer2Searchable,

        [ValvaRexValue("INTEGER3_S")]
        [EnumMember(Value = "INTEGER3_S")]
        [XmlEnum("INTEGER3_S")]
        Integer3Searchable,

        /// <summary>
        /// Date entries sit at 27–29, before bit entries at 30–32, mirroring the visible block's
        /// 11–13 and 14–16.
        /// </summary>
        [ValvaRexValue("DATE1_S")]
        [EnumMember(Value = "DATE1_S")]
        [XmlEnum("DATE1_S")]
        Date1Searchable,

        [ValvaRexValue("DATE2_S")]
        [EnumMember(Value = "DATE2_S")]
        [XmlEnum("DATE2_S")]
        Date2Searchable,

        [ValvaRexValue("DATE3_S")]
        [EnumMember(Value = "DATE3_S")]
        [XmlEnum("DATE3_S")]
        Date3Searchable,

        [ValvaRexValue("BIT1_S")]
        [EnumMember(Value = "BIT1_S")]
        [XmlEnum("BIT1_S")]
        Bit1Searchable,

        [ValvaRexValue("BIT2_S")]
        [EnumMember(Value = "BIT2_S")]
        [XmlEnum("BIT2_S")]
        Bit2Searchable,

        /// <summary>
        /// Bit3Searchable is the last member, value 32; members appended after it leave every
        /// earlier value unchanged.
        /// </summary>
        [ValvaRexValue("BIT3_S")]
        [EnumMember(Value = "BIT3_S")]
        [XmlEnum("BIT3_S")]
        Bit3Searchable
    }
}
