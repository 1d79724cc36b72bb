/*
 * Lists the store kinds as an enum serialized by its attribute text in JSON, XML and data contract
 * payloads, the same scheme TPdaParam uses.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    /// <summary>
    /// The wire names are kept in three attributes and repeated in TStoreConstants; all four must
    /// stay in step.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "TStore")]
    public enum TStore
    {
        /// <summary>
        /// ANDROID is 0 and so is default(TStore): an unset value reads as ANDROID, not UNKNOWN,
        /// which is 4.
        /// </summary>
        [ValvaRexValue("ANDROID")]
        [EnumMember(Value = "ANDROID")]
        [XmlEnum("ANDROID")]
        ANDROID,
        [ValvaRexValue("ZEBRA")]
        [EnumMember(Value = "ZEBRA")]
        [XmlEnum("ZEBRA")]
        ZEBRA,
        [ValvaRexValue("IOS")]
        [EnumMember(Value = "IOS")]
        [XmlEnum("IOS")]
        IOS,
        [ValvaRexValue("SELTRIS")]
        [EnumMember(Value = "SELTRIS")]
        [XmlEnum("SELTRIS")]
        SELTRIS,
        [ValvaRexValue("UNKNOWN")]
        [EnumMember(Value = "UNKNOWN")]
        [XmlEnum("UNKNOWN")]
        UNKNOWN,
        /// <summary>
        /// MSSQLCLOUD is 5. Adding members after it leaves the numbers of the earlier members
        /// unchanged.
        /// </summary>
        [ValvaRexValue("MSSQLCLOUD")]
        [EnumMember(Value = "MSSQLCLOUD")]
        [XmlEnum("MSSQLCLOUD")]
        MSSQLCLOUD
    }
}
