/*
 * Declares three implementation kinds, serialized as the upper-case text NONE, VALUE and FORMULA.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "ImplementationTypes")]
    [ValvaRexEnum]
    public enum ImplementationTypes
    {
        /// <summary>
        /// None is 0, so the default of this type is None; inserting a member above it would change
        /// that default.
        /// </summary>
        [XmlEnum(Name = "NONE")]
        [EnumMember(Value = "NONE")]
        [ValvaRexValue("NONE")]
        None,
        [XmlEnum(Name = "VALUE")]
        [EnumMember(Value = "VALUE")]
        [ValvaRexValue("VALUE")]
        Value,
        [XmlEnum(Name = "FORMULA")]
        [EnumMember(Value = "FORMULA")]
        [ValvaRexValue("FORMULA")]
        Formula
    }
}
