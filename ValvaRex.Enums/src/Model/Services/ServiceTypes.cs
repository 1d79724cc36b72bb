/*
 * Declares the service kinds, with one text code used by JSON, XML, data-contract and
 * ValvaRexValue handling. Connector is integer 0, so an unset ServiceTypes field reads as
 * Connector.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Services
{
    /// <summary>
    /// Types of services
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "ServiceTypes")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ServiceTypes
    {
        /// <see cref="ServiceTypesConstants.Connector"/>
        [EnumMember(Value = "CONNECTOR")]
        [XmlEnum(ServiceTypesConstants.Connector)]
        [ValvaRexValue(ServiceTypesConstants.Connector)]
        Connector,
    }

    /// <summary>
    /// Holds the "CONNECTOR" code that the enum's XmlEnum and ValvaRexValue attributes reference.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public static class ServiceTypesConstants
    {
        /// <see cref="ServiceTypes.Connector"/>
        public const string Connector = "CONNECTOR";
    }
}
