/*
 * Maps field values between two forms. In the business-object form a missing value is stored as a
 * per-type sentinel: an empty string, double.MinValue, DateTime.MinValue, int.MinValue or
 * Guid.Empty. In the nullable form used by data container variables, a missing value is null. The
 * two Update methods read a product or a customer and pass each field through
 * FromBObjectMinValueToNullable into the variable's Values, keyed by KeyTypes members, so
 * sentinels are stored there as null. FromNullableToBObjectMinValue goes the other way for a
 * single value whose type is given by a ValueTypes member.
 */
using System;

using ValvaRex.Enums.Formula;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;

using TaltaTor.Core.Utils;
using TaltaTor.Core.Business;


namespace TaltaTor.Core.Utils
{
    public static class BObjectValuesConverter
    {
        /// <summary>
        /// Converte il valore dell'oggetto nei valori nullabili relativi al campo
        /// </summary>
        /// <param name="value"></param>
        /// <param name="CdValType"></param>
        /// <returns></returns>
        public static Object FromBObjectMinValueToNullable(Object value, String CdValType)
        {
            // A null input returns null before the type code is checked, so even an unknown type
            // code does not throw for null.
            if (value == null)
                return null;

            // The type code is matched as an exact, case-sensitive string, and any code other than
            // the seven below throws NotSupportedException. Example: FL with double.MinValue gives
            // null, and FL with 12.5 gives 12.5 unchanged.
            switch (CdValType)
            {
                case "TX": //Testo
                    // The value must be a string here, otherwise the cast throws
                    // InvalidCastException; an empty string becomes null.
                    if ((String.IsNullOrEmpty((String)value) == false))
                        return value;
                    else
                        return null;

                case "FL": //Float
                    if (Convert.ToDouble(value) != double.MinValue)
                        return value;
                    else
                        return null;

                case "DT": //Date
                    // Only DateTime.MinValue counts as missing; any other date, including one at
                    // midnight of another day, passes through unchanged.
                    if (Convert.ToDateTime(value) != DateTime.MinValue)
                        return value;
                    else
                        return null;

                case "NR": //NumberInteger
                    // Convert.ToInt32 throws OverflowException for a value outside the int range,
                    // such as a long above int.MaxValue.
                    if (Convert.ToInt32(value) != int.MinValue)
                        return value;
                    else
                        return null;

                case "UI": //Identifier
                    // Unboxing requires a boxed Guid; any other type throws InvalidCastException.
                    if (((Guid)value) != Guid.Empty)
                        return value;
                    else
                        return null;

                case "IM": //Image
                    // Null was already handled at the top, so this branch and the BIT branch below
                    // always return the value unchanged.
                    if (value != null)
                        return value;
                    else
                        return null;

                case "BIT": //Boolean
                    if (value != null)
                        return value;
                    else
                        return null;

                default:
                    throw new NotSupportedException();
            }
        }


        /// <summary>
        /// Converte un valore NULL verso il valore minimo dell'oggetto di business {Objetto}
        /// </summary>
        /// <param name="value">Valore da convertire</param>
        /// <param name="valueType">Indica il tipo del valore da convertire</param>
        /// <returns></returns>
        public static Object FromNullableToBObjectMinValue(Object value, ValvaRex.Enums.Model.ModelVariable.ValueTypes valueType)
        {
            // There is no early null check here; each case decides on its own. Text, Image and
            // Boolean keep null as null, while Float, Date, Number and Identifier turn null into
            // their sentinel. Example: Number with null gives int.MinValue, and Number with 7
            // gives 7.
            switch (valueType)
            {
                
                case ValvaRex.Enums.Model.ModelVariable.ValueTypes.Text:
                    // A non-null value must be a string or the cast throws; an empty string
                    // becomes null, so text never gets a sentinel in this direction.
                    if ((String.IsNullOrEmpty((String)value) == false))
                        return value;
                    else
                        return null;

                case ValvaRex.Enums.Model.ModelVariable.ValueTypes.Float:
                    if (value != null)
                        return value;
                    else
                        return double.MinValue;

                case ValvaRex.Enums.Model.ModelVariable.ValueTypes.Date:
                    if (value != null)
                        return value;
                    else
                        return DateTime.MinValue;

                case ValvaRex.Enums.Model.ModelVariable.ValueTypes.Number:
                    if (value != null)
                        return value;
                    else
                        return int.MinValue;

                case ValvaRex.Enums.Model.ModelVariable.ValueTypes.Guid:
                    if (value != null)
                        return value;
                    else
                        return Guid.Empty;

                case ValvaRex.Enums.Model.ModelVariable.ValueTypes.Image:
                    if (value != null)
                        return value;
                    else
                        return null;

                case ValvaRex.Enums.Model.ModelVariable.ValueTypes.Bit:
                    if (value != null)
                        return value;
                    else
                        return null;

                // Any ValueTypes value not listed above throws NotSupportedException.
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Writes fourteen product fields into variable.Values, converting each sentinel to null
        /// according to the field's type code, and leaves keys not listed here untouched. A null
        /// product changes nothing, but a non-null product requires a non-null variable.
        /// </summary>
        public static void UpdateProductDataContainerVariable(DataContainerVariable variable, ProductRevision product)
        {
            if (product != null)
            {
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.UiProduct] = FromBObjectMinValueToNullable(product.UiProduct, "UI");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.ProductRevision] = FromBObjectMinValueToNullable(product.UiSync, "UI");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.CdErpCode] = FromBObjectMinValueToNullable(product.CdErpCode, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.CdBarcode] = FromBObjectMinValueToNullable(product.CdBarcode, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.DsDescription] = FromBObjectMinValueToNullable(product.DsDescription, "TX");
                // Price, discounts, quantity and VAT all go through FL, so double.MinValue in any
                // of them is stored as null.
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.Price] = FromBObjectMinValueToNullable(product.FlPrice, "FL");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.Discount1] = FromBObjectMinValueToNullable(product.FlDiscount1, "FL");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.Discount2] = FromBObjectMinValueToNullable(product.FlDiscount2, "FL");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.Discount3] = FromBObjectMinValueToNullable(product.FlDiscount3, "FL");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.Discount4] = FromBObjectMinValueToNullable(product.FlDiscount4, "FL");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.Discount5] = FromBObjectMinValueToNullable(product.FlDiscount5, "FL");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.Qty] = FromBObjectMinValueToNullable(product.FlQty, "FL");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxUm] = FromBObjectMinValueToNullable(product.TxUm, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.Vat] = FromBObjectMinValueToNullable(product.FlVat, "FL");               
            }
        }

        /// <summary>
        /// Follows the same pattern for a customer: each field is converted by its type code and
        /// stored under its key, and a null customer changes nothing.
        /// </summary>
        public static void UpdateCustomerDataContainerVariable(DataContainerVariable variable, EntityRevision customer)
        {
            if (customer != null)
            {
                //Customer
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.Entity] = FromBObjectMinValueToNullable(customer.UiEntity, "UI");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.EntityRevision] = FromBObjectMinValueToNullable(customer.UiSync, "UI");                
                // IsPerson goes through BIT, which only passes the value on, so a non-null flag is
                // stored as it is.
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.IsPerson] = FromBObjectMinValueToNullable(customer.IsPerson, "BIT");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.DsBusinessName] = FromBObjectMinValueToNullable(customer.DsBusinessName, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxFirstName] = FromBObjectMinValueToNullable(customer.TxFirstName, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxLastName] = FromBObjectMinValueToNullable(customer.TxLastName, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxFullName] = FromBObjectMinValueToNullable(customer.FullName, "TX");                
                // CodeErp is the same key the product method writes, so when both methods fill one
                // variable, the method called last decides this value.
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.CdErpCode] = FromBObjectMinValueToNullable(customer.CdErpCode, "TX");                
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxPhone1] = FromBObjectMinValueToNullable(customer.TxPhone1, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxFax1] = FromBObjectMinValueToNullable(customer.TxFax1, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxMobile1] = FromBObjectMinValueToNullable(customer.TxMobile1, "TX");                
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxWebSite] = FromBObjectMinValueToNullable(customer.TxWebSite, "TX");                
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxEMail] = FromBObjectMinValueToNullable(customer.TxEmail, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxTaxCode] = FromBObjectMinValueToNullable(customer.TxTaxCode, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxVatCode] = FromBObjectMinValueToNullable(customer.TxVatCode, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.CdStatus] = FromBObjectMinValueToNullable(customer.CdStatus, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxAddress] = FromBObjectMinValueToNullable(customer.TxAddress, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxZip] = FromBObjectMinValueToNullable(customer.TxZip, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxCity] = FromBObjectMinValueToNullable(customer.TxCity, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxProvince] = FromBObjectMinValueToNullable(customer.TxProvince, "TX");
                variable.Values[ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxCountry] = FromBObjectMinValueToNullable(customer.TxCountry, "TX");
            }
        }
    }
}
