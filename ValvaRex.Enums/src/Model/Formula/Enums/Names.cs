/*
 * Declares the named hooks, from onValidate to userListSearcherFilter, as an enum whose text form
 * is the same string under JSON, data contract and XML serialization. Each member carries that
 * string three times, once per attribute. The serializers read and write that text rather than the
 * integer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Formula.Enums
{
    /// <summary>
    /// StringEnumConverter makes Json.NET write the EnumMember text instead of the number.
    /// DataContract makes the data contract serializer accept only members that carry EnumMember,
    /// so a new member added without it fails there.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "Names")]
    [ValvaRexEnum]
    public enum Names
    {
        /// <summary>
        /// Members are numbered implicitly from zero in declaration order, so onValidate is 0 and
        /// is the default value of Names. Inserting a member anywhere but the end shifts the
        /// integer of every later member.
        /// </summary>
        [XmlEnum(Name = "onValidate")]
        [EnumMember(Value = "onValidate")]
        [ValvaRexValue("onValidate")]
        onValidate,
        [XmlEnum(Name = "onFormat")]
        [EnumMember(Value = "onFormat")]
        [ValvaRexValue("onFormat")]
        onFormat,
        [XmlEnum(Name = "onDefaultValue")]
        [EnumMember(Value = "onDefaultValue")]
        [ValvaRexValue("onDefaultValue")]
        onDefaultValue,
        [XmlEnum(Name = "onAutoCompiling")]
        [EnumMember(Value = "onAutoCompiling")]
        [ValvaRexValue("onAutoCompiling")]
        onAutoCompiling,
        [XmlEnum(Name = "userListSelector")]
        [EnumMember(Value = "userListSelector")]
        [ValvaRexValue("userListSelector")]
        userListSelector,
        [XmlEnum(Name = "userListItemSelector")]
        [EnumMember(Value = "userListItemSelector")]
        [ValvaRexValue("userListItemSelector")]
        userListItemSelector,
        [XmlEnum(Name = "onPdfFilename")]
        [EnumMember(Value = "onPdfFilename")]
        [ValvaRexValue("onPdfFilename")]
        onPdfFilename,
        [XmlEnum(Name = "onAutoCompilingFilter")]
        [EnumMember(Value = "onAutoCompilingFilter")]
        [ValvaRexValue("onAutoCompilingFilter")]
        onAutoCompilingFilter,
        /// <summary>
        /// The C# name onSkipStep is written and parsed as onSkipTest in JSON, in XML and in the
        /// custom attribute, so stored data and lookups by text use onSkipTest.
        /// </summary>
        [XmlEnum(Name = "onSkipTest")]
        [EnumMember(Value = "onSkipTest")]
        [ValvaRexValue("onSkipTest")]
        onSkipStep,
        [XmlEnum(Name = "onVisible")]
        [EnumMember(Value = "onVisible")]
        [ValvaRexValue("onVisible")]
        onVisible,
        [XmlEnum(Name = "onStepExit")]
        [EnumMember(Value = "onStepExit")]
        [ValvaRexValue("onStepExit")]
        onStepExit,
        [XmlEnum(Name = "onSummaryStepExit")]
        [EnumMember(Value = "onSummaryStepExit")]
        [ValvaRexValue("onSummaryStepExit")]
        onSummaryStepExit,
        [XmlEnum(Name = "onRepeatedStepExit")]
        [EnumMember(Value = "onRepeatedStepExit")]
        [ValvaRexValue("onRepeatedStepExit")]
        onRepeatedStepExit,
        [XmlEnum(Name = "userListSearcherSelector")]
        [EnumMember(Value = "userListSearcherSelector")]
        [ValvaRexValue("userListSearcherSelector")]
        userListSearcherSelector,
        [XmlEnum(Name = "userListSearcherFilter")]
        [EnumMember(Value = "userListSearcherFilter")]
        [ValvaRexValue("userListSearcherFilter")]
        userListSearcherFilter
    }
}
