/*
 * Names the text parameter settings, each serialized under one upper-case string in JSON,
 * DataContract and XML alike.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "TextParamTypes")]
    public enum TextParamTypes
    {
        [ValvaRexValue("LINES")]
        [EnumMember(Value = "LINES")]
        [XmlEnum("LINES")]
        Lines,

        [ValvaRexValue("ALLOW_SCAN")]
        [EnumMember(Value = "ALLOW_SCAN")]
        [XmlEnum("ALLOW_SCAN")]
        AllowScan,

        [ValvaRexValue("ALLOW_PRINT")]
        [EnumMember(Value = "ALLOW_PRINT")]
        [XmlEnum("ALLOW_PRINT")]
        AllowPrint
    }
}
