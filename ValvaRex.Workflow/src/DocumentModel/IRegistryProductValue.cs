/*
 * Product registry record with code, barcode, description, product and revision Guids, nullable
 * price and quantity, five discounts, unit of measure and VAT. It declares its own Clone because
 * it does not extend IItemValue, and it has none of the total fields found on IProductValue.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IRegistryProductValue : IEquatable<IRegistryProductValue>
    {
        string Code { get; }
        string Barcode { get; }
        string Description { get; }
        Guid ProductRevision { get; }
        Guid Product { get; }
        double? Price { get; }
        double? Quantity { get; }
        double? Discount1 { get; }
        double? Discount2 { get; }
        double? Discount3 { get; }
        double? Discount4 { get; }
        double? Discount5 { get; }
        string UnitOfMeasure { get; }
        double? Vat { get; }

        IRegistryProductValue Clone();
    }
}
