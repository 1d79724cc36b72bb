/*
 * Turns the stored instance variables of one product row into a product item, or makes an empty
 * item for a given row index. The constructor accepts only a describer whose input type is Product
 * and whose value type is Guid, and keeps it together with a product revision repository. The
 * list-based Create first checks that every variable matches the describer's model revision,
 * variable and step, that all share one row index and one instance, and that exactly one variable
 * exists for each of 17 keys. It then reads each key's text or numeric value and, depending on the
 * product revision link and on whether any local value is set, builds a free-entry value, a
 * registry-only value, or both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using static Conditions.Condition;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Describers;
using Conditions;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Creates ProductItem instances bound to a single product variable describer; every item it
    /// makes carries that describer.
    /// </summary>
    class ProductItemBuilder : IProductItemBuilder
    {
        /// <summary>
        /// Gives the model revision, variable and step that incoming instance variables must match,
        /// and is handed to every created item.
        /// </summary>
        private readonly IProductVariableDescriber _VariableDescriber;
        /// <summary>
        /// Consulted only when a row's ProductRevision variable holds a non-empty Guid, to load the
        /// registry data for that revision.
        /// </summary>
        private readonly IProductRevisionRepository _ProductRevisionRepository;

        public ProductItemBuilder(IProductVariableDescriber variableDescriber,
                                  IProductRevisionRepository productRevisionRepository)
        {
            // Null arguments are rejected here, before the type checks below read properties of
            // the describer and would fail on a null reference.
            Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();
            Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();

            // A describer with another input type or value type raises ArgumentException with the
            // given message; the Guid value type matters because Create compares the
            // ProductRevision variable's UiValue with Guid.Empty.
            WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Product, 
                "Wrong variable describer. Must be a 'Product' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Guid,
                "Wrong variable describer value. Must be a 'Guid' type.");

            // The fields are set only after every check has passed, so a constructed builder
            // always holds a non-null, product-typed describer and a non-null repository.
            _VariableDescriber = variableDescriber;
            _ProductRevisionRepository = productRevisionRepository;
        }

        /// <summary>
        /// Makes an item for the given row index with no value; no instance variables are read and
        /// the repository is not used.
        /// </summary>
        public IItem Create(int index)
        {
            return new ProductItem(_VariableDescriber, index);
        }

        /// <summary>
        /// Rebuilds one product row from its persisted variables. Before any value is read, the
        /// call throws if the set is null or empty, if it mixes model revisions, variables, steps,
        /// row indexes or instances, or if it does not hold exactly one variable per product key.
        /// </summary>
        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            // Null and empty inputs fail here, and together with the per-key checks below this
            // guarantees that each First call later in the method finds a match.
            Requires(instanceVariables, nameof(instanceVariables)).IsNotNull().IsNotEmpty();
            // The two Distinct().Skip(1).Any() checks pass only when at most one distinct PrIndex
            // and one distinct UiInstance occur; for example, PrIndex values 3, 3, 3 give one
            // distinct value, so Skip(1) leaves nothing. Because the count must be 17 and each of
            // the 17 listed keys must appear exactly once, a passing set holds one variable per
            // key and no other variable.
            WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables)
                .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision),
                          "Instance variables must have same IdModelRev")
                .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable),
                          "Instance variables must have same IdVariable")
                .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep),
                          "Instance variables must have same IdStep")
                .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                .Evaluate(instanceVariables.Count() == 17,
                          "Wrong InstanceVariables size. Expected 17.")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Barcode) == 1,
                          "Expected only one Barcode InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Description) == 1,
                          "Expected only one Description InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.ProductRevision) == 1,
                          "Expected only one ProductRevision InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Price) == 1,
                          "Expected only one FlPrice InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Qty) == 1,
                          "Expected only one FlQty InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.PriceCalculated) == 1,
                          "Expected only one PriceCalculated InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Discount1) == 1,
                          "Expected only one FlDiscount1 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Discount2) == 1,
                          "Expected only one FlDiscount2 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Discount3) == 1,
                          "Expected only one FlDiscount3 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Discount4) == 1,
                          "Expected only one FlDiscount4 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Discount5) == 1,
                          "Expected only one FlDiscount5 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.FinalDiscount) == 1,
                          "Expected only one FinalDiscount InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.FullDiscount) == 1,
                          "Expected only one FullDiscount InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Subtotal) == 1,
                          "Expected only one Subtotal InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Total) == 1,
                          "Expected only one Total InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Um) == 1,
                          "Expected only one TxUm InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Vat) == 1,
                          "Expected only one FlVat InstanceVariable");
            

            // The ProductRevision variable's UiValue links the row to a registry product revision;
            // Guid.Empty selects the branch that uses only the row's own values.
            var uiValue = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.ProductRevision).UiValue;

            #region Definitions
            // Text keys (barcode, description, full discount, unit of measure) are read from
            // TxValue and may be null; numeric keys are read from FlValue, where double.MinValue
            // is treated below as no value.
            string barcode = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Barcode).TxValue;
            string description = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Description).TxValue;
            var price = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Price).FlValue;
            var qty = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Qty).FlValue;
            var priceCalculated = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.PriceCalculated).FlValue;
            var discount1 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Discount1).FlValue;
            var discount2 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Discount2).FlValue;
            var discount3 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Discount3).FlValue;
            var discount4 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Discount4).FlValue;
            var discount5 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Discount5).FlValue;
            var discountFinal = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.FinalDiscount).FlValue;
            // The full discount is read as text, not as a number, so it is passed on unchanged
            // rather than mapped from double.MinValue to null.
            var discountFull = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.FullDiscount).TxValue;
            var subtotal = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Subtotal).FlValue;
            var total = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Total).FlValue;
            var um = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Um).TxValue;
            var vat = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Vat).FlValue;
            #endregion

            // Every path through the branches below assigns this before it is used in the returned
            // item.
            ProductItemValue itemValue = null;

            // Without a revision link, the item is built only from the row's own values, and each
            // numeric value equal to double.MinValue becomes null; for example, a stored price of
            // double.MinValue is passed as null, while 12.5 stays 12.5.
            if (uiValue == Guid.Empty)
            {
                // The argument order differs from the read order: discountFull and um come after
                // discount5, followed by vat, priceCalculated, discountFinal, subtotal and total.
                itemValue = new ProductItemValue(new ProductValue(barcode, 
                                                                  description, 
                                                                  price == double.MinValue ? (double?)null : price,
                                                                  qty == double.MinValue ? (double?)null : qty,
                                                                  discount1 == double.MinValue ? (double?)null : discount1,
                                                                  discount2 == double.MinValue ? (double?)null : discount2,
                                                                  discount3 == double.MinValue ? (double?)null : discount3,
                                                                  discount4 == double.MinValue ? (double?)null : discount4,
                                                                  discount5 == double.MinValue ? (double?)null : discount5,
                                                                  discountFull, 
                                                                  um,
                                                                  vat == double.MinValue ? (double?)null : vat,
                                                                  priceCalculated == double.MinValue ? (double?)null : priceCalculated,
                                                                  discountFinal == double.MinValue ? (double?)null : discountFinal,
                                                                  subtotal == double.MinValue ? (double?)null : subtotal,
                                                                  total == double.MinValue ? (double?)null : total));
            }
            else
            {
                // The registry revision is loaded for every linked row, whether or not the row
                // also carries local values.
                var productRevision = _ProductRevisionRepository.GetProductRevision(uiValue);

                // When every local value is unset (text null and numbers double.MinValue), the row
                // carries nothing beyond its link, so the item holds only the registry data. The
                // ProductRevision variable itself is not part of this test.
                if(barcode == null &&
                   description == null &&
                   price == double.MinValue &&
                   qty == double.MinValue &&
                   priceCalculated == double.MinValue &&
                   discount1 == double.MinValue &&
                   discount2 == double.MinValue &&
                   discount3 == double.MinValue &&
                   discount4 == double.MinValue &&
                   discount5 == double.MinValue &&
                   discountFinal == double.MinValue &&
                   discountFull == null &&
                   subtotal == double.MinValue &&
                   total == double.MinValue &&
                   um == null &&
                   vat == double.MinValue)
                {
                    // The registry value takes codes, identifiers and default amounts from the
                    // revision and maps the revision's own double.MinValue numbers to null. Unlike
                    // ProductValue, it is given no calculated price, final discount, full
                    // discount, subtotal or total.
                    itemValue = new ProductItemValue(new RegistryProductValue(productRevision.CdErpCode,
                                                                              productRevision.CdBarcode,
                                                                              productRevision.DsDescription,
                                                                              productRevision.UiProductRevision,
                                                                              productRevision.UiProduct,
                                                                              productRevision.FlPrice == double.MinValue ? (double?)null : productRevision.FlPrice,
                                                                              productRevision.FlQty == double.MinValue ? (double?)null : productRevision.FlQty,
                                                                              productRevision.FlDiscount1 == double.MinValue ? (double?)null : productRevision.FlDiscount1,
                                                                              productRevision.FlDiscount2 == double.MinValue ? (double?)null : productRevision.FlDiscount2,
                                                                              productRevision.FlDiscount3 == double.MinValue ? (double?)null : productRevision.FlDiscount3,
                                                                              productRevision.FlDiscount4 == double.MinValue ? (double?)null : productRevision.FlDiscount4,
                                                                              productRevision.FlDiscount5 == double.MinValue ? (double?)null : productRevision.FlDiscount5,
                                                                              productRevision.TxUm,
                                                                              productRevision.FlVat == double.MinValue ? (double?)null : productRevision.FlVat));
                }
                else
                {
                    // When even one local value is set, for example a price of 9.9 with every
                    // other value unset, the item receives both the registry value and the row's
                    // own value. This registry value is built the same way as the one in the
                    // branch above.
                    var registryValue = new RegistryProductValue(productRevision.CdErpCode,
                                                                 productRevision.CdBarcode,
                                                                 productRevision.DsDescription,
                                                                 productRevision.UiProductRevision,
                                                                 productRevision.UiProduct,
                                                                 productRevision.FlPrice == double.MinValue ? (double?)null : productRevision.FlPrice,
                                                                 productRevision.FlQty == double.MinValue ? (double?)null : productRevision.FlQty,
                                                                 productRevision.FlDiscount1 == double.MinValue ? (double?)null : productRevision.FlDiscount1,
                                                                 productRevision.FlDiscount2 == double.MinValue ? (double?)null : productRevision.FlDiscount2,
                                                                 productRevision.FlDiscount3 == double.MinValue ? (double?)null : productRevision.FlDiscount3,
                                                                 productRevision.FlDiscount4 == double.MinValue ? (double?)null : productRevision.FlDiscount4,
                                                                 productRevision.FlDiscount5 == double.MinValue ? (double?)null : productRevision.FlDiscount5,
                                                                 productRevision.TxUm,
                                                                 productRevision.FlVat == double.MinValue ? (double?)null : productRevision.FlVat);


                    // This is built exactly as in the unlinked branch, including the
                    // double.MinValue-to-null mapping, so the two constructions must be changed
                    // together.
                    var value = new ProductValue(barcode,
                                description,
                                price == double.MinValue ? (double?)null : price,
                                qty == double.MinValue ? (double?)null : qty,
                                discount1 == double.MinValue ? (double?)null : discount1,
                                discount2 == double.MinValue ? (double?)null : discount2,
                                discount3 == double.MinValue ? (double?)null : discount3,
                                discount4 == double.MinValue ? (double?)null : discount4,
                                discount5 == double.MinValue ? (double?)null : discount5,
                                discountFull,
                                um,
                                vat == double.MinValue ? (double?)null : vat,
                                priceCalculated == double.MinValue ? (double?)null : priceCalculated,
                                discountFinal == double.MinValue ? (double?)null : discountFinal,
                                subtotal == double.MinValue ? (double?)null : subtotal,
                                total == double.MinValue ? (double?)null : total);

                    // The registry value is passed first and the row's own value second.
                    itemValue = new ProductItemValue(registryValue, value);
                }
            }

            // The checks above force every variable to share one PrIndex, so the first element's
            // index is the row index of the item.
            return new ProductItem(_VariableDescriber,
                                   itemValue,
                                   instanceVariables.First().PrIndex);
        }
    }


}
