/*
 * Copies the description, business name, contact, tax and address fields of a CenterInfo into a
 * new CenterVariables. It leaves out the ids, guids, IsPerson, first and last name, ERP code and
 * agenda usage code.
 */
using TaltaTor.Core.Data;
using ValvaRex.Enums.Formula.Model;

namespace TaltaTor.Core.Business
{
    public static class CenterInfoExtensions
    {
        /// <summary>
        /// The method does no null check, so a null centerInfo throws NullReferenceException on the
        /// first field read.
        /// </summary>
        public static CenterVariables GetCenterVariables(this CenterInfo centerInfo)
        {
            CenterVariables toRet = new CenterVariables();
            toRet.Description = centerInfo.DsCenterDescription; ;
            toRet.BusinessName = centerInfo.DsBusinessName;
            toRet.Phone = centerInfo.TxPhone1;
            toRet.Fax = centerInfo.TxFax1;
            toRet.Mobile = centerInfo.TxTxMobile1;
            toRet.Email = centerInfo.TxEmail;
            toRet.WebSite = centerInfo.TxWebSite;
            toRet.Tax = centerInfo.TxTaxCode;
            toRet.Vat = centerInfo.TxVatCode;
            toRet.Address = centerInfo.TxAddress;
            toRet.Zip = centerInfo.TxZip;
            toRet.City = centerInfo.TxCity;
            toRet.Province = centerInfo.TxProvince;
            toRet.Country = centerInfo.TxCountry;
            return toRet;
        }
    }
}
