/*
 * Pairs an enum of the two media types, XML and JSON, with a static class holding the same strings
 * as constants. The enum serializes to "application/xml" or "application/json" in JSON, data
 * contract and XML. The constants give the same text wherever a compile-time string is needed.
 * Both types must be edited together.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.WebApi
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using ValvaRex.Enums.WebApi;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [ValvaRexEnum]
    [DataContract(Name = "WebApiContentTypes")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum WebApiContentTypes
    {
        #region Enum Values

        [EnumMember(Value = "application/xml")]
        [XmlEnum("application/xml")]
        [ValvaRexValue("application/xml")]
        ApplicationXml = 0,

        [EnumMember(Value = "application/json")]
        [XmlEnum("application/json")]
        [ValvaRexValue("application/json")]
        ApplicationJson = 1,

        #endregion Enum Values

    }

    [JavascriptExport]
    [EnumGenerate]
    public static class WebApiContentTypesConstants
    {
        public const string ApplicationXml = "application/xml";
        public const string ApplicationJson = "application/json";
    }
}
