/*
 * Pairs an enum of the two controller names with a static class of matching string constants. Each
 * member's wire text equals its C# name, and each constant repeats that text, so a rename must
 * update both types together.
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
    [DataContract(Name = "WebApiControllers")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum WebApiControllers
    {
        #region Enum Values

        /// <summary>
        /// Also the first segment of the AdditionalData paths in WebApiMethods.
        /// </summary>
        [EnumMember(Value = "AdditionalData")]
        [XmlEnum("AdditionalData")]
        [ValvaRexValue("AdditionalData")]
        AdditionalData = 0,
        [EnumMember(Value = "Authentication")]
        [XmlEnum("Authentication")]
        [ValvaRexValue("Authentication")]
        Authentication = 1,

        #endregion Enum Values
    }

    [JavascriptExport]
    [EnumGenerate]
    public static class WebApiControllersConstants
    {
        public const string AdditionalData = "AdditionalData";
        public const string Authentication = "Authentication";
    }
}
