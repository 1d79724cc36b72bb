/*
 * Carries one revision of an entity, identified by the pair UiEntity and UiEntityRevision and
 * flagged by IsPerson, together with name, contact, tax, status and geographic data. The
 * constructor takes twenty-three arguments and assigns each to a same-named get-only property, so
 * the object is read-only once built and implements IEntityRevision.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class EntityRevision : IEntityRevision
    {
        /// <summary>
        /// Arguments are positional and many are strings, so swapping two of them still compiles;
        /// no value is validated, and IsPerson is not checked against which name fields are filled.
        /// </summary>
        public EntityRevision(Guid uiEntity, Guid uiEntityRevision, bool isPerson, string dsBusinessName, string txFirstName,
            string txLastName, string txFullName, string cdErpCode, string txPhone1, string txFax1, string txMobile1,
            string txEmail, string txWebSite, string txTaxCode, string txVatCode, string cdStatus, string txAddress, string txZip,
            string txCity, string txProvince, string txCountry, double flLatitude, double flLongitude)
        {
            UiEntity = uiEntity;
            UiEntityRevision = uiEntityRevision;
            IsPerson = isPerson;
            DsBusinessName = dsBusinessName;
            TxFirstName = txFirstName;
            TxLastName = txLastName;
            // TxFullName is stored as passed, not built from TxFirstName and TxLastName, so the
            // three can disagree.
            TxFullName = txFullName;
            CdErpCode = cdErpCode;
            TxPhone1 = txPhone1;
            TxFax1 = txFax1;
            TxMobile1 = txMobile1;
            TxEmail = txEmail;
            TxWebSite = txWebSite;
            TxTaxCode = txTaxCode;
            TxVatCode = txVatCode;
            CdStatus = cdStatus;
            TxAddress = txAddress;
            TxZip = txZip;
            TxCity = txCity;
            TxProvince = txProvince;
            TxCountry = txCountry;
            FlLatitude = flLatitude;
            FlLongitude = flLongitude;
        }

        public Guid UiEntity { get; }
        public Guid UiEntityRevision { get; }

        public bool IsPerson { get; }

        public string DsBusinessName { get; }

        public string TxFirstName { get; }

        public string TxLastName { get; }

        public string TxFullName { get; }

        public string CdErpCode { get; }

        public string TxPhone1 { get; }

        public string TxFax1 { get; }

        public string TxMobile1 { get; }

        public string TxEmail { get; }

        public string TxWebSite { get; }

        public string TxTaxCode { get; }

        public string TxVatCode { get; }

        public string CdStatus { get; }

        public string TxAddress { get; }

        public string TxZip { get; }

        public string TxCity { get; }

        public string TxProvince { get; }

        public string TxCountry { get; }

        /// <summary>
        /// Latitude and longitude are non-nullable doubles, so a missing position cannot be
        /// expressed as null; whatever number the caller passes is kept.
        /// </summary>
        public double FlLatitude { get; }

        public double FlLongitude { get; }
    }
}
