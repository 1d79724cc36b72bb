/*
 * Product line data: barcode and description, nullable price and quantity, five discount fields
 * plus a full-discount string, unit of measure, VAT, and price, final discount, subtotal and total
 * fields. It is equatable with other IProductValue instances but, unlike IRegistryProductValue,
 * declares no Clone.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IProductValue : IEquatable<IProductValue>
    {
        string Barcode { get; }
        string Description { get; }
        double? Price { get; }
        double? Quantity { get; }
        double? Discount1 { get; }
        double? Discount2 { get; }
        double? Discount3 { get; }
        double? Discount4 { get; }
        double? Discount5 { get; }
        string FullDiscount { get; }
        string UnitOfMeasure { get; }
        double? Vat { get; }
        double? PriceCalculated { get; }
        double? FinalDiscount { get; }
        double? SubTotal { get; }
        double? Total { get; }
    }
}
