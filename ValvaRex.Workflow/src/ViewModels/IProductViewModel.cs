/*
 * Defines a product line view model that is also a workflow view model, raises async
 * property-change notifications and relates to additional data. Each editable value pairs a
 * read-only property with a Set method returning Task, which callers await. Visibility and
 * editability come as two separate flag objects, and an EditabilityConfigurationChanged event is
 * offered to subscribers.
 */
using System;
using System.Threading.Tasks;

using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    public interface IProductViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged, IAdditionalDataRelatedViewModel
    {
        IFilterData FilterData { get; }
        
        bool IsFixedPlanning { get; }

        IProductDataVisibility ProductVisibility { get; }

        IProductDataEditability ProductEditability { get; }

        Guid? CurrentUiProductRevision { get; }

        Task SetUiProductRevision(Guid? uiProductRevision);

        /// <summary>
        /// ErpCode has no Set method, so through this interface it can only be read.
        /// </summary>
        string ErpCode { get; }

        string SerialNumber { get; }

        Task SetSerialNumber(string serialNumber);
        
        string Description { get; }

        Task SetDescription(string description);

        double? Price { get; }

        Task SetPrice(double? price);

        double? Discount1 { get; }

        Task SetDiscount1(double? discount1);

        double? Discount2 { get; }

        Task SetDiscount2(double? discount2);

        double? Discount3 { get; }

        Task SetDiscount3(double? discount3);

        double? Discount4 { get; }

        Task SetDiscount4(double? discount4);

        double? Discount5 { get; }

        Task SetDiscount5(double? discount5);

        /// <summary>
        /// FullDiscount is a string and has no setter, unlike the five nullable numeric discounts
        /// above it.
        /// </summary>
        string FullDiscount { get; }

        double? Quantity { get; }

        Task SetQuantity(double? quantity);

        string UnitOfMeasure { get; }

        Task SetUnitOfMeasure(string unitOfMeasure);

        /// <summary>
        /// CalculatedPrice, SubTotal and Total have no setters here; among the totals, only
        /// FinalDiscount and Vat can be set.
        /// </summary>
        double? CalculatedPrice { get; }

        double? SubTotal { get; }

        double? FinalDiscount { get; }

        Task SetFinalDiscount(double? finalDiscount);

        double? Vat { get; }

        Task SetVat(double? vat);

        double? Total { get; }

        ProductModes Mode { get; }

        event EventHandler EditabilityConfigurationChanged;
    }
}
