/*
 * Holds one priced product line of a document: the inputs (barcode, price, quantity, five
 * discounts, VAT) and the stored results (calculated price, final discount, subtotal, total), none
 * of which it computes itself. The constructor sets all sixteen values once. Clone, Equals and
 * GetHashCode each read the full set, so a new property must be added to all four places together,
 * or copies and comparisons will silently drop it. Equality is purely by value across every field.
 */

namespace ValvaRex.Workflow.DocumentModel
{
    internal class ProductValue : IProductValue
    {
        public string Barcode { get; }

        public string Description { get; }

        public double? Price { get; }

        public double? Quantity { get; }

        public double? Discount1 { get; }

        public double? Discount2 { get; }

        public double? Discount3 { get; }

        public double? Discount4 { get; }

        public double? Discount5 { get; }

        public string FullDiscount { get; }

        public string UnitOfMeasure { get; }

        public double? Vat { get; }

        public double? PriceCalculated { get; }

        public double? FinalDiscount { get; }

        public double? SubTotal { get; }

        public double? Total { get; }

        public ProductValue(
            string barcode,
            string description,
            double? price,
            double? quantity,
            double? discount1,
            double? discount2,
            double? discount3,
            double? discount4,
            double? discount5,
            string fullDiscount,
            string unitOfMeasure,
            double? vat,
            double? priceCalculated,
            double? finalDiscount,
            double? subtotal,
            double? total)
        {
            Barcode = barcode;
            Description = description;
            Price = price;
            Quantity = quantity;
            Discount1 = discount1;
            Discount2 = discount2;
            Discount3 = discount3;
            Discount4 = discount4;
            Discount5 = discount5;
            FullDiscount = fullDiscount;
            UnitOfMeasure = unitOfMeasure;
            Vat = vat;
            PriceCalculated = priceCalculated;
            FinalDiscount = finalDiscount;
            SubTotal = subtotal;
            Total = total;
        }

        public override bool Equals(object obj)
        {
            // Anything that is not an IProductValue becomes null through the as-cast, so the
            // result is false.
            return Equals(obj as IProductValue);
        }

        public IProductValue Clone()
        {
            // Arguments must follow the constructor's parameter order. Every member is an
            // immutable string or a nullable double, so the copy shares no mutable state with the
            // original.
            return new ProductValue(Barcode, Description, Price, Quantity,
                Discount1, Discount2, Discount3, Discount4, Discount5,
                FullDiscount, UnitOfMeasure, Vat, PriceCalculated, FinalDiscount, SubTotal, Total);
        }

        public bool Equals(IProductValue other)
        {
            if (other == null)
            {
                return false;
            }

            // Nullable doubles use lifted ==, so two unset prices match, while null against 0 does
            // not. Strings compare ordinally, and null equals only null.
            return Barcode == other.Barcode
                   && Description == other.Description
                   && Discount1 == other.Discount1
                   && Discount2 == other.Discount2
                   && Discount3 == other.Discount3
                   && Discount4 == other.Discount4
                   && Discount5 == other.Discount5
                   && FinalDiscount == other.FinalDiscount
                   && FullDiscount == other.FullDiscount
                   && Price == other.Price
                   && PriceCalculated == other.PriceCalculated
                   && Quantity == other.Quantity
                   && SubTotal == other.SubTotal
                   && Total == other.Total
                   && UnitOfMeasure == other.UnitOfMeasure
                   && Vat == other.Vat;
        }

        public static bool operator ==(ProductValue a, IProductValue b)
        {
            // Null on both sides gives true, and a null left side with a non-null right side gives
            // false. Otherwise the IProductValue Equals overload decides, and it also returns
            // false for a null right side.
            return (ReferenceEquals(a, null) && ReferenceEquals(b, null)) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(ProductValue a, IProductValue b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // Each step multiplies the running hash by 7 and then XORs in the next field, so the
            // field order matters. Null strings and unset nullable doubles contribute 0. The same
            // sixteen fields are used as in Equals, so equal values always hash the same.
            return (((((((((((((((Barcode?.GetHashCode() ?? 0) * 7 ^ (Description?.GetHashCode() ?? 0))
                * 7 ^ (FullDiscount?.GetHashCode() ?? 0))
                * 7 ^ (UnitOfMeasure?.GetHashCode() ?? 0))
                * 7 ^ Discount1.GetHashCode())
                * 7 ^ Discount2.GetHashCode())
                * 7 ^ Discount3.GetHashCode())
                * 7 ^ Discount4.GetHashCode())
                * 7 ^ Discount5.GetHashCode())
                * 7 ^ Price.GetHashCode())
                * 7 ^ PriceCalculated.GetHashCode())
                * 7 ^ Quantity.GetHashCode())
                * 7 ^ Vat.GetHashCode())
                * 7 ^ SubTotal.GetHashCode())
                * 7 ^ Total.GetHashCode())
                * 7 ^ FinalDiscount.GetHashCode();
        }
    }
}
