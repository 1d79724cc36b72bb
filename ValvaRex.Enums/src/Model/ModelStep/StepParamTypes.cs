/*
 * Lists three step parameter kinds whose serialized text mixes styles. The first two use upper
 * snake case, such as CHECK_CONDITION_BLOCKING, while the third keeps its member's Pascal-case
 * name.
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
    [DataContract(Name = "StepParamTypes")]
    [ValvaRexEnum]
    public enum StepParamTypes
    {
        [XmlEnum(Name = "CHECK_CONDITION_BLOCKING")]
        [EnumMember(Value = "CHECK_CONDITION_BLOCKING")]
        [ValvaRexValue("CHECK_CONDITION_BLOCKING")]
        CheckConditionBlocking,
        [XmlEnum(Name = "REPEATER_CHECK_CONDITION_BLOCKING")]
        [EnumMember(Value = "REPEATER_CHECK_CONDITION_BLOCKING")]
        [ValvaRexValue("REPEATER_CHECK_CONDITION_BLOCKING")]
        RepeaterCheckConditionBlocking,
        /// <summary>
        /// Here the text matches the member name exactly, unlike the two members above, so code
        /// comparing raw strings must use SaveAndResumeOnNextStep, not an upper-case form.
        /// </summary>
        [XmlEnum(Name = "SaveAndResumeOnNextStep")]
        [EnumMember(Value = "SaveAndResumeOnNextStep")]
        [ValvaRexValue("SaveAndResumeOnNextStep")]
        SaveAndResumeOnNextStep
    }
}
