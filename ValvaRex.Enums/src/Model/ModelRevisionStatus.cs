/*
 * One-member enum: Ready is integer 0 and serializes as "READY" in JSON, DataContract and XML,
 * though the member name uses different capitalization.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [ValvaRexEnum]
    [DataContract(Name = "ModelRevisionStatus")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ModelRevisionStatus
    {
        [EnumMember(Value = "READY")]
        [XmlEnum("READY")]
        [ValvaRexValue("READY")]
        Ready
    }
}
