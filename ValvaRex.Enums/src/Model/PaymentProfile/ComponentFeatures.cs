/*
 * Same shape as ApplicationFeatures but a distinct type: its sole member Attachable, value 0,
 * serializes as "Attachable" everywhere.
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
    [DataContract(Name = "ComponentFeatures")]
    public enum ComponentFeatures
    {
        [ValvaRexValue("Attachable")]
        [EnumMember(Value = "Attachable")]
        [XmlEnum("Attachable")]
        Attachable
    }
}
