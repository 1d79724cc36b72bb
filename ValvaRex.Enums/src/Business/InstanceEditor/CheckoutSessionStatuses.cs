/*
 * Names the three checkout session states, each carried as the digit text 0, 1 or 2 under
 * DataContract, XML and ValvaRexValue, matching the member's implicit integer only while the
 * declaration order is kept.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business.InstanceEditor;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.InstanceEditor
{
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "CheckoutSessionStatuses")]
    public enum CheckoutSessionStatuses
    {
        [EnumMember(Value = "0"), XmlEnum("0"), ValvaRexValue("0")]
        Open,
        [EnumMember(Value = "1"), XmlEnum("1"), ValvaRexValue("1")]
        Closed,
        [EnumMember(Value = "2"), XmlEnum("2"), ValvaRexValue("2")]
        Aborted
    }
}
