/*
 * Lists the keys under which a customer variable exposes its fields, from revision and business
 * name through contact, tax and address data to coordinates. Each member maps to a column-style
 * code with a prefix such as TX_, CD_ or DS_. That code, not the C# name, is what JSON, XML and
 * the custom value attribute carry. Members are numbered from zero in order, from Revision at 0 to
 * Latitude at 21.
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
    [DataContract(Name = "CustomerKeyTypes")]
    [ValvaRexEnum]
    public enum CustomerKeyTypes
    {
        /// <summary>
        /// Revision maps to ENTITY_REVISION, whose prefix differs from the TX_, CD_ and DS_ codes
        /// of the other fields.
        /// </summary>
        [XmlEnum(Name = "ENTITY_REVISION")]
        [EnumMember(Value = "ENTITY_REVISION")]
        [ValvaRexValue("ENTITY_REVISION")]
        Revision,
        [XmlEnum(Name = "IS_PERSON")]
        [EnumMember(Value = "IS_PERSON")]
        [ValvaRexValue("IS_PERSON")]
        IsPerson,
        [XmlEnum(Name = "DS_BUSINESS_NAME")]
        [EnumMember(Value = "DS_BUSINESS_NAME")]
        [ValvaRexValue("DS_BUSINESS_NAME")]
        BusinessName,
        [XmlEnum(Name = "CD_ERP_CODE")]
        [EnumMember(Value = "CD_ERP_CODE")]
        [ValvaRexValue("CD_ERP_CODE")]
        ErpCode,
        [XmlEnum(Name = "TX_FIRST_NAME")]
        [EnumMember(Value = "TX_FIRST_NAME")]
        [ValvaRexValue("TX_FIRST_NAME")]
        FirstName,
        [XmlEnum(Name = "TX_LAST_NAME")]
        [EnumMember(Value = "TX_LAST_NAME")]
        [ValvaRexValue("TX_LAST_NAME")]
        LastName,
        [XmlEnum(Name = "TX_FULL_NAME")]
        [EnumMember(Value = "TX_FULL_NAME")]
        [ValvaRexValue("TX_FULL_NAME")]
        FullName,
        /// <summary>
        /// Phone, Fax and Mobile each map to a code ending in 1, such as TX_PHONE1, while the
        /// member names carry no digit.
        /// </summary>
        [XmlEnum(Name = "TX_PHONE1")]
        [EnumMember(Value = "TX_PHONE1")]
        [ValvaRexValue("TX_PHONE1")]
        Phone,
        [XmlEnum(Name = "TX_FAX1")]
        [EnumMember(Value = "TX_FAX1")]
        [ValvaRexValue("TX_FAX1")]
        Fax,
        [XmlEnum(Name = "TX_MOBILE1")]
        [EnumMember(Value = "TX_MOBILE1")]
        [ValvaRexValue("TX_MOBILE1")]
        Mobile,
        [XmlEnum(Name = "TX_EMAIL")]
        [EnumMember(Value = "TX_EMAIL")]
        [ValvaRexValue("TX_EMAIL")]
        EMail,
        [XmlEnum(Name = "TX_WEB_SITE")]
        [EnumMember(Value = "TX_WEB_SITE")]
        [ValvaRexValue("TX_WEB_SITE")]
        WebSite,
        [XmlEnum(Name = "TX_TAX_CODE")]
        [EnumMember(Value = "TX_TAX_CODE")]
        [ValvaRexValue("TX_TAX_CODE")]
        TaxCode,
        [XmlEnum(Name = "TX_VAT_CODE")]
        [EnumMember(Value = "TX_VAT_CODE")]
        [ValvaRexValue("TX_VAT_CODE")]
        VatCode,
        [XmlEnum(Name = "CD_STATUS")]
        [EnumMember(Value = "CD_STATUS")]
        [ValvaRexValue("CD_STATUS")]
        Status,
        [XmlEnum(Name = "TX_ADDRESS")]
        [EnumMember(Value = "TX_ADDRESS")]
        [ValvaRexValue("TX_ADDRESS")]
        Address,
        [XmlEnum(Name = "TX_ZIP")]
        [EnumMember(Value = "TX_ZIP")]
        [ValvaRexValue("TX_ZIP")]
        Zip,
        [XmlEnum(Name = "TX_CITY")]
        [EnumMember(Value = "TX_CITY")]
        [ValvaRexValue("TX_CITY")]
        City,
        [XmlEnum(Name = "TX_PROVINCE")]
        [EnumMember(Value = "TX_PROVINCE")]
        [ValvaRexValue("TX_PROVINCE")]
        Province,
        [XmlEnum(Name = "TX_COUNTRY")]
        [EnumMember(Value = "TX_COUNTRY")]
        [ValvaRexValue("TX_COUNTRY")]
        Country,
        /// <summary>
        /// Longitude comes before Latitude here, the reverse of GpsKeyTypes, so their integers
        /// differ between the two enums (20 and 21 here, 2 and 1 there) even though the text is the
        /// same.
        /// </summary>
        [XmlEnum(Name = "LONGITUDE")]
        [EnumMember(Value = "LONGITUDE")]
        [ValvaRexValue("LONGITUDE")]
        Longitude,
        [XmlEnum(Name = "LATITUDE")]
        [EnumMember(Value = "LATITUDE")]
        [ValvaRexValue("LATITUDE")]
        Latitude
    }
}
