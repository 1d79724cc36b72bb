using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.UsersLists
{
    /// <summary>
    /// Fields come in groups of three per kind (text, numeric, integer, bit, date), plus one enable
    /// flag. The stored text matches the member name except for the last member.
    /// </summary>
    [DataContract(Name = "UsersListsFields")]
    [JsonConverter(typeof(StringEnumConverter))]
    [ValvaRexEnum]
    public enum UsersListsFields
    {
        /// <summary>
        /// The attribute comments list every accepted text; a new member has to be added to that
        /// list in each entry.
        /// </summary>
        [EnumMember(Value = "Text1")]
        [XmlEnum("Text1")]
        [ValvaRexValue("Text1" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Text1,
        [EnumMember(Value = "Text2")]
        [XmlEnum("Text2")]
        [ValvaRexValue("Text2" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Text2,
        [EnumMember(Value = "Text3")]
        [XmlEnum("Text3")]
        [ValvaRexValue("Text3" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Text3,
        [EnumMember(Value = "Numeric1")]
        [XmlEnum("Numeric1")]
        [ValvaRexValue("Numeric1" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Numeric1,
        [EnumMember(Value = "Numeric2")]
        [XmlEnum("Numeric2")]
        [ValvaRexValue("Numeric2" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Numeric2,
        [EnumMember(Value = "Numeric3")]
        [XmlEnum("Numeric3")]
        [ValvaRexValue("Numeric3" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Numeric3,
        [EnumMember(Value = "Integer1")]
        [XmlEnum("Integer1")]
        [ValvaRexValue("Integer1" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Integer1,
        [EnumMember(Value = "Integer2")]
        [XmlEnum("Integer2")]
        [ValvaRexValue("Integer2" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Integer2,
        [EnumMember(Value = "Integer3")]
        [XmlEnum("Integer3")]
        [ValvaRexValue("Integer3" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Integer3,
        [EnumMember(Value = "Bit1")]
        [XmlEnum("Bit1")]
        [ValvaRexValue("Bit1" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Bit1,
        [EnumMember(Value = "Bit2")]
        [XmlEnum("Bit2")]
        [ValvaRexValue("Bit2" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Bit2,
        [EnumMember(Value = "Bit3")]
        [XmlEnum("Bit3")]
        [ValvaRexValue("Bit3" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Bit3,
        [EnumMember(Value = "Date1")]
        [XmlEnum("Date1")]
        [ValvaRexValue("Date1" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Date1,
        [EnumMember(Value = "Date2")]
        [XmlEnum("Date2")]
        [ValvaRexValue("Date2" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Date2,
        [EnumMember(Value = "Date3")]
        [XmlEnum("Date3")]
        [ValvaRexValue("Date3" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        Date3,
        /// <summary>
        /// The only member whose text differs from its name: "IS_ENABLED" is stored, while the C#
        /// name is IsEnabled. Looking a value up by member name gives the wrong text for this one.
        /// </summary>
        [EnumMember(Value = "IS_ENABLED")]
        [XmlEnum("IS_ENABLED")]
        [ValvaRexValue("IS_ENABLED" /*Tr:Deve essere uno tra: Text1 | Text2 | Text3 | Numeric1 | Numeric2 | Numeric3 | Integer1 | Integer2 | Integer3 | Bit1 | Bit2 | Bit3 | Date1 | Date2 | Date3 | IS_ENABLED*/)]
        IsEnabled
    }
}
