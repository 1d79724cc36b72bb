/*
 * Lists the Web API routes as an enum whose wire text is a path such as "Authentication/Login",
 * plus a constants class that repeats each path for compile-time use. An underscore in a member
 * name stands for the slash in its path. The text before the slash matches a WebApiControllers
 * value where one exists. The enum member, EnumMember, XmlEnum, ValvaRexValue and the constant all
 * hold the same path and must change together.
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
    [DataContract(Name = "WebApiMethods")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum WebApiMethods
    {
        #region Enum Values

        /// <summary>
        /// Blobs and Blob differ by one letter in both name and path.
        /// </summary>
        [EnumMember(Value = "AdditionalData/Blobs")]
        [XmlEnum("AdditionalData/Blobs")]
        [ValvaRexValue("AdditionalData/Blobs")]
        AdditionalData_Blobs = 0,
        [EnumMember(Value = "AdditionalData/Blob")]
        [XmlEnum("AdditionalData/Blob")]
        [ValvaRexValue("AdditionalData/Blob")]
        AdditionalData_Blob = 1,
        [EnumMember(Value = "AdditionalData/XmlAttachment")]
        [XmlEnum("AdditionalData/XmlAttachment")]
        [ValvaRexValue("AdditionalData/XmlAttachment")]
        AdditionalData_XmlAttachment = 2,
        [EnumMember(Value = "Authentication/Login")]
        [XmlEnum("Authentication/Login")]
        [ValvaRexValue("Authentication/Login")]
        Authentication_Login = 3,
        [EnumMember(Value = "Authentication/Logout")]
        [XmlEnum("Authentication/Logout")]
        [ValvaRexValue("Authentication/Logout")]
        Authentication_Logout = 4,
        /// <summary>
        /// UserPosition has no controller segment; its path is the single word.
        /// </summary>
        [EnumMember(Value = "UserPosition")]
        [XmlEnum("UserPosition")]
        [ValvaRexValue("UserPosition")]
        UserPosition = 5,
        /// <summary>
        /// The member name PdfCreator stands for the whole path "PdfCreator/Pdf", unlike the
        /// underscore names.
        /// </summary>
        [EnumMember(Value = "PdfCreator/Pdf")]
        [XmlEnum("PdfCreator/Pdf")]
        [ValvaRexValue("PdfCreator/Pdf")]
        PdfCreator = 6,

        #endregion Enum Values
    }

    [JavascriptExport]
    [EnumGenerate]
    public static class WebApiMethodsConstants
    {
        public const string AdditionalData_Blobs = "AdditionalData/Blobs";
        public const string AdditionalData_Blob = "AdditionalData/Blob";
        public const string AdditionalData_XmlAttachment = "AdditionalData/XmlAttachment";
        public const string Authentication_Login = "Authentication/Login";
        public const string Authentication_Logout = "Authentication/Logout";
        public const string UserPosition = "UserPosition";
        public const string PdfCreator = "PdfCreator/Pdf";
    }
}
