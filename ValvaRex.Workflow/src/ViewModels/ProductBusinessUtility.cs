/*
 * Price arithmetic for product lines: percentage discount, quantity, taxable amount after a
 * discount, VAT, and the joined discount label. Discount and VAT are percentages on a 0–100 scale.
 */
using System.Collections.Generic;

namespace ValvaRex.Workflow.ViewModels
{
    internal static class ProductBusinessUtility
    {
        public static double GetDiscountedPrice(double price, double discount)
        {
            // Price 200 with discount 15 gives 200 − 30 = 170.
            return price - (((discount * price) / 100));
        }

        public static double GetCalculatedPrice(double price, double quantity)
        {
            return price * quantity;
        }

        public static double GetTaxable(double price, double finalDiscount)
        {
            return price - finalDiscount;
        }

        public static double GetFinalPrice(double taxable, double vat)
        {
            // Taxable 100 with VAT 21 gives 121.
            return taxable + (taxable * vat / 100);
        }

        /// <summary>
        /// Null and empty entries are dropped and the rest joined: "10", "", "5" gives "10 + 5".
        /// Returns null when nothing remains.
        /// </summary>
        public static string GetFullDiscount(List<string> discounts)
        {
            List<string> nonEmptyDiscounts = new List<string>();
            foreach (string s in discounts)
                if (!string.IsNullOrEmpty(s))
                    nonEmptyDiscounts.Add(s);

            var fullDiscount = string.Join(" + ", nonEmptyDiscounts);

            if (!string.IsNullOrEmpty(fullDiscount))
                return fullDiscount;

            return null;
        }

        public static string GetFullDiscount(params double?[] discounts)
        {
            List<string> listDiscounts = new List<string>();
            // A missing value adds a null that the string overload drops. ToString uses the
            // current culture, so (10, null, 2.5) can give "10 + 2,5".
            foreach (double? d in discounts)
                if (d.HasValue)
                    listDiscounts.Add(d.Value.ToString());
                else
                    listDiscounts.Add(null);

            return GetFullDiscount(listDiscounts);
        }
    }
}
