/*
 * Names two keys of an image variable, serialized as the exact strings VALUE and HASH; Value is 0
 * and therefore the default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "ImageKeyTypes")]
    [ValvaRexEnum]
    public enum ImageKeyTypes
    {
        [XmlEnum(Name = "VALUE")]
        [EnumMember(Value = "VALUE")]
        [ValvaRexValue("VALUE")]
        Value,
        [XmlEnum(Name = "HASH")]
        [EnumMember(Value = "HASH")]
        [ValvaRexValue("HASH")]
        Hash
    }
}
