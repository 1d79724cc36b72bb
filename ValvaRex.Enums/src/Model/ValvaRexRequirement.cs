/*
 * Lists ten versions, VERSION_0 to VERSION_9, each written under its own name in JSON,
 * data-contract and XML output through matching ValvaRexValue, EnumMember and XmlEnum strings.
 * Underlying values follow declaration order, so VERSION_3 has value 3, and a member inserted
 * mid-list would shift every later value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "ValvaRexRequirement")]
    public enum ValvaRexRequirement
    {
        [ValvaRexValue("VERSION_0")]
        [EnumMember(Value = "VERSION_0")]
        [XmlEnum("VERSION_0")]
        VERSION_0,
        [ValvaRexValue("VERSION_1")]
        [EnumMember(Value = "VERSION_1")]
        [XmlEnum("VERSION_1")]
        VERSION_1,
        [ValvaRexValue("VERSION_2")]
        [EnumMember(Value = "VERSION_2")]
        [XmlEnum("VERSION_2")]
        VERSION_2,
        [ValvaRexValue("VERSION_3")]
        [EnumMember(Value = "VERSION_3")]
        [XmlEnum("VERSION_3")]
        VERSION_3,
        [ValvaRexValue("VERSION_4")]
        [EnumMember(Value = "VERSION_4")]
        [XmlEnum("VERSION_4")]
        VERSION_4,
        [ValvaRexValue("VERSION_5")]
        [EnumMember(Value = "VERSION_5")]
        [XmlEnum("VERSION_5")]
        VERSION_5,
        [ValvaRexValue("VERSION_6")]
        [EnumMember(Value = "VERSION_6")]
        [XmlEnum("VERSION_6")]
        VERSION_6,
        [ValvaRexValue("VERSION_7")]
        [EnumMember(Value = "VERSION_7")]
        [XmlEnum("VERSION_7")]
        VERSION_7,
        [ValvaRexValue("VERSION_8")]
        [EnumMember(Value = "VERSION_8")]
        [XmlEnum("VERSION_8")]
        VERSION_8,
        /// <summary>
        /// A member added after VERSION_9 takes value 10. It needs all three attributes with the
        /// same string, since DataContract on the enum excludes members that lack EnumMember.
        /// </summary>
        [ValvaRexValue("VERSION_9")]
        [EnumMember(Value = "VERSION_9")]
        [XmlEnum("VERSION_9")]
        VERSION_9,

    }
}
