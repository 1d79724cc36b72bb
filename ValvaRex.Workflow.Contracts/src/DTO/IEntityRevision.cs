/*
 * Read-only snapshot of one revision of an entity, identified by two Guids and holding names,
 * codes, contact details, status, address and coordinates.
 */
using System;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IEntityRevision
    {
        /// <summary>
        /// UiEntity and UiEntityRevision are separate keys: IEntityRevisionRepository looks up the
        /// last revision by the first and one specific revision by the second.
        /// </summary>
        Guid UiEntity { get; }

        Guid UiEntityRevision { get; }

        bool IsPerson { get; }

        string DsBusinessName { get; }

        string TxFirstName { get; }

        string TxLastName { get; }

        string TxFullName { get; }

        string CdErpCode { get; }

        string TxPhone1 { get; }

        string TxFax1 { get; }

        string TxMobile1 { get; }

        string TxEmail { get; }

        string TxWebSite { get; }

        string TxTaxCode { get; }

        string TxVatCode { get; }

        string CdStatus { get; }

        string TxAddress { get; }

        string TxZip { get; }

        string TxCity { get; }

        string TxProvince { get; }

        string TxCountry { get; }

        double FlLatitude { get; }

        double FlLongitude { get; }
    }
}
