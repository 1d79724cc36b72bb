/*
 * Names the formula kinds a repeater can apply. Each member is pinned to one upper-case string,
 * repeated in its ValvaRexValue, EnumMember and XmlEnum attributes, so Newtonsoft JSON,
 * DataContract and XML serialization all read and write the same text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Numeric values follow declaration order, from Sum 0 to ConfirmedAgendaCount 7, so inserting
    /// a member mid-list shifts every later number.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "RepeaterFormulaTypes")]
    public enum RepeaterFormulaTypes
    {
        [ValvaRexValue("SUM")]
        [EnumMember(Value = "SUM")]
        [XmlEnum("SUM")]
        Sum,

        [ValvaRexValue("MIN")]
        [EnumMember(Value = "MIN")]
        [XmlEnum("MIN")]
        Min,

        [ValvaRexValue("MAX")]
        [EnumMember(Value = "MAX")]
        [XmlEnum("MAX")]
        Max,

        [ValvaRexValue("AVG")]
        [EnumMember(Value = "AVG")]
        [XmlEnum("AVG")]
        Avg,

        [ValvaRexValue("COUNT")]
        [EnumMember(Value = "COUNT")]
        [XmlEnum("COUNT")]
        Count,

        /// <summary>
        /// AgendaCount is written as "AGENDA_COUNT", not under its C# name.
        /// </summary>
        [ValvaRexValue("AGENDA_COUNT")]
        [EnumMember(Value = "AGENDA_COUNT")]
        [XmlEnum("AGENDA_COUNT")]
        AgendaCount,

        [ValvaRexValue("EXTRA_COUNT")]
        [EnumMember(Value = "EXTRA_COUNT")]
        [XmlEnum("EXTRA_COUNT")]
        ExtraCount,

        [ValvaRexValue("CONFIRMED_AGENDA_COUNT")]
        [EnumMember(Value = "CONFIRMED_AGENDA_COUNT")]
        [XmlEnum("CONFIRMED_AGENDA_COUNT")]
        ConfirmedAgendaCount
    }
}
