
/*
 * Holds string keys for product fields in two sets: plain keys such as "PRICE" and prefixed keys
 * such as "FL_PRICE", and most plain keys have a prefixed twin.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports product key types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class ProductKeyTypesConstants
    {
        /// <summary>
        /// ProductRevision, ErpCode, PriceCalculated, FinalDiscount, Subtotal and Total have no
        /// prefixed twin; ErpCode already carries a prefix and equals
        /// CustomerKeyTypesConstants.ErpCode.
        /// </summary>
        public const string ProductRevision = "PRODUCT_REVISION";
        public const string Barcode = "BARCODE";
        public const string Description = "DESCRIPTION";
        public const string ErpCode = "CD_ERP_CODE";
        public const string Price = "PRICE";
        public const string FullDiscount = "FULLDISCOUNT";
        public const string Discount1 = "DISCOUNT1";
        public const string Discount2 = "DISCOUNT2";
        public const string Discount3 = "DISCOUNT3";
        public const string Discount4 = "DISCOUNT4";
        public const string Discount5 = "DISCOUNT5";
        public const string Qty = "QTY";
        public const string Um = "UM";
        public const string PriceCalculated = "PRICE_CALCULATED";
        public const string FinalDiscount = "FINAL_DISCOUNT";
        public const string Subtotal = "SUBTOTAL";
        public const string Vat = "VAT";
        public const string Total = "TOTAL";
        /// <summary>
        /// From here each key is the prefixed form of a plain key above, paired by field name:
        /// Barcode with CdBarcode, Discount1 with FlDiscount1, and so on.
        /// </summary>
        public const string CdBarcode = "CD_BARCODE";
        public const string DsDescription = "DS_DESCRIPTION";
        public const string FlPrice = "FL_PRICE";
        public const string TxFullDiscount = "TX_FULLDISCOUNT";
        public const string FlDiscount1 = "FL_DISCOUNT1";
        public const string FlDiscount2 = "FL_DISCOUNT2";
        public const string FlDiscount3 = "FL_DISCOUNT3";
        public const string FlDiscount4 = "FL_DISCOUNT4";
        public const string FlDiscount5 = "FL_DISCOUNT5";
        public const string FlQty = "FL_QTY";
        public const string TxUm = "TX_UM";
        public const string FlVat = "FL_VAT";
    }
}
