
/*
 * Holds string keys for customer data fields; each is a compile-time constant, so its literal is
 * copied into every calling assembly and a changed value only takes effect once those are rebuilt.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports customer key types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class CustomerKeyTypesConstants
    {
        public const string Revision = "ENTITY_REVISION";
        public const string IsPerson = "IS_PERSON";
        public const string BusinessName = "DS_BUSINESS_NAME";
        /// <summary>
        /// Same string as ProductKeyTypesConstants.ErpCode, so the key alone does not tell a
        /// customer field from a product field.
        /// </summary>
        public const string ErpCode = "CD_ERP_CODE";
        public const string FirstName = "TX_FIRST_NAME";
        public const string LastName = "TX_LAST_NAME";
        public const string FullName = "TX_FULL_NAME";
        public const string Phone = "TX_PHONE1";
        public const string Fax = "TX_FAX1";
        public const string Mobile = "TX_MOBILE1";
        public const string EMail = "TX_EMAIL";
        public const string WebSite = "TX_WEB_SITE";
        public const string TaxCode = "TX_TAX_CODE";
        public const string VatCode = "TX_VAT_CODE";
        public const string Status = "CD_STATUS";
        public const string Address = "TX_ADDRESS";
        public const string Zip = "TX_ZIP";
        public const string City = "TX_CITY";
        public const string Province = "TX_PROVINCE";
        public const string Country = "TX_COUNTRY";
        /// <summary>
        /// Longitude and Latitude match the GpsKeyTypesConstants values.
        /// </summary>
        public const string Longitude = "LONGITUDE";
        public const string Latitude = "LATITUDE";
    }
}
