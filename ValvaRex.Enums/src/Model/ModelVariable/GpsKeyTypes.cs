/*
 * Names the five keys of a GPS reading, each written as the upper-case form of its member name:
 * VALUE, LATITUDE, LONGITUDE, PROVIDER and TIMESTAMP.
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
    [DataContract(Name = "GpsKeyTypes")]
    [ValvaRexEnum]
    public enum GpsKeyTypes
    {
        [XmlEnum(Name = "VALUE")]
        [EnumMember(Value = "VALUE")]
        [ValvaRexValue("VALUE")]
        Value,
        /// <summary>
        /// Latitude is 1 and Longitude is 2 here, the reverse of their order in CustomerKeyTypes,
        /// so only the text, not the integer, lines up between the two enums.
        /// </summary>
        [XmlEnum(Name = "LATITUDE")]
        [EnumMember(Value = "LATITUDE")]
        [ValvaRexValue("LATITUDE")]
        Latitude,
        [XmlEnum(Name = "LONGITUDE")]
        [EnumMember(Value = "LONGITUDE")]
        [ValvaRexValue("LONGITUDE")]
        Longitude,
        [XmlEnum(Name = "PROVIDER")]
        [EnumMember(Value = "PROVIDER")]
        [ValvaRexValue("PROVIDER")]
        Provider,
        [XmlEnum(Name = "TIMESTAMP")]
        [EnumMember(Value = "TIMESTAMP")]
        [ValvaRexValue("TIMESTAMP")]
        Timestamp
    }
}
