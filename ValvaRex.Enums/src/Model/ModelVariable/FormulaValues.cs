/*
 * Lists the aggregate operations a formula can name: SUM, MIN, MAX, AVG and COUNT, plus three more
 * counts, AGENDA_COUNT, EXTRA_COUNT and CONFIRMED_AGENDA_COUNT.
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
    [DataContract(Name = "FormulaValues")]
    [ValvaRexEnum]
    public enum FormulaValues
    {
        /// <summary>
        /// Sum is 0, so an unset FormulaValues reads as Sum; members are numbered in order up to
        /// ConfirmedAgendaCount at 7.
        /// </summary>
        [XmlEnum(Name = "SUM")]
        [EnumMember(Value = "SUM")]
        [ValvaRexValue("SUM")]
        Sum,
        [XmlEnum(Name = "MIN")]
        [EnumMember(Value = "MIN")]
        [ValvaRexValue("MIN")]
        Min,
        [XmlEnum(Name = "MAX")]
        [EnumMember(Value = "MAX")]
        [ValvaRexValue("MAX")]
        Max,
        [XmlEnum(Name = "AVG")]
        [EnumMember(Value = "AVG")]
        [ValvaRexValue("AVG")]
        Avg,
        [XmlEnum(Name = "COUNT")]
        [EnumMember(Value = "COUNT")]
        [ValvaRexValue("COUNT")]
        Count,
        /// <summary>
        /// Multi-word members are written in upper snake case, so AgendaCount becomes AGENDA_COUNT.
        /// </summary>
        [XmlEnum(Name = "AGENDA_COUNT")]
        [EnumMember(Value = "AGENDA_COUNT")]
        [ValvaRexValue("AGENDA_COUNT")]
        AgendaCount,
        [XmlEnum(Name = "EXTRA_COUNT")]
        [EnumMember(Value = "EXTRA_COUNT")]
        [ValvaRexValue("EXTRA_COUNT")]
        ExtraCount,
        [XmlEnum(Name = "CONFIRMED_AGENDA_COUNT")]
        [EnumMember(Value = "CONFIRMED_AGENDA_COUNT")]
        [ValvaRexValue("CONFIRMED_AGENDA_COUNT")]
        ConfirmedAgendaCount
    }
}
