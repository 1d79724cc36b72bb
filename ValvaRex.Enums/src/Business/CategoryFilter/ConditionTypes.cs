/*
 * Gives the two filter conditions one text form, IN and NOT IN, used alike by the DataContract,
 * XML and ValvaRexValue attributes; the space in NOT IN is why the member is named NotIn.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business.CategoryFilter;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.CategoryFilter
{
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "ConditionTypes")]
    public enum ConditionTypes
    {
        [EnumMember(Value = "IN"), XmlEnum("IN"), ValvaRexValue("IN")]
        In,
        [EnumMember(Value = "NOT IN"), XmlEnum("NOT IN"), ValvaRexValue("NOT IN")]
        NotIn
    }
}
