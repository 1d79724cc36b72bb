/*
 * Both members carry the same text in ValvaRexValue, EnumMember and XmlEnum, so JSON,
 * data-contract and XML serialization all write C or CN. A new member needs all three attributes
 * to match.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "TEntity")]
    public enum TEntity
    {
        [ValvaRexValue("C")]
        [EnumMember(Value = "C")]
        [XmlEnum("C")]
        C,
        [ValvaRexValue("CN")]
        [EnumMember(Value = "CN")]
        [XmlEnum("CN")]
        CN
    }
}
