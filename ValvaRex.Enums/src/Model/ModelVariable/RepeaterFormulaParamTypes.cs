/*
 * Binds five reference and formula identifiers, VARIABLE_REF through STEP_REF, to text codes used
 * by JSON, data-contract and XML serialization. ParamXml has the same five codes and member names,
 * numbered 36 to 40 there and 0 to 4 here, so values should move between the two enums by code or
 * name, not by number.
 */
using System.Runtime.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Model.ModelVariable
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "RepeaterFormulaParamTypes")]
    public enum RepeaterFormulaParamTypes
    {
        [ValvaRexValue("VARIABLE_REF")]
        [EnumMember(Value = "VARIABLE_REF")]
        [System.Xml.Serialization.XmlEnum("VARIABLE_REF")]
        VariableReference,

        [ValvaRexValue("VARIABLE_NAME_REF")]
        [EnumMember(Value = "VARIABLE_NAME_REF")]
        [System.Xml.Serialization.XmlEnum("VARIABLE_NAME_REF")]
        VariableNameReference,

        [ValvaRexValue("VARIABLE_KEY_REF")]
        [EnumMember(Value = "VARIABLE_KEY_REF")]
        [System.Xml.Serialization.XmlEnum("VARIABLE_KEY_REF")]
        VariableKeyReference,

        [ValvaRexValue("FORMULA")]
        [EnumMember(Value = "FORMULA")]
        [System.Xml.Serialization.XmlEnum("FORMULA")]
        Formula,

        [ValvaRexValue("STEP_REF")]
        [EnumMember(Value = "STEP_REF")]
        [System.Xml.Serialization.XmlEnum("STEP_REF")]
        StepReference,
    }
}
