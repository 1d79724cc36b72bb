/*
 * Enumerates center status codes, each serialized as the uppercase string in its attributes for
 * JSON, DataContract and XML output. Each member name equals its string. The implicit values run
 * from TRIAL at 0 to PREMANUAL at 10 in declaration order, so new members belong at the end.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [ValvaRexEnum, JsonConverter(typeof(StringEnumConverter)), DataContract(Name = "CenterStatusTypes")]
    public enum CenterStatusTypes
    {
        [EnumMember(Value = "TRIAL"), System.Xml.Serialization.XmlEnum("TRIAL"), ValvaRexValue("TRIAL")]
        TRIAL,
        [EnumMember(Value = "LONGTRIAL"), System.Xml.Serialization.XmlEnum("LONGTRIAL"), ValvaRexValue("LONGTRIAL")]
        LONGTRIAL,
        [EnumMember(Value = "PARTNER"), System.Xml.Serialization.XmlEnum("PARTNER"), ValvaRexValue("PARTNER")]
        PARTNER,
        [EnumMember(Value = "INTERNAL"), System.Xml.Serialization.XmlEnum("INTERNAL"), ValvaRexValue("INTERNAL")]
        INTERNAL,
        [EnumMember(Value = "SYSTEM"), System.Xml.Serialization.XmlEnum("SYSTEM"), ValvaRexValue("SYSTEM")]
        SYSTEM,
        [EnumMember(Value = "CONTRACT"), System.Xml.Serialization.XmlEnum("CONTRACT"), ValvaRexValue("CONTRACT")]
        CONTRACT,
        /// <summary>
        /// FINALBLNCE is spelled the same in the member and in all three strings. Changing the
        /// string alters serialized data; renaming only the member does not.
        /// </summary>
        [EnumMember(Value = "FINALBLNCE"), System.Xml.Serialization.XmlEnum("FINALBLNCE"), ValvaRexValue("FINALBLNCE")]
        FINALBLNCE,
        [EnumMember(Value = "DISABLED"), System.Xml.Serialization.XmlEnum("DISABLED"), ValvaRexValue("DISABLED")]
        DISABLED,
        [EnumMember(Value = "MANUAL"), System.Xml.Serialization.XmlEnum("MANUAL"), ValvaRexValue("MANUAL")]
        MANUAL,
        [EnumMember(Value = "ONLINE"), System.Xml.Serialization.XmlEnum("ONLINE"), ValvaRexValue("ONLINE")]
        ONLINE,
        [EnumMember(Value = "PREMANUAL"), System.Xml.Serialization.XmlEnum("PREMANUAL"), ValvaRexValue("PREMANUAL")]
        PREMANUAL
    }
}
