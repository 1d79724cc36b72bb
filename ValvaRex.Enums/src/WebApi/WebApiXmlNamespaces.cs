/*
 * Holds one XML namespace name both as an enum member and as a string constant with identical
 * text. The enum serializes to that text in JSON, data contract and XML. Unlike the other WebApi
 * constant classes, this one carries EnumGenerate without JavascriptExport.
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
    [DataContract(Name = "WebApiXmlNamespaces")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum WebApiXmlNamespaces
    {
        #region Enum Values

        [EnumMember(Value = "www.mytdox.example/ValvaRex.Enums.CommonTypes.SharedFileMap")]
        [XmlEnum("www.mytdox.example/ValvaRex.Enums.CommonTypes.SharedFileMap")]
        [ValvaRexValue("www.mytdox.example/ValvaRex.Enums.CommonTypes.SharedFileMap")]
        SharedFileMapXmlNamespace = 0,

        #endregion Enum Values
    }

    [EnumGenerate]
    public static class WebApiXmlNamespacesConstants
    {
        public const string SharedFileMapXmlNamespace = "www.mytdox.example/ValvaRex.Enums.CommonTypes.SharedFileMap";
    }
}
