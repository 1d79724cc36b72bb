using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Services
{
    /// <summary>
    /// Types of files associated with a service
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "FileTypes")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum FileTypes
    {
        /// <see cref="FileTypesConstants.Logo26x26"/>
        [EnumMember(Value = "LOGO_26X26")]
        [XmlEnum(FileTypesConstants.Logo26x26)]
        [ValvaRexValue(FileTypesConstants.Logo26x26)]
        Logo26x26,

        /// <see cref="FileTypesConstants.Logo75x205"/>
        [EnumMember(Value = "LOGO_75X205")]
        [XmlEnum(FileTypesConstants.Logo75x205)]
        [ValvaRexValue(FileTypesConstants.Logo75x205)]
        Logo75x205,

        /// <see cref="FileTypesConstants.LogoMax512"/>
        [EnumMember(Value = "LOGO_MAX512")]
        [XmlEnum(FileTypesConstants.LogoMax512)]
        [ValvaRexValue(FileTypesConstants.LogoMax512)]
        LogoMax512,
    }

    /// <summary>
    /// Text codes for FileTypes, shared by the XmlEnum and ValvaRexValue attributes; the EnumMember
    /// literals repeat them and must be kept equal by hand. The X in a code is upper case, as in
    /// "LOGO_26X26", although the member name uses a lower-case x, so lookups by code are case
    /// sensitive to that letter.
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public static class FileTypesConstants
    {
        /// <see cref="FileTypes.Logo26x26"/>
        public const string Logo26x26 = "LOGO_26X26";

        /// <see cref="FileTypes.Logo75x205"/>
        public const string Logo75x205 = "LOGO_75X205";

        /// <see cref="FileTypes.LogoMax512"/>
        public const string LogoMax512 = "LOGO_MAX512";
    }
}
