/*
 * Represents a catalogue product entry, identified by a code, a product Guid and a revision Guid,
 * with its price, quantity, five discounts, unit and VAT. Unlike the document line value, it holds
 * no calculated totals. The constructor fixes all fourteen values, and Equals, GetHashCode and
 * Clone each cover the complete set. When a field is added, all of them must be extended together.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class RegistryProductValue : IRegistryProductValue
    {
        public string Code { get; }

        public string Barcode { get; }

        public string Description { get; }

        /// <summary>
        /// Equals compares ProductRevision as well as Product, so two entries that differ only in
        /// revision are unequal.
        /// </summary>
        public Guid ProductRevision { get; }

        public Guid Product { get; }

        public double? Price { get; }

        public double? Quantity { get; }

        public double? Discount1 { get; }

        public double? Discount2 { get; }

        public double? Discount3 { get; }

        public double? Discount4 { get; }

        public double? Discount5 { get; }

        public string UnitOfMeasure { get; }

        public double? Vat { get; }

        public RegistryProductValue(
            string code,
            string barcode,
            string description,
            Guid productRevision,
            Guid product,
            double? price,
            double? quantity,
            double? discount1,
            double? discount2,
            double? discount3,
            double? discount4,
            double? discount5,
            string unitOfMeasure,
            double? vat)
        {
            Code = code;
            Barcode = barcode;
            Description = description;
            ProductRevision = productRevision;
            Product = product;
            Price = price;
            Quantity = quantity;
            Discount1 = discount1;
            Discount2 = discount2;
            Discount3 = discount3;
            Discount4 = discount4;
            Discount5 = discount5;
            UnitOfMeasure = unitOfMeasure;
            Vat = vat;
        }

        public override bool Equals(object obj)
        {
            // Anything that does not implement IRegistryProductValue becomes null here and
            // compares unequal.
            return Equals(obj as IRegistryProductValue);
        }

        public bool Equals(IRegistryProductValue other)
        {
            if (other == null)
            {
                return false;
            }

            // Guid fields use value equality. Nullable doubles use lifted ==, so null matches null
            // but not 0. Strings match ordinally.
            return Barcode == other.Barcode
                   && Code == other.Code
                   && Description == other.Description
                   && Discount1 == other.Discount1
                   && Discount2 == other.Discount2
                   && Discount3 == other.Discount3
                   && Discount4 == other.Discount4
                   && Discount5 == other.Discount5
                   && Product == other.Product
                   && ProductRevision == other.ProductRevision
                   && Price == other.Price
                   && Quantity == other.Quantity
                   && UnitOfMeasure == other.UnitOfMeasure
                   && Vat == other.Vat;
        }

        public static bool operator ==(RegistryProductValue a, IRegistryProductValue b)
        {
            // Null on both sides is equal, and a null left operand with a non-null right one is
            // unequal. Otherwise the interface Equals overload runs, and it rejects a null right
            // side.
            return (ReferenceEquals(a, null) && ReferenceEquals(b, null)) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(RegistryProductValue a, IRegistryProductValue b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // Applies multiply-by-7-then-XOR over every compared field in a fixed order. Null
            // strings and unset doubles add 0, and each Guid contributes its own value hash.
            return (((((((((((((Barcode?.GetHashCode() ?? 0) * 7 ^ (Code?.GetHashCode() ?? 0))
                * 7 ^ (Description?.GetHashCode() ?? 0))
                * 7 ^ (UnitOfMeasure?.GetHashCode() ?? 0))
                * 7 ^ Product.GetHashCode())
                * 7 ^ ProductRevision.GetHashCode())
                * 7 ^ Discount1.GetHashCode())
                * 7 ^ Discount2.GetHashCode())
                * 7 ^ Discount3.GetHashCode())
                * 7 ^ Discount4.GetHashCode())
                * 7 ^ Discount5.GetHashCode())
                * 7 ^ Price.GetHashCode())
                * 7 ^ Quantity.GetHashCode())
                * 7 ^ Vat.GetHashCode();
        }

        public IRegistryProductValue Clone()
        {
            // The argument order must match the constructor, where code comes before barcode and
            // revision comes before product.
            return new RegistryProductValue(Code, Barcode, Description, ProductRevision, Product, Price,
                                            Quantity, Discount1, Discount2, Discount3, Discount4, Discount5, UnitOfMeasure, Vat);
        }
    }
}
