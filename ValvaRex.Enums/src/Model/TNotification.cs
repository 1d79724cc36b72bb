/*
 * Holds a single member whose wire string, REGISTRATIONAPP, is set the same way in ValvaRexValue,
 * EnumMember and XmlEnum, so the JSON, data-contract and XML forms match.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Model
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "TNotification")]
    public enum TNotification
    {
        [ValvaRexValue("REGISTRATIONAPP")]
        [EnumMember(Value = "REGISTRATIONAPP")]
        [XmlEnum("REGISTRATIONAPP")]
        REGISTRATIONAPP
    } //enum

} //ns
