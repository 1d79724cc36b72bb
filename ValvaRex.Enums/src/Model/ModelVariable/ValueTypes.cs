/*
 * Names seven value kinds, each serialized under a short code shared by Newtonsoft JSON,
 * DataContract and XML: Text "TX", Number "NR", Date "DT", Float "FL", Guid "UI", Image "IM", Bit
 * "BIT".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Values run from Text 0 to Bit 6 by order; Bit is the only one whose code has three letters.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "ValueTypes")]
    public enum ValueTypes
    {
        [ValvaRexValue("TX")]
        [EnumMember(Value = "TX")]
        [XmlEnum("TX")]
        Text,

        [ValvaRexValue("NR")]
        [EnumMember(Value = "NR")]
        [XmlEnum("NR")]
        Number,

        [ValvaRexValue("DT")]
        [EnumMember(Value = "DT")]
        [XmlEnum("DT")]
        Date,

        [ValvaRexValue("FL")]
        [EnumMember(Value = "FL")]
        [XmlEnum("FL")]
        Float,

        [ValvaRexValue("UI")]
        [EnumMember(Value = "UI")]
        [XmlEnum("UI")]
        Guid,

        [ValvaRexValue("IM")]
        [EnumMember(Value = "IM")]
        [XmlEnum("IM")]
        Image,

        [ValvaRexValue("BIT")]
        [EnumMember(Value = "BIT")]
        [XmlEnum("BIT")]
        Bit
    }
}
