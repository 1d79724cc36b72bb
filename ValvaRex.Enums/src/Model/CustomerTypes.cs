/*
 * Maps the two customer kinds to the codes C and CN, which JSON, DataContract and XML
 * serialization emit in place of the member names. Customer is 0 and Center is 1.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [ValvaRexEnum, JsonConverter(typeof(StringEnumConverter)), DataContract(Name = "CustomerTypes")]
    public enum CustomerTypes
    {
        [EnumMember(Value = "C"), System.Xml.Serialization.XmlEnum("C"), ValvaRexValue("C")]
        Customer,
        [EnumMember(Value = "CN"), System.Xml.Serialization.XmlEnum("CN"), ValvaRexValue("CN")]
        Center,
    }
}
