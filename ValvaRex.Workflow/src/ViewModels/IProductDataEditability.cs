/*
 * Declares one read-only flag for each product line field, from description and codes through five
 * discounts and quantity to subtotal, VAT and total, telling whether that field may be edited.
 */
namespace ValvaRex.Workflow.ViewModels
{
    public interface IProductDataEditability
    {
        /// <summary>
        /// Lists the same sixteen fields in the same order as IProductDataVisibility.
        /// </summary>
        bool IsEnabledDescription { get; }
        
        bool IsEnabledErpCode { get; }

        bool IsEnabledSerialNumber { get; }

        bool IsEnabledPrice { get; }

        bool IsEnabledDiscount1 { get; }

        bool IsEnabledDiscount2 { get; }

        bool IsEnabledDiscount3 { get; }

        bool IsEnabledDiscount4 { get; }

        bool IsEnabledDiscount5 { get; }

        bool IsEnabledQuantity { get; }

        bool IsEnabledUnitOfMeasure { get; }

        bool IsEnabledCalculatedPrice { get; }

        bool IsEnabledFinalDiscount { get; }

        bool IsEnabledSubtotal { get; }

        bool IsEnabledVat { get; }

        bool IsEnabledTotal { get; }
    }
}
