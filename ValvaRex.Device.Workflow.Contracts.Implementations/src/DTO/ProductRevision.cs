/*
 * Read-only snapshot of a product revision: the product Guid, ERP code and barcode, description,
 * price, five discount values, quantity, unit text, VAT and the revision's own Guid.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class ProductRevision : IProductRevision
    {
        /// <summary>
        /// The product Guid comes first and the revision Guid last; both are Guid, so swapping them
        /// would compile unnoticed.
        /// </summary>
        public ProductRevision(Guid uiProduct, string cdErpCode, string cdBarcode, string dsDescription, double flPrice, double flDiscount1, double flDiscount2, double flDiscount3, double flDiscount4, double flDiscount5, double flQty, string txUm, double flVat, Guid uiProductRevision)
        {
            UiProduct = uiProduct;
            CdErpCode = cdErpCode;
            CdBarcode = cdBarcode;
            DsDescription = dsDescription;
            FlPrice = flPrice;
            FlDiscount1 = flDiscount1;
            FlDiscount2 = flDiscount2;
            FlDiscount3 = flDiscount3;
            FlDiscount4 = flDiscount4;
            FlDiscount5 = flDiscount5;
            FlQty = flQty;
            TxUm = txUm;
            FlVat = flVat;
            UiProductRevision = uiProductRevision;
        }

        public Guid UiProduct { get; }

        public string CdErpCode { get; }

        public string CdBarcode { get; }

        public string DsDescription { get; }

        /// <summary>
        /// Price, the five discounts, quantity and VAT are stored separately; no net amount is
        /// computed from them here.
        /// </summary>
        public double FlPrice { get; }

        public double FlDiscount1 { get; }

        public double FlDiscount2 { get; }

        public double FlDiscount3 { get; }

        public double FlDiscount4 { get; }

        public double FlDiscount5 { get; }

        public double FlQty { get; }

        public string TxUm { get; }

        public double FlVat { get; }

        public Guid UiProductRevision { get; }
    }
}
