/*
 * One application feature, Attachable, written as "Attachable" by JSON, DataContract and XML
 * serialization; as value 0 it equals the default of this type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.PaymentProfile
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "ApplicationFeatures")]
    public enum ApplicationFeatures
    {
        [ValvaRexValue("Attachable")]
        [EnumMember(Value = "Attachable")]
        [XmlEnum("Attachable")]
        Attachable
    }
}
