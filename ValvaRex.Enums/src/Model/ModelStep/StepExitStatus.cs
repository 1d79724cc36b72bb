/*
 * Declares a single exit status, Closed, serialized as CLOSED. Because it is the only member and
 * equals 0, every default value of this type is Closed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelStep
{
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "StepExitStatus")]
    [ValvaRexEnum]
    public enum StepExitStatus
    {
        [XmlEnum(Name = "CLOSED")]
        [EnumMember(Value = "CLOSED")]
        [ValvaRexValue("CLOSED")]
        Closed
    }
}
