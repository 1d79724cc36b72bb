using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Services
{
    /// <summary>
    /// Types of services, used in dashboards, when features need to be grouped.
    /// Dashboard for connectors, dashboard for hotfolders, dashboard for services
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "ServicesGroupTypes")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ServicesGroupTypes
    {
        /// <see cref="ServicesGroupTypesConstants.AllServices"/>
        [EnumMember(Value = "ALL")]
        [XmlEnum(ServicesGroupTypesConstants.AllServices)]
        [ValvaRexValue(ServicesGroupTypesConstants.AllServices)]
        AllServices,
    }

    /// <summary>
    /// Text code for ServicesGroupTypes. The code "ALL" differs from the member name AllServices,
    /// so parse by code. Being the only and first member, AllServices is also what an unset value
    /// defaults to.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public static class ServicesGroupTypesConstants
    {
        /// <see cref="ServicesGroupTypes.AllServices"/>
        public const string AllServices = "ALL";
    }
}
