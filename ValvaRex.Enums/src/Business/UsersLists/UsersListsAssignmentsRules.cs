/*
 * Chooses between two assignment rules. XML, DataContract and JSON serialization use the
 * upper-case text, while code uses the Pascal-case member names.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.UsersLists
{
    [DataContract(Name = "UsersListsAssignmentsRules")]
    [JsonConverter(typeof(StringEnumConverter))]
    [ValvaRexEnum]
    public enum UsersListsAssignmentsRules
    {
        /// <summary>
        /// As integers, Absolute is 0 and Incremental is 1, following declaration order.
        /// </summary>
        [EnumMember(Value = "ABSOLUTE")]
        [XmlEnum("ABSOLUTE")]
        [ValvaRexValue("ABSOLUTE" /*Tr:Deve essere uno tra: ABSOLUTE | INCREMENTAL*/)]
        Absolute,
        [EnumMember(Value = "INCREMENTAL")]
        [XmlEnum("INCREMENTAL")]
        [ValvaRexValue("INCREMENTAL" /*Tr:Deve essere uno tra: ABSOLUTE | INCREMENTAL*/)]
        Incremental
    }
}
