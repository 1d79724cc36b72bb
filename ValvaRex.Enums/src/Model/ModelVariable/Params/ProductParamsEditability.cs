/*
 * Holds one editability switch per product column, filled by ProductParams.MapValues from the
 * matching _E settings in Params. The constructor clears every switch, so an instance never mapped
 * reports every column locked, while in Params each _E setting starts true.
 */
#region using directives


#endregion

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class ProductParamsEditability
    {
        public bool IsEnabledDescription { get; set; }

        /// <summary>
        /// Set from CD_E, the product code setting in Params.
        /// </summary>
        public bool IsEnabledErpCode { get; set; }

        /// <summary>
        /// Set from BR_E, the barcode setting in Params.
        /// </summary>
        public bool IsEnabledSerialNumber { get; set; }

        public bool IsEnabledPrice { get; set; }

        public bool IsEnabledDiscount1 { get; set; }

        public bool IsEnabledDiscount2 { get; set; }

        public bool IsEnabledDiscount3 { get; set; }

        public bool IsEnabledDiscount4 { get; set; }

        public bool IsEnabledDiscount5 { get; set; }

        public bool IsEnabledQuantity { get; set; }

        public bool IsEnabledFinalPrice { get; set; }

        public bool IsEnabledUnitOfMeasure { get; set; }

        public bool IsEnabledFinalDiscount { get; set; }

        public bool IsEnabledSubtotal { get; set; }

        public bool IsEnabledVat { get; set; }

        public bool IsEnabledTotal { get; set; }

        public ProductParamsEditability()
        {
            IsEnabledDescription = false;
            IsEnabledErpCode = false;
            IsEnabledSerialNumber = false;
            IsEnabledPrice = false;
            IsEnabledDiscount1 = false;
            IsEnabledDiscount2 = false;
            IsEnabledDiscount3 = false;
            IsEnabledDiscount4 = false;
            IsEnabledDiscount5 = false;
            IsEnabledQuantity = false;
            IsEnabledUnitOfMeasure = false;
            IsEnabledFinalPrice = false;
            IsEnabledFinalDiscount = false;
            IsEnabledSubtotal = false;
            IsEnabledVat = false;
            IsEnabledTotal = false;
        }
    }
}
