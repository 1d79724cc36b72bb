/*
 * Declares the three states of an instance, whose serialized text is upper case (OPEN, CLOSED,
 * ABORTED) while the C# names are Pascal case.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Instance
{
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "InstanceStatus")]
    [ValvaRexEnum]
    public enum InstanceStatus
    {
        /// <summary>
        /// Without XmlEnum and EnumMember, XML and JSON would write Open instead of OPEN, and
        /// stored text would stop matching.
        /// </summary>
        [XmlEnum(Name = "OPEN")]
        [EnumMember(Value = "OPEN")]
        [ValvaRexValue("OPEN")]
        Open,
        [XmlEnum(Name = "CLOSED")]
        [EnumMember(Value = "CLOSED")]
        [ValvaRexValue("CLOSED")]
        Closed,
        [XmlEnum(Name = "ABORTED")]
        [EnumMember(Value = "ABORTED")]
        [ValvaRexValue("ABORTED")]
        Aborted
    }
}
