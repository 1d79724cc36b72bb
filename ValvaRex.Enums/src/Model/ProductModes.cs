/*
 * Three modes with explicit integers 0 to 2, whose serialized text is the same digit as a string.
 * StringEnumConverter therefore writes Both as the quoted string "2" rather than the number 2.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [ValvaRexEnum]
    [DataContract(Name = "ProductModes")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ProductModes
    {
        [EnumMember(Value = "0")]
        [XmlEnum("0")]
        [ValvaRexValue("0")]
        OnlyFromRegistry = 0,

        [EnumMember(Value = "1")]
        [XmlEnum("1")]
        [ValvaRexValue("1")]
        OnlyFromInput = 1,

        [EnumMember(Value = "2")]
        [XmlEnum("2")]
        [ValvaRexValue("2")]
        Both = 2
    }
}
