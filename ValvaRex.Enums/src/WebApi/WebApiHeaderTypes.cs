using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.WebApi
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using ValvaRex.Enums.WebApi;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Header names sent with web requests; the enum and the constants class carry the same three
    /// strings.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "WebApiHeaderTypes")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum WebApiHeaderTypes
    {
        #region Enum Values

        [EnumMember(Value = "ValvaRex-Auth-Token")]
        [XmlEnum("ValvaRex-Auth-Token")]
        [ValvaRexValue("ValvaRex-Auth-Token")]
        ValvaRexAuthenticationToken = 0,

        /// <summary>
        /// Separate header from ValvaRex-Auth-Token; the two differ only by "Center" and must not
        /// be swapped.
        /// </summary>
        [EnumMember(Value = "ValvaRex-Center-Auth-Token")]
        [XmlEnum("ValvaRex-Center-Auth-Token")]
        [ValvaRexValue("ValvaRex-Center-Auth-Token")]
        ValvaRexCenterAuthenticationToken = 1,

        /// <summary>
        /// Member name speaks of an attribute, but the value is the header name
        /// "ValvaRex-Uri-Source".
        /// </summary>
        [EnumMember(Value = "ValvaRex-Uri-Source")]
        [XmlEnum("ValvaRex-Uri-Source")]
        [ValvaRexValue("ValvaRex-Uri-Source")]
        ValvaRexUriHeaderAttribute = 2,

        #endregion Enum Values
    }

    /// <summary>
    /// Header names as constants; each must equal its enum counterpart, or requests built from one
    /// and read by the other will miss the header.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public static class WebApiHeaderTypesConstants
    {
        public const string ValvaRexAuthenticationToken = "ValvaRex-Auth-Token";
        public const string ValvaRexCenterAuthenticationToken = "ValvaRex-Center-Auth-Token";
        public const string ValvaRexUriHeaderAttribute = "ValvaRex-Uri-Source";
    }
}
