/*
 * Declares a one-member enum whose only value, ValueBeside, is written and read as VALUE_BESIDE in
 * JSON, data contract and XML serialization.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    [ValvaRexEnum]
    [DataContract(Name = "LabelParamTypes")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LabelParamTypes
    {
        [EnumMember(Value = "VALUE_BESIDE")]
        [XmlEnum("VALUE_BESIDE")]
        [ValvaRexValue("VALUE_BESIDE")]
        ValueBeside
    }
}
