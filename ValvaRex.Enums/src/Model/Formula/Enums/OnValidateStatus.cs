/*
 * Declares three validation outcomes, each written under JSON, XML and data contract serialization
 * as the same upper-case text as its member name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Formula.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "OnValidateStatus")]
    [ValvaRexEnum]
    public enum OnValidateStatus
    {
        /// <summary>
        /// OK is 0, so a default or uninitialized OnValidateStatus reads as OK.
        /// </summary>
        [XmlEnum(Name = "OK")]
        [EnumMember(Value = "OK")]
        [ValvaRexValue("OK")]
        OK,
        [XmlEnum(Name = "WARNING")]
        [EnumMember(Value = "WARNING")]
        [ValvaRexValue("WARNING")]
        WARNING,
        [XmlEnum(Name = "ERROR")]
        [EnumMember(Value = "ERROR")]
        [ValvaRexValue("ERROR")]
        ERROR
    }
}
