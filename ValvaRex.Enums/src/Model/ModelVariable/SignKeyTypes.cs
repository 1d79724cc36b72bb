/*
 * Two sign-key kinds, Value and Hash, which every attached serializer writes as "VALUE" and
 * "HASH"; their numeric values are 0 and 1 by order.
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
    [DataContract(Name = "SignKeyTypes")]
    public enum SignKeyTypes
    {
        [ValvaRexValue("VALUE")]
        [EnumMember(Value = "VALUE")]
        [XmlEnum("VALUE")]
        Value,

        [ValvaRexValue("HASH")]
        [EnumMember(Value = "HASH")]
        [XmlEnum("HASH")]
        Hash
    }
}
