/*
 * Declares the seven step kinds, from Ok to Repeater, each mapped to a short upper-case code such
 * as COND or WSPRINT that JSON, XML and the custom value attribute share.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelStep
{
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "StepTypes")]
    [ValvaRexEnum]
    public enum StepTypes
    {
        /// <summary>
        /// Ok is 0, so a step type that is never assigned reads as Ok.
        /// </summary>
        [XmlEnum(Name = "OK")]
        [EnumMember(Value = "OK")]
        [ValvaRexValue("OK")]
        Ok,
        [XmlEnum(Name = "ASK")]
        [EnumMember(Value = "ASK")]
        [ValvaRexValue("ASK")]
        Ask,
        [XmlEnum(Name = "COND")]
        [EnumMember(Value = "COND")]
        [ValvaRexValue("COND")]
        Cond,
        [XmlEnum(Name = "APPROVE")]
        [EnumMember(Value = "APPROVE")]
        [ValvaRexValue("APPROVE")]
        Approve,
        /// <summary>
        /// The code drops the casing of the member name, so WsPrint becomes WSPRINT and DbUpdate
        /// becomes DBUPDATE; text lookups must use the upper-case form.
        /// </summary>
        [XmlEnum(Name = "WSPRINT")]
        [EnumMember(Value = "WSPRINT")]
        [ValvaRexValue("WSPRINT")]
        WsPrint,
        [XmlEnum(Name = "DBUPDATE")]
        [EnumMember(Value = "DBUPDATE")]
        [ValvaRexValue("DBUPDATE")]
        DbUpdate,
        [XmlEnum(Name = "REPEATER")]
        [EnumMember(Value = "REPEATER")]
        [ValvaRexValue("REPEATER")]
        Repeater
    }
}
