/*
 * Declares three keys written in JSON, data contract and XML serialization as VALUE, DSC and GUID,
 * the same strings that KeyTypes gives Value, Dsc and Guid.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    [ValvaRexEnum]
    [DataContract(Name = "ListKeyTypes")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ListKeyTypes
    {
        [EnumMember(Value = "VALUE")]
        [XmlEnum("VALUE")]
        [ValvaRexValue("VALUE")]
        Value,

        /// <summary>
        /// Named Description, but written as DSC, not DESCRIPTION.
        /// </summary>
        [EnumMember(Value = "DSC")]
        [XmlEnum("DSC")]
        [ValvaRexValue("DSC")]
        Description,

        [EnumMember(Value = "GUID")]
        [XmlEnum("GUID")]
        [ValvaRexValue("GUID")]
        Guid
    }
}
