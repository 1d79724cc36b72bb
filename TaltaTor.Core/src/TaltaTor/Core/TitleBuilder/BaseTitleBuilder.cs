/*
 * Builds a title string by running a JavaScript pattern with Jint against dictionaries of values.
 * The Get...Context helpers turn a user, a model, a customer revision or a product revision into
 * name/value dictionaries by reading public fields through reflection under a fixed mapping.
 * Elaborate scans the pattern for dotted identifiers and creates empty nested dictionaries for
 * missing parents. It then binds each top-level key into a fresh engine and returns the completion
 * value as text, or "ERROR" if anything throws.
 */
namespace TaltaTor.Core.TitleBuilder
{
    using System.Collections.Generic;
    using Business;
    using Jint;
    using Jint.Parser;
    using System;
    using System.Linq;
    using Data;
    using Base;

    public abstract class BaseTitleBuilder
    {
        /// <summary>
        /// Each mapping entry becomes one key holding the value of the source field named by the
        /// entry's value. A null source, or a name with no matching public field, gives null rather
        /// than an error, so the result has exactly one key per mapping entry.
        /// </summary>
        protected static Dictionary<string, object> ExtractDictionary(
            object source,
            Dictionary<string, string> mapping)
        {
            var extractedDictionary = new Dictionary<string, object>();
            foreach (var propKey in mapping)
            {
                var objValue = source?.GetType().GetField(propKey.Value)?.GetValue(source);
                extractedDictionary.Add(propKey.Key, objValue);
            }

            return extractedDictionary;
        }

        protected static Dictionary<string, object> GetUserContext()
        {
            var mapping = new Dictionary<string, string>
            {
                { "FirstName", nameof(User.TxFirstName) },
                { "LastName", nameof(User.TxLastName)},
                { "Phone", nameof(User.TxPhone)},
                { "Mobile", nameof(User.TxMobile)},
                { "Email", nameof(User.TxEmail)},
            };
            // Reads the signed-in user from the application singleton when called, so the values
            // reflect whoever is authenticated at that moment.
            var user = App.Instance.AuthenticatedUser.CurrentUser;
            return ExtractDictionary(user, mapping);
        }

        protected static Dictionary<string, object> GetModelContext(BObject model)
        {
            var mapping = new Dictionary<string, string>
            {
                { "Title", "DsTitle" },
            };
            return ExtractDictionary(model, mapping);
        }

        protected static Dictionary<string, object> GetCustomerContext(EntityRevision customer)
        {
            var mapping = new Dictionary<string, string>
            {
                { "IsPerson", "ColIsPerson" },
                { "BusinessName", "DsBusinessName" },
                { "FirstName", "TxFirstName" },
                { "LastName", "TxLastName" },
                { "ErpCode", "CdErpCode" },
                { "Phone", "TxPhone1" },
                { "Fax", "TxFax1" },
                { "Mobile", "TxMobile1" },
                { "Email", "TxEmail" },
                { "WebSite", "TxWebSite" },
                { "Tax", "TxTaxCode" },
                { "Vat", "TxVatCode" },
                { "Address", "TxAddress" },
                { "Zip", "TxZip" },
                { "City", "TxCity" },
                { "Province", "TxProvince" },
                { "Country", "TxCountry" },
                { "Latitude", "FlLatitude" },
                { "Longitude", "FlLongitude" },
            };
            return ExtractDictionary(customer, mapping);
        }

        protected static Dictionary<string, object> GetProductContext(ProductRevision product)
        {
            var mapping = new Dictionary<string, string>
            {
                { "Code", "CdErpCode" },
                { "Barcode", "CdBarcode" },
                { "Description", "DsDescription" },
                { "Price", "FlPrice" },
                { "Discount1", "FlDiscount1" },
                { "Discount2", "FlDiscount2" },
                { "Discount3", "FlDiscount3" },
                { "Discount4", "FlDiscount4" },
                { "Discount5", "FlDiscount5" },
                { "Qty", "FlQty" },
                { "Um", "TxUm" },
                { "Vat", "FlVat" },
            };
            return ExtractDictionary(product, mapping);
        }

        /// <summary>
        /// Tokenizes the pattern and merges identifiers joined by a dot token into one path. For
        /// example, "Customer.City + Title" tokenizes as Customer, ., City, +, Title and gives
        /// ["Customer.City", "Title"]. Duplicates are dropped.
        /// </summary>
        private static string[] ExtractIdentifier(string code)
        {
            var identifiers = new List<string>();
            var separator = ".";
            var wasGlue = false;

            new JavaScriptParser()
                .Parse(code, new ParserOptions { Tokens = true })
                .Tokens.ForEach(
                    row =>
                    {
                        if (row.Type == Tokens.Identifier)
                        {
                            if (wasGlue)
                            {
                                identifiers[identifiers.Count() - 1] += $"{separator}{row.Value}";
                            }
                            else
                            {
                                identifiers.Add(row.Value.ToString());
                            }
                        }

                        // The flag is recomputed after every token, so a dot glues the next
                        // identifier onto the previous path only when it comes directly before
                        // that identifier.
                        wasGlue = row.Type == Tokens.Punctuator && row.Value.ToString() == separator;
                    });

            return identifiers.Distinct().ToArray();
        }

        /// <summary>
        /// Makes sure each parent segment of a dotted path exists as a dictionary, recursing once
        /// per segment. For "a.b.c" it ensures that context["a"] and context["a"]["b"] are
        /// dictionaries; the last segment itself is never added.
        /// </summary>
        private static void ExistsInContext(Dictionary<string, object> context, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            var keys = key.Split(".");
            var parent = keys.FirstOrDefault();
            var isLeaf = keys.Length == 1;

            // A single segment is a leaf, and nothing is added for it, so a bare name missing from
            // the context stays undeclared for the engine.
            if (isLeaf)
            {
                return;
            }

            if (!context.ContainsKey(parent))
            {
                context.Add(parent, isLeaf ? null : new Dictionary<string, object>());
            }

            var child = context[parent];
            var isDictionary = child as Dictionary<string, object>;

            // An existing value that is not a dictionary is left untouched and the walk stops
            // there; only a null value is replaced with a new dictionary.
            if (isDictionary == null && !isLeaf)
            {
                if (child != null)
                {
                    return;
                }

                child = new Dictionary<string, object>();
                context[parent] = child;
            }

            if (!isLeaf)
            {
                var newKey = string.Join(".", keys.Skip(1).ToArray());
                ExistsInContext(child as Dictionary<string, object>, newKey);
            }
        }

        /// <summary>
        /// Adds the placeholder parents to the caller's values dictionary itself before binding it
        /// to the engine.
        /// </summary>
        protected static string Elaborate(string pattern, Dictionary<string, object> values)
        {
            try
            {
                var engine = new Engine();
                foreach (var item in ExtractIdentifier(pattern))
                {
                    ExistsInContext(values, item);
                }

                foreach (var item in values.Keys)
                {
                    engine.SetValue(item, values[item]);
                }

                // The completion value is the result of the last statement evaluated, so a plain
                // expression such as a string concatenation yields that string.
                var title = engine.Execute(pattern).GetCompletionValue();

                return title.ToString();
            }
            catch (Exception)
            {
                // Any failure, whether in parsing, from reading an undeclared name or at run time,
                // returns this fixed text instead of throwing.
                return "ERROR";
            }
        }
    }
}
