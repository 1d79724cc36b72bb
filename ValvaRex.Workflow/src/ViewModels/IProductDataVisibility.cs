/*
 * Declares one read-only flag for each of sixteen product line fields, saying whether that field
 * is shown; IProductViewModel exposes one through ProductVisibility.
 */
namespace ValvaRex.Workflow.ViewModels
{
    public interface IProductDataVisibility
    {
        /// <summary>
        /// The field order matches IProductDataEditability exactly, from Description first to Total
        /// last.
        /// </summary>
        bool IsVisibleDescription { get; }
        
        bool IsVisibleErpCode { get; }

        bool IsVisibleSerialNumber { get; }

        bool IsVisiblePrice { get; }

        bool IsVisibleDiscount1 { get; }

        bool IsVisibleDiscount2 { get; }

        bool IsVisibleDiscount3 { get; }

        bool IsVisibleDiscount4 { get; }

        bool IsVisibleDiscount5 { get; }

        bool IsVisibleQuantity { get; }

        bool IsVisibleUnitOfMeasure { get; }

        bool IsVisibleCalculatedPrice { get; }

        bool IsVisibleFinalDiscount { get; }

        bool IsVisibleSubtotal { get; }

        bool IsVisibleVat { get; }

        bool IsVisibleTotal { get; }
    }
}
