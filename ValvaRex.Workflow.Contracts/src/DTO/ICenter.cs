/*
 * Read-only description of a center: a numeric id plus string fields for name, contact, tax and
 * address details.
 */
namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface ICenter
    {
        /// <summary>
        /// ICategory, IListItem and IModel also expose a long IdCenter, so they can be matched to a
        /// center by this value.
        /// </summary>
        long IdCenter { get; }

        string DsCenterDescription { get; }

        string DsBusinessName { get; }

        string TxPhone { get; }

        string TxEmail { get; }

        string TxFax { get; }

        string TxMobile { get; }

        string TxWebSite { get; }

        string TxTaxCode { get; }

        string TxVatCode { get; }

        string TxAddress { get; }

        string TxZip { get; }

        string TxCity { get; }

        string TxProvince { get; }

        string TxCountry { get; }
    }
}
