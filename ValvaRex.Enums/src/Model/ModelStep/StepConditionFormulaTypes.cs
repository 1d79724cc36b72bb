/*
 * Lists three kinds of step condition formula, each serialized under all three attribute sets as
 * text identical to its member name.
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
    [DataContract(Name = "StepConditionFormulaTypes")]
    [ValvaRexEnum]
    public enum StepConditionFormulaTypes
    {
        /// <summary>
        /// StepEnabled is 0 and therefore the default. Reordering members changes the integer of
        /// each member, but not the text that JSON and XML carry.
        /// </summary>
        [XmlEnum(Name = "StepEnabled")]
        [EnumMember(Value = "StepEnabled")]
        [ValvaRexValue("StepEnabled")]
        StepEnabled,
        [XmlEnum(Name = "StepCheck")]
        [EnumMember(Value = "StepCheck")]
        [ValvaRexValue("StepCheck")]
        StepCheck,
        [XmlEnum(Name = "DetailsStepCheck")]
        [EnumMember(Value = "DetailsStepCheck")]
        [ValvaRexValue("DetailsStepCheck")]
        DetailsStepCheck
    }
}
