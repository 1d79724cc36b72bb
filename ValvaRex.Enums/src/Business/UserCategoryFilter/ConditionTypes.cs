/*
 * Matches the CategoryFilter ConditionTypes member for member, with IN and NOT IN texts and the
 * same DataContract name, but as a distinct type in its own namespace.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business.UserCategoryFilter;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.UserCategoryFilter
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
