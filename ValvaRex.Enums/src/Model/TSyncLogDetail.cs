/*
 * Serializes each member as a lower-case string set alike in ValvaRexValue, EnumMember and
 * XmlEnum. LASTWEEK is therefore written as lastweek in JSON, data-contract and XML output, and
 * each C# name differs from its wire text only in case.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ValvaRex.Enums.Model
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "TSyncLogDetail")]
    public enum TSyncLogDetail
    {
        [ValvaRexValue("last1000")]
        [EnumMember(Value = "last1000")]
        [XmlEnum("last1000")]
        LAST1000,
        [ValvaRexValue("lastday")]
        [EnumMember(Value = "lastday")]
        [XmlEnum("lastday")]
        LASTDAY,
        [ValvaRexValue("lastweek")]
        [EnumMember(Value = "lastweek")]
        [XmlEnum("lastweek")]
        LASTWEEK,
        [ValvaRexValue("lastmonth")]
        [EnumMember(Value = "lastmonth")]
        [XmlEnum("lastmonth")]
        LASTMONTH
    }
}
