/*
 * One menu kind, Agenda, serialized as "Agenda" in JSON, DataContract and XML; as value 0 it is
 * also the type's default.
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
    [DataContract(Name = "MenuType")]
    public enum MenuType
    {
        [ValvaRexValue("Agenda")]
        [EnumMember(Value = "Agenda")]
        [XmlEnum("Agenda")]
        Agenda
    }
}
