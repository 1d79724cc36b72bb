/*
 * Expands one model variable into the VariableKey entries that describe its stored values,
 * choosing the set by the variable's input type. GetModelVariableKeys switches on the upper-cased
 * input type and builds each entry through the two factory methods of the nested ModelVariable
 * class. Those methods fill in the input type, the key kind, the KeyTypes member and the
 * value-type code. Most input types get a default Value key plus extra keys, while CUSTOMER,
 * PRODUCT and STEPUSERINFO get only their own fixed sets. No state is kept, so every call builds a
 * fresh array and calls may come in any order.
 */
using System.Collections.Generic;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    public class ModelVariableKeys
    {
        /// <summary>
        /// Returns the keys for a variable of the given input type, in a fixed order per type.
        /// inputType is matched ignoring case, but the original string, not the upper-cased one,
        /// goes into each key. The exception is the CUSTOMER branch, which writes the literal
        /// "CUSTOMER". For example, inputType "ddl" with valueType "TX" yields three keys with
        /// input type "ddl": Value typed "TX", Dsc with ValueTypes.Text and Guid with
        /// ValueTypes.Guid. valueType only reaches the default Value key; every other key gets a
        /// value type fixed in this method.
        /// </summary>
        public static IEnumerable<VariableKey> GetModelVariableKeys(string variableName, string inputType, string valueType)
        {
            // Upper-casing lets "txt" and "TXT" share a branch. A null inputType fails here with a
            // NullReferenceException before any key is built.
            switch (inputType.ToUpper())
            {
                // These six types yield exactly one key: the default Value key, an instance
                // variable typed by the caller's valueType.
                case "TXT":
                case "DTP":
                case "CHK":
                case "LABEL":
                case "SN":
                case "REPEATER_FORMULA":
                    return new VariableKey[]
                    {
                        ModelVariable.GetDefaultVariableKey (variableName, inputType, valueType)
                    };

                // After the default Value key, these add KeyTypes.Dsc as text and KeyTypes.Guid as
                // a guid, three keys in all.
                case "RADIO":
                case "DDL":
                return new VariableKey[]
                    {
                        ModelVariable.GetDefaultVariableKey (variableName, inputType, valueType),
                        ModelVariable.CreateVariableKey (KeyTypes.Dsc, ValueTypes.Text, variableName, inputType),
                        ModelVariable.CreateVariableKey (KeyTypes.Guid, ValueTypes.Guid, variableName, inputType)
                    };
                // Shares its first two keys with RADIO and DDL but ends with
                // KeyTypes.Classification as text instead of a Guid key.
                case "CATEGORY_RADIO":
                case "CATEGORY_LIST":
                    return new VariableKey[]
                    {
                        ModelVariable.GetDefaultVariableKey (variableName, inputType, valueType),
                        ModelVariable.CreateVariableKey (KeyTypes.Dsc, ValueTypes.Text, variableName, inputType),
                        ModelVariable.CreateVariableKey (KeyTypes.Classification, ValueTypes.Text, variableName, inputType)
                    };
                // CUSTOMER has no default Value key. Its first entry is a ForeignKey-kind
                // EntityRevision guid, followed by 21 ExternalArchive-kind keys, 22 in all. This
                // case is reached only when the upper-cased input is CUSTOMER, so writing the
                // literal gives every key the same upper-case input type whatever case the caller
                // used.
                case "CUSTOMER":
                {
                        // Latitude and Longitude here are ExternalArchive floats, whereas the GPS
                        // branch creates the same KeyTypes members as instance variables.
                        return new VariableKey[]
                        {
                            ModelVariable.CreateVariableKey (KeyTypes.EntityRevision, ValueTypes.Guid, variableName, "CUSTOMER", VariableKeyType.ForeignKey),
                            ModelVariable.CreateVariableKey (KeyTypes.IsPerson, ValueTypes.Bit, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.DsBusinessName, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxFirstName, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxLastName, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxFullName, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.CdErpCode, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxPhone1, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxFax1, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxMobile1, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxEMail, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxWebSite, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxTaxCode, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxVatCode, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.CdStatus, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxAddress, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxZip, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxCity, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxProvince, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxCountry, ValueTypes.Text, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.Latitude, ValueTypes.Float, variableName, "CUSTOMER", VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.Longitude, ValueTypes.Float, variableName, "CUSTOMER", VariableKeyType.ExternalArchive)
                        };
                    }

                // PHOTO and SIGN add a KeyTypes.Hash text key after the default Value key.
                case "PHOTO":
                case "SIGN":
                return new VariableKey[]
                    {
                        ModelVariable.GetDefaultVariableKey (variableName, inputType, valueType),
                        ModelVariable.CreateVariableKey (KeyTypes.Hash, ValueTypes.Text, variableName, inputType)
                    };
                // GPS yields five instance-variable keys: the default Value key, then Latitude and
                // Longitude as floats, Provider as text and Timestamp as a date.
                case "GPS":
                    return new VariableKey[]
                    {
                        ModelVariable.GetDefaultVariableKey (variableName, inputType, valueType),
                        ModelVariable.CreateVariableKey (KeyTypes.Latitude, ValueTypes.Float, variableName, inputType),
                        ModelVariable.CreateVariableKey (KeyTypes.Longitude, ValueTypes.Float, variableName, inputType),
                        ModelVariable.CreateVariableKey (KeyTypes.Provider, ValueTypes.Text, variableName, inputType),
                        ModelVariable.CreateVariableKey (KeyTypes.Timestamp, ValueTypes.Date, variableName, inputType)
                    };
                // PRODUCT has no default Value key, and the caller's valueType takes no part in
                // it. Its 30 keys run in three groups: a ForeignKey-kind ProductRevision guid,
                // then 16 instance-variable keys from Barcode to Total, then 13
                // ExternalArchive-kind keys from CdErpCode to FlVat. Unlike CUSTOMER, it passes
                // the caller's inputType through unchanged, so "product" yields keys whose input
                // type is "product".
                case "PRODUCT":
                {
                        return new VariableKey[]
                        {
                            ModelVariable.CreateVariableKey (KeyTypes.ProductRevision, ValueTypes.Guid, variableName, inputType, VariableKeyType.ForeignKey),
                            ModelVariable.CreateVariableKey (KeyTypes.Barcode, ValueTypes.Text, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Description, ValueTypes.Text, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Price, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.FullDiscount, ValueTypes.Text, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Discount1, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Discount2, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Discount3, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Discount4, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Discount5, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Qty, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Um, ValueTypes.Text, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.PriceCalculated, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.FinalDiscount, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Subtotal, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Vat, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.Total, ValueTypes.Float, variableName, inputType),
                            ModelVariable.CreateVariableKey (KeyTypes.CdErpCode, ValueTypes.Text, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.CdBarcode, ValueTypes.Text, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.DsDescription, ValueTypes.Text, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.FlPrice, ValueTypes.Float, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxFullDiscount, ValueTypes.Float, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.FlDiscount1, ValueTypes.Float, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.FlDiscount2, ValueTypes.Float, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.FlDiscount3, ValueTypes.Float, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.FlDiscount4, ValueTypes.Float, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.FlDiscount5, ValueTypes.Float, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.FlQty, ValueTypes.Float, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.TxUm, ValueTypes.Text, variableName, inputType, VariableKeyType.ExternalArchive),
                            ModelVariable.CreateVariableKey (KeyTypes.FlVat, ValueTypes.Float, variableName, inputType, VariableKeyType.ExternalArchive)     
                        };
                    }
                    // STEPUSERINFO yields three instance-variable text keys, TxFirstName,
                    // TxLastName and TxEMail, with no default Value key and no foreign key.
                    case "STEPUSERINFO":
                        return new VariableKey[]
                    {
                        ModelVariable.CreateVariableKey (KeyTypes.TxFirstName, ValueTypes.Text, variableName, inputType),
                        ModelVariable.CreateVariableKey (KeyTypes.TxLastName, ValueTypes.Text, variableName, inputType),
                        ModelVariable.CreateVariableKey (KeyTypes.TxEMail, ValueTypes.Text, variableName, inputType)
                    };
            }
            // Reached for any input type not listed above, including an empty string. The
            // NotSupportedException carries no message naming the type.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Keeps VariableKey construction in two helpers, so every branch above passes the input
        /// type, key kind, KeyTypes member and value-type string in the same constructor order.
        /// </summary>
        public class ModelVariable
        {
            /// <summary>
            /// Builds the instance-variable KeyTypes.Value key. Unlike CreateVariableKey, it takes
            /// valueType as a ready-made string and passes it on unconverted, so a code such as
            /// "TX" reaches the key exactly as the caller wrote it.
            /// </summary>
            public static VariableKey GetDefaultVariableKey(string variableName, string inputType, string valueType)
            {
                return new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Value, valueType);
            }

            /// <summary>
            /// Builds a key for any KeyTypes member, converting the ValueTypes enum to its string
            /// code through GetValvaRexValue so the constructor receives the same kind of value as
            /// in GetDefaultVariableKey. keyType defaults to InstanceVariable; only the CUSTOMER
            /// and PRODUCT branches pass ForeignKey or ExternalArchive.
            /// </summary>
            public static VariableKey CreateVariableKey(KeyTypes key, ValueTypes valueType, string variableName, string inputType, VariableKeyType keyType = VariableKeyType.InstanceVariable)
            {
                return new VariableKey(inputType, keyType, key, valueType.GetValvaRexValue());
            }
        }
    }
}
