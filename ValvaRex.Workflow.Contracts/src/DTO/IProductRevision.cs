/*
 * Read-only revision of a product: ERP code, barcode, description, price, five discounts,
 * quantity, unit, VAT and its own revision Guid.
 */
using System;


namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IProductRevision
    {
        /// <summary>
        /// UiProduct and UiProductRevision are separate keys: IProductRevisionRepository reads the
        /// last revision by the first and one specific revision by the second.
        /// </summary>
        Guid UiProduct { get; }

        string CdErpCode { get; }

        string CdBarcode { get; }

        string DsDescription { get; }

        double FlPrice { get; }

        double FlDiscount1 { get; }

        double FlDiscount2 { get; }

        double FlDiscount3 { get; }

        double FlDiscount4 { get; }

        double FlDiscount5 { get; }

        double FlQty { get; }

        string TxUm { get; }

        double FlVat { get; }

        Guid UiProductRevision { get; }
    }
}
