/*
 * One condition formula kind, VariableEnabled, serialized as "VariableEnabled"; being value 0, it
 * is also what an unset field of this type holds.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "VariableConditionFormulaTypes")]
    public enum VariableConditionFormulaTypes
    {
        [ValvaRexValue("VariableEnabled")]
        [EnumMember(Value = "VariableEnabled")]
        [XmlEnum("VariableEnabled")]
        VariableEnabled
    }
}
