using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Services
{
    /// <summary>
    /// Connectors of platform, link to actions
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "Connectors")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Connectors
    {
        /// <see cref="ConnectorsConstants.Email"/>
        [EnumMember(Value = "EMAIL")]
        [XmlEnum(ConnectorsConstants.Email)]
        [ValvaRexValue(ConnectorsConstants.Email)]
        Email,

        /// <see cref="ConnectorsConstants.PdfViaEmail"/>
        [EnumMember(Value = "PDF_VIA_EMAIL")]
        [XmlEnum(ConnectorsConstants.PdfViaEmail)]
        [ValvaRexValue(ConnectorsConstants.PdfViaEmail)]
        PdfViaEmail,

        /// <see cref="ConnectorsConstants.EasyFattCustomerOrdersViaEmail"/>
        [EnumMember(Value = "EASYFATT_CUS_ORD_VIA_EMAIL")]
        [XmlEnum(ConnectorsConstants.EasyFattCustomerOrdersViaEmail)]
        [ValvaRexValue(ConnectorsConstants.EasyFattCustomerOrdersViaEmail)]
        EasyFattCustomerOrdersViaEmail,

        /// <see cref="ConnectorsConstants.EasyFattCustomerOrdersViaDropBox"/>
        [EnumMember(Value = "EASYFATT_CUS_ORD_VIA_DROPBOX")]
        [XmlEnum(ConnectorsConstants.EasyFattCustomerOrdersViaDropBox)]
        [ValvaRexValue(ConnectorsConstants.EasyFattCustomerOrdersViaDropBox)]
        EasyFattCustomerOrdersViaDropBox,

        /// <see cref="ConnectorsConstants.ExcelViaEmail"/>
        [EnumMember(Value = "EXCEL_VIA_EMAIL")]
        [XmlEnum(ConnectorsConstants.ExcelViaEmail)]
        [ValvaRexValue(ConnectorsConstants.ExcelViaEmail)]
        ExcelViaEmail,

        /// <see cref="ConnectorsConstants.PdfViaDropbox"/>
        [EnumMember(Value = "PDF_VIA_DROPBOX")]
        [XmlEnum(ConnectorsConstants.PdfViaDropbox)]
        [ValvaRexValue(ConnectorsConstants.PdfViaDropbox)]
        PdfViaDropbox,

        /// <see cref="ConnectorsConstants.ExcelViaDropbox"/>
        [EnumMember(Value = "EXCEL_VIA_DROPBOX")]
        [XmlEnum(ConnectorsConstants.ExcelViaDropbox)]
        [ValvaRexValue(ConnectorsConstants.ExcelViaDropbox)]
        ExcelViaDropbox,

        /// <see cref="ConnectorsConstants.ExportXmlDocumentsViaEmail"/>
        [EnumMember(Value = "EXPORT_XML_DOCUMENTS_VIA_EMAIL")]
        [XmlEnum(ConnectorsConstants.ExportXmlDocumentsViaEmail)]
        [ValvaRexValue(ConnectorsConstants.ExportXmlDocumentsViaEmail)]
        ExportXmlDocumentsViaEmail,

        /// <see cref="ConnectorsConstants.ExportXmlDocumentsViaDropbox"/>
        [EnumMember(Value = "EXPORT_XML_DOCUMENTS_VIA_DROPBOX")]
        [XmlEnum(ConnectorsConstants.ExportXmlDocumentsViaDropbox)]
        [ValvaRexValue(ConnectorsConstants.ExportXmlDocumentsViaDropbox)]
        ExportXmlDocumentsViaDropbox,

        /// <see cref="ConnectorsConstants.FeedTableStorage"/>
        [EnumMember(Value = "FEED_TABLE_STORAGE")]
        [XmlEnum(ConnectorsConstants.FeedTableStorage)]
        [ValvaRexValue(ConnectorsConstants.FeedTableStorage)]
        FeedTableStorage,
    }

    /// <summary>
    /// Holds the text code of each Connectors value, referenced by the XmlEnum and ValvaRexValue
    /// attributes on the enum so both use one string. The EnumMember values on the enum are written
    /// as literals, not as references to these constants, so renaming a code here means editing the
    /// matching EnumMember by hand or data-contract output will drift from XML and JSON. Codes are
    /// stored in serialized data and exported to script, so changing an existing code breaks values
    /// already saved or used by script clients; add new connectors at the end with a new code. The
    /// enum member name and its text code need not match, for example
    /// EasyFattCustomerOrdersViaDropBox maps to "EASYFATT_CUS_ORD_VIA_DROPBOX", so persist and
    /// compare the code, never the member name or its integer.
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public static class ConnectorsConstants
    {
        /// <see cref="Connectors.Email"/>
        public const string Email = "EMAIL";

        /// <see cref="Connectors.PdfViaEmail"/>
        public const string PdfViaEmail = "PDF_VIA_EMAIL";

        /// <see cref="Connectors.EasyFattCustomerOrdersViaEmail"/>
        public const string EasyFattCustomerOrdersViaEmail = "EASYFATT_CUS_ORD_VIA_EMAIL";

        /// <see cref="Connectors.EasyFattCustomerOrdersViaDropBox"/>
        public const string EasyFattCustomerOrdersViaDropBox = "EASYFATT_CUS_ORD_VIA_DROPBOX";

        /// <see cref="Connectors.ExcelViaEmail"/>
        public const string ExcelViaEmail = "EXCEL_VIA_EMAIL";

        /// <see cref="Connectors.PdfViaDropbox"/>
        public const string PdfViaDropbox = "PDF_VIA_DROPBOX";

        /// <see cref="Connectors.ExcelViaDropbox"/>
        public const string ExcelViaDropbox = "EXCEL_VIA_DROPBOX";

        /// <see cref="Connectors.ExportXmlDocumentsViaEmail"/>
        public const string ExportXmlDocumentsViaEmail = "EXPORT_XML_DOCUMENTS_VIA_EMAIL";

        /// <see cref="Connectors.ExportXmlDocumentsViaDropbox"/>
        public const string ExportXmlDocumentsViaDropbox = "EXPORT_XML_DOCUMENTS_VIA_DROPBOX";

        /// <see cref="Connectors.FeedTableStorage"/>
        public const string FeedTableStorage = "FEED_TABLE_STORAGE";
    }
}
