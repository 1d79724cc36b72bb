/*
 * Holds one visibility switch per product column, filled by ProductParams.MapValues from the
 * matching _V settings in Params. The constructor clears every switch, so an instance never mapped
 * reports every column hidden, while in Params each _V setting starts true.
 */
#region using directives


#endregion

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class ProductParamsVisibility
    {
        public bool IsVisibleDescription { get; set; }

        /// <summary>
        /// Set from CD_V, the product code setting in Params.
        /// </summary>
        public bool IsVisibleErpCode { get; set; }

        /// <summary>
        /// Set from BR_V, the barcode setting in Params.
        /// </summary>
        public bool IsVisibleSerialNumber { get; set; }

        public bool IsVisiblePrice { get; set; }

        public bool IsVisibleDiscount1 { get; set; }

        public bool IsVisibleDiscount2 { get; set; }

        public bool IsVisibleDiscount3 { get; set; }

        public bool IsVisibleDiscount4 { get; set; }

        public bool IsVisibleDiscount5 { get; set; }

        public bool IsVisibleQuantity { get; set; }

        public bool IsVisibleUnitOfMeasure { get; set; }

        public bool IsVisibleFinalPrice { get; set; }

        public bool IsVisibleFinalDiscount { get; set; }

        public bool IsVisibleSubtotal { get; set; }

        public bool IsVisibleVat { get; set; }

        public bool IsVisibleTotal { get; set; }

        public ProductParamsVisibility()
        {
            IsVisibleDescription = false;
            IsVisibleErpCode = false;
            IsVisibleSerialNumber = false;
            IsVisiblePrice = false;
            IsVisibleDiscount1 = false;
            IsVisibleDiscount2 = false;
            IsVisibleDiscount3 = false;
            IsVisibleDiscount4 = false;
            IsVisibleDiscount5 = false;
            IsVisibleQuantity = false;
            IsVisibleUnitOfMeasure = false;
            IsVisibleFinalPrice = false;
            IsVisibleFinalDiscount = false;
            IsVisibleSubtotal = false;
            IsVisibleVat = false;
            IsVisibleTotal = false;
        }
    }
}
