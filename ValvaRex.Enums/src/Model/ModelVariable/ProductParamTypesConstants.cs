/*
 * Defines the product input's parameter codes: MODE, plus a visible (_V) and an editable (_E) code
 * for each of 15 product fields. ParamTypesConstants and ParamXmlConstants repeat every one of
 * these strings.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class ProductParamTypesConstants
    {
        public const string UsageMode = "MODE";
        /// <summary>
        /// Visible codes pair with the Editable codes below by prefix, e.g. PR_V and PR_E. Prefixes
        /// do not all echo the constant names; TotalVisible is PT_V.
        /// </summary>
        public const string DescriptionVisible = "DS_V";
        public const string BarcodeVisible = "BR_V";
        public const string PriceVisible = "PR_V";
        public const string Discount1Visible = "D1_V";
        public const string Discount2Visible = "D2_V";
        public const string Discount3Visible = "D3_V";
        public const string Discount4Visible = "D4_V";
        public const string Discount5Visible = "D5_V";
        public const string QuantityVisible = "QT_V";
        public const string UmVisible = "UM_V";
        public const string FinalPriceVisible = "FP_V";
        public const string FinalDiscountVisible = "FD_V";
        public const string SubtotalVisible = "SB_V";
        public const string VatVisible = "VT_V";
        public const string TotalVisible = "PT_V";
        /// <summary>
        /// Listed in the same field order as the visible codes above.
        /// </summary>
        public const string DescriptionEditable = "DS_E";
        public const string BarcodeEditable = "BR_E";
        public const string PriceEditable = "PR_E";
        public const string Discount1Editable = "D1_E";
        public const string Discount2Editable = "D2_E";
        public const string Discount3Editable = "D3_E";
        public const string Discount4Editable = "D4_E";
        public const string Discount5Editable = "D5_E";
        public const string QuantityEditable = "QT_E";
        public const string UmEditable = "UM_E";
        public const string FinalPriceEditable = "FP_E";
        public const string FinalDiscountEditable = "FD_E";
        public const string SubtotalEditable = "SB_E";
        public const string VatEditable = "VT_E";
        public const string TotalEditable = "PT_E";
    }
}
