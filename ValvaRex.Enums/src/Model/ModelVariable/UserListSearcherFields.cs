/*
 * Lists the user-list fields a searcher works on: a code plus three each of text, numeric,
 * integer, bit and date slots. Newtonsoft JSON, DataContract and XmlSerializer all write each
 * member under one string, and these strings keep mixed case, unlike the upper-case ones in
 * UserListSearcherKeyTypes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Values come from order: Code 0, Text1–3 are 1–3, Numeric 4–6, Integer 7–9, Bit 10–12, Date
    /// 13–15. Same-named members of UserListSearcherKeyTypes carry other numbers, e.g. Bit1 is 10
    /// here and 14 there, so a numeric cast between the two enums pairs different fields.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "UserListSearcherFields")]
    public enum UserListSearcherFields
    {
        /// <summary>
        /// Code is the only member whose string, "CD_CODE", differs from its name.
        /// </summary>
        [ValvaRexValue("CD_CODE")]
        [EnumMember(Value = "CD_CODE")]
        [XmlEnum("CD_CODE")]
        Code,

        [ValvaRexValue("Text1")]
        [EnumMember(Value = "Text1")]
        [XmlEnum("Text1")]
        Text1,

        [ValvaRexValue("Text2")]
        [EnumMember(Value = "Text2")]
        [XmlEnum("Text2")]
        Text2,

        [ValvaRexValue("Text3")]
        [EnumMember(Value = "Text3")]
        [XmlEnum("Text3")]
        Text3,

        [ValvaRexValue("Numeric1")]
        [EnumMember(Value = "Numeric1")]
        [XmlEnum("Numeric1")]
        Numeric1,

        [ValvaRexValue("Numeric2")]
        [EnumMember(Value = "Numeric2")]
        [XmlEnum("Numeric2")]
        Numeric2,

        [ValvaRexValue("Numeric3")]
        [EnumMember(Value = "Numeric3")]
        [XmlEnum("Numeric3")]
        Numeric3,

        [ValvaRexValue("Integer1")]
        [EnumMember(Value = "Integer1")]
        [XmlEnum("Integer1")]
        Integer1,

        [ValvaRexValue("Integer2")]
        [EnumMember(Value = "Integer2")]
        [XmlEnum("Integer2")]
        Integer2,

        [ValvaRexValue("Integer3")]
        [EnumMember(Value = "Integer3")]
        [XmlEnum("Integer3")]
        Integer3,

        [ValvaRexValue("Bit1")]
        [EnumMember(Value = "Bit1")]
        [XmlEnum("Bit1")]
        Bit1,

        [ValvaRexValue("Bit2")]
        [EnumMember(Value = "Bit2")]
        [XmlEnum("Bit2")]
        Bit2,

        [ValvaRexValue("Bit3")]
        [EnumMember(Value = "Bit3")]
        [XmlEnum("Bit3")]
        Bit3,

        [ValvaRexValue("Date1")]
        [EnumMember(Value = "Date1")]
        [XmlEnum("Date1")]
        Date1,

        [ValvaRexValue("Date2")]
        [EnumMember(Value = "Date2")]
        [XmlEnum("Date2")]
        Date2,

        [ValvaRexValue("Date3")]
        [EnumMember(Value = "Date3")]
        [XmlEnum("Date3")]
        Date3
    }
}
