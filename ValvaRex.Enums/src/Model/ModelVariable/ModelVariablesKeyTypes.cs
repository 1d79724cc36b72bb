/*
 * Maps each InputTypes member to a list of VariableKey entries describing the instance variables a
 * model input of that type exposes. GetModelVariableListOfKey turns the enum into its
 * GetValvaRexValue string, builds the list on first request through a switch on that string,
 * stores it in a static dictionary and returns the stored list on later calls. The lock and the
 * dictionary are the only shared state, and both are static, so every caller in the process sees
 * the same lists. No call order is needed, since any first call fills its own entry.
 */
using System;
using System.Collections.Generic;

using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
/// <summary>
/// Has no instance state; all behavior goes through the static method and static fields below.
/// </summary>
public class ModelVariablesKeyTypes
{
    /// <summary>
    /// Does nothing, because nothing in the class depends on an instance.
    /// </summary>
    public ModelVariablesKeyTypes()
    {
    }

    /// <summary>
    /// Cache keyed by the string from GetValvaRexValue, not by the enum, filled lazily and never
    /// cleared, so an entry lives as long as the process.
    /// </summary>
    private static Dictionary<string, List<VariableKey>> _ModelVariableListOfKey = new Dictionary<string, List<VariableKey>>();
    /// <summary>
    /// Guards every read and write of the cache dictionary, so two threads asking for the same type
    /// at once cannot both build and store a list.
    /// </summary>
    private static Object thisLock = new Object();

    /// <summary>
    /// Returns the shared cached list itself, not a copy, so the same List instance comes back on
    /// every call for a type and any change a caller makes to it is seen by all later callers.
    /// </summary>
    public static List<VariableKey> GetModelVariableListOfKey(InputTypes inputTypeEnum)
    {
        // The whole lookup, build and store runs under the lock; the lock is released once the
        // method returns the list.
        lock (thisLock)
        {
            // The switch and the cache both use this string form, so a new enum member needs a
            // case matching its GetValvaRexValue text or it falls into the default and throws.
            string inputType = inputTypeEnum.GetValvaRexValue();
            // Only a type whose string is not yet cached reaches the switch; after that the list
            // is served from the dictionary without being rebuilt.
            if (!_ModelVariableListOfKey.ContainsKey(inputType))
            {
                // The list starts empty, and its order follows the order of the Add calls below,
                // which is the order callers will see.
                List<VariableKey> modelVariables = new List<VariableKey>();

                // Matching is on the exact string, case included, so the case labels must equal
                // what GetValvaRexValue returns for each enum member.
                switch (inputType)
                {
                    // These six types share one branch and each gets a single Value key.
                    case "TXT":
                    case "DTP":
                    case "CHK":
                    case "LABEL":
                    case "SN":
                    case "REPEATER_FORMULA":
                        // The three-argument VariableKey constructor is used for Value keys, with
                        // no value-type string passed, so the value type is whatever that
                        // constructor assigns.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Value));
                        break;
                    // Selection types carry the chosen value plus a description and an identifier.
                    case "RADIO":
                    case "DDL":
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Value));
                        // From here on, each key passes a ValueTypes member's GetValvaRexValue
                        // string as its fourth argument, which tags the key's data type.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Dsc, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Guid, ValueTypes.Guid.GetValvaRexValue()));
                        break;
                    // Category types share the Value and Dsc keys with RADIO and DDL but add
                    // Classification in place of Guid.
                    case "CATEGORY_LIST":
                    case "CATEGORY_RADIO":
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Value));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Dsc, ValueTypes.Text.GetValvaRexValue()));
                        // Classification is the third and last key for these two types, so a
                        // category list has three entries.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Classification, ValueTypes.Text.GetValvaRexValue()));
                        break;
                    // The customer type has no Value key at all; its 23 entries are all typed
                    // fields, starting with two Guid identifiers.
                    case "CUSTOMER":
                        // Every key in every branch is built as VariableKeyType.InstanceVariable
                        // and carries the input type string as its first argument, so each key
                        // records which input it belongs to.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.UiEntity, ValueTypes.Guid.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.EntityRevision, ValueTypes.Guid.GetValvaRexValue()));
                        // IsPerson is the only Bit-typed key in the customer list; the rest after
                        // the two Guids are Text, apart from the closing coordinates.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.IsPerson, ValueTypes.Bit.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.DsBusinessName, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxFirstName, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxLastName, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxFullName, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.CdErpCode, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxPhone1, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxFax1, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxMobile1, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxEMail, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxWebSite, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxTaxCode, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxVatCode, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.CdStatus, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxAddress, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxZip, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxCity, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxProvince, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxCountry, ValueTypes.Text.GetValvaRexValue()));
                        // Latitude and Longitude close the customer list as Float keys, the same
                        // two key types the GPS branch uses.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Latitude, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Longitude, ValueTypes.Float.GetValvaRexValue()));
                        break;
                    // Media inputs keep the plain Value key and add a Hash key typed as Text, two
                    // entries in all.
                    case "PHOTO":
                    case "SIGN":
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Value));
                        // Hash is the second entry, so for PHOTO and SIGN the list is always Value
                        // followed by Hash.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Hash, ValueTypes.Text.GetValvaRexValue()));
                        break;
                    // GPS gets five keys: Value, the two Float coordinates, a Text Provider and a
                    // Date-typed Timestamp.
                    case "GPS":
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Value));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Latitude, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Longitude, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Provider, ValueTypes.Text.GetValvaRexValue()));
                        // Timestamp is the only Date-typed key outside the user-list branch.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Timestamp, ValueTypes.Date.GetValvaRexValue()));
                        break;                    
                    // The product type, like the customer type, has no Value key; it opens with
                    // two Guid identifiers and holds 31 entries in all.
                    case "PRODUCT":
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.UiProduct, ValueTypes.Guid.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.ProductRevision, ValueTypes.Guid.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Barcode, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Description, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Price, ValueTypes.Float.GetValvaRexValue()));
                        // FullDiscount is passed as Text here, while the discount steps that
                        // follow are Float.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.FullDiscount, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Discount1, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Discount2, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Discount3, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Discount4, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Discount5, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Qty, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Um, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.PriceCalculated, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.FinalDiscount, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Subtotal, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Vat, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Total, ValueTypes.Float.GetValvaRexValue()));
                        // From CdErpCode on, a second run of product keys follows, with prefixed
                        // names such as CdBarcode, DsDescription and FlPrice, alongside the
                        // unprefixed ones above; both runs are returned in one list.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.CdErpCode, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.CdBarcode, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.DsDescription, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.FlPrice, ValueTypes.Float.GetValvaRexValue()));
                        // TxFullDiscount is passed as Float.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxFullDiscount, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.FlDiscount1, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.FlDiscount2, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.FlDiscount3, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.FlDiscount4, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.FlDiscount5, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.FlQty, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.TxUm, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.FlVat, ValueTypes.Float.GetValvaRexValue()));
                        break;
                    // The user-list searcher has no Value key; it holds two code keys followed by
                    // three numbered slots each of text, float, number, date and bit, 18 entries
                    // in all.
                    case "USER_LIST_SEARCHER":
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.UserListCode, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.UserListItemCode, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Text1, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Text2, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Text3, ValueTypes.Text.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Numeric1, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Numeric2, ValueTypes.Float.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Numeric3, ValueTypes.Float.GetValvaRexValue()));
                        // The Integer slots take ValueTypes.Number, unlike the Numeric slots
                        // above, which take Float.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Integer1, ValueTypes.Number.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Integer2, ValueTypes.Number.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Integer3, ValueTypes.Number.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Date1, ValueTypes.Date.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Date2, ValueTypes.Date.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Date3, ValueTypes.Date.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Bit1, ValueTypes.Bit.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Bit2, ValueTypes.Bit.GetValvaRexValue()));
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.Bit3, ValueTypes.Bit.GetValvaRexValue()));
                        // AvailableItems is the last key and is Bit-typed, like the three Bit
                        // slots before it.
                        modelVariables.Add(new VariableKey(inputType, VariableKeyType.InstanceVariable, KeyTypes.AvailableItems, ValueTypes.Bit.GetValvaRexValue()));
                        break;
                    // PDF_PREVIEW is supported but exposes no variables: it breaks with the list
                    // still empty, and that empty list is cached and returned like any other.
                    case "PDF_PREVIEW":
                        break;
                    // Any string not listed above throws here before the store below runs, so
                    // nothing is cached for it and every later call for that type throws again.
                    default:
                        throw new NotSupportedException();
                }

                // Stored under the string, not the enum; for example a first call for DDL builds
                // the three keys Value, Dsc and Guid, stores them under the DDL string, and a
                // second DDL call skips the switch and gets that same list.
                _ModelVariableListOfKey[inputType] = modelVariables;
            }

            // Reached for both fresh and cached types; the entry is always present here, because a
            // missing one was just stored or the default branch has already thrown.
            return _ModelVariableListOfKey[inputType];
        }
    }
}
}
