/*
 * Holds one center's descriptive, contact, tax and address data as an ICenter implementation. The
 * constructor copies each of its fifteen arguments into a matching get-only property, and nothing
 * changes them afterwards.
 */
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class Center : ICenter
    {
        /// <summary>
        /// No argument is checked: null or empty strings and any long, including zero or negative,
        /// are stored exactly as given, so consumers must handle them.
        /// </summary>
        public Center(long idCenter, string dsCenterDescription, string dsBusinessName, string txPhone, string txEmail, string txFax, string txMobile, string txWebSite, string txTaxCode, string txVatCode, string txAddress, string txZip, string txCity, string txProvince, string txCountry)
        {
            IdCenter = idCenter;
            DsCenterDescription = dsCenterDescription;
            DsBusinessName = dsBusinessName;
            TxPhone = txPhone;
            TxEmail = txEmail;
            TxFax = txFax;
            TxMobile = txMobile;
            TxWebSite = txWebSite;
            TxTaxCode = txTaxCode;
            TxVatCode = txVatCode;
            TxAddress = txAddress;
            TxZip = txZip;
            TxCity = txCity;
            TxProvince = txProvince;
            TxCountry = txCountry;
        }

        /// <summary>
        /// The properties have no setters, so the only way to get different values is to build a
        /// new Center.
        /// </summary>
        public long IdCenter { get; }
        public string DsCenterDescription { get; }
        public string DsBusinessName { get; }
        public string TxPhone { get; }
        public string TxEmail { get; }
        public string TxFax { get; }
        public string TxMobile { get; }
        public string TxWebSite { get; }
        public string TxTaxCode { get; }
        public string TxVatCode { get; }
        public string TxAddress { get; }
        public string TxZip { get; }
        public string TxCity { get; }
        public string TxProvince { get; }
        public string TxCountry { get; }
    }
}
