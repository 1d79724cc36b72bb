/*
 * Reads product-line column options. Each column has two integer keys, one ending in _E for
 * editable and one ending in _V for visible. Each Has method returns true unless its key holds
 * exactly 0. A missing key, an empty value or text that isn't an integer counts as 1, so every
 * column is shown and editable unless a setting turns it off. MODE is read separately and passed
 * on as text for conversion to ProductModes.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Workflows.Parameters
{
    public static class IProductParametersExtensions
    {
        /// <summary>
        /// MODE has no explicit default, so a missing or non-integer value becomes 0 and the text
        /// "0" is passed to AsValvaRexValueOrDefault.
        /// </summary>
        public static ProductModes GetUsageMode(this IProductParameters iProductParameter)
        {
            return ValvaRexValueExtensions.AsValvaRexValueOrDefault<ProductModes>(iProductParameter.Parameters.GetParameterOrDefault<int>("MODE").ToString());
        }

        /// <summary>
        /// Examples: QT_E=0 gives false. QT_E=2 or -1 gives true, since any non-zero value counts.
        /// QT_E=abc fails conversion and falls back to 1, which gives true.
        /// </summary>
        public static bool HasQuantityEditable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("QT_E", 1) != 0;
        }

        /// <summary>
        /// Visibility is read from its own key, independently of editability, so a column can be
        /// editable while hidden.
        /// </summary>
        public static bool HasQuantityVisible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("QT_V", 1) != 0;
        }

        public static bool HasTotalEditable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("PT_E", 1) != 0;
        }

        public static bool HasTotalVisible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("PT_V", 1) != 0;
        }

        public static bool HasVatEditable(this IProductParameters iProductParameter)
        {
            // Integer parsing accepts surrounding spaces, so " 0 " still gives false. A value like
            // "0.5", or one too large for an int, fails conversion and falls back to 1, which
            // gives true.
            return iProductParameter.Parameters.GetParameterOrDefault<int>("VT_E", 1) != 0;
        }

        public static bool HasVatVisible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("VT_V", 1) != 0;
        }

        public static bool HasSubtotalEditable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("SB_E", 1) != 0;
        }

        public static bool HasSubtotalVisible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("SB_V", 1) != 0;
        }

        public static bool HasFinalDiscountEditable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("FD_E", 1) != 0;
        }

        public static bool HasFinalDiscountVisible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("FD_V", 1) != 0;
        }

        public static bool HasFinalPriceEditable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("FP_E", 1) != 0;
        }

        public static bool HasFinalPriceVisible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("FP_V", 1) != 0;
        }

        public static bool HasUmEditable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("UM_E", 1) != 0;
        }

        public static bool HasUmVisible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("UM_V", 1) != 0;
        }

        /// <summary>
        /// Each of the numbered discount columns has its own pair of keys. Turning off D1 leaves D2
        /// through D5 unchanged.
        /// </summary>
        public static bool HasDiscount1Editable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("D1_E", 1) != 0;
        }

        public static bool HasDiscount1Visible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("D1_V", 1) != 0;
        }

        public static bool HasDiscount2Editable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("D2_E", 1) != 0;
        }

        public static bool HasDiscount2Visible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("D2_V", 1) != 0;
        }

        public static bool HasDiscount3Editable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("D3_E", 1) != 0;
        }

        public static bool HasDiscount3Visible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("D3_V", 1) != 0;
        }

        public static bool HasDiscount4Editable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("D4_E", 1) != 0;
        }

        public static bool HasDiscount4Visible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("D4_V", 1) != 0;
        }

        public static bool HasDiscount5Editable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("D5_E", 1) != 0;
        }

        public static bool HasDiscount5Visible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("D5_V", 1) != 0;
        }

        /// <summary>
        /// Every call reads the options again and nothing is cached here, so a change to the stored
        /// options shows on the next call.
        /// </summary>
        public static bool HasPriceEditable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("PR_E", 1) != 0;
        }

        public static bool HasPriceVisible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("PR_V", 1) != 0;
        }

        public static bool HasBarcodeEditable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("BR_E", 1) != 0;
        }

        public static bool HasBarcodeVisible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("BR_V", 1) != 0;
        }

        public static bool HasDescriptionEditable(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("DS_E", 1) != 0;
        }

        public static bool HasDescriptionVisible(this IProductParameters iProductParameter)
        {
            return iProductParameter.Parameters.GetParameterOrDefault<int>("DS_V", 1) != 0;
        }
    }
}
