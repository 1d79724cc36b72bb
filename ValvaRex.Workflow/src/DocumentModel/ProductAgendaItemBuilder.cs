/*
 * Builds product agenda items, either empty at a given index or filled from a set of event
 * objects. From the event objects it takes the first entry for each relevant key. Depending on the
 * describer's mode, it then either loads the latest registry revision for the product identifier
 * or assembles a value from the typed-in code, barcode, description and quantity. A
 * Double.MinValue in a numeric source field counts as "no value" and becomes null.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.Repositories;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

#endregion

namespace ValvaRex.Workflow.DocumentModel
{
    internal class ProductAgendaItemBuilder : IProductAgendaItemBuilder
    {
        #region Private Fields

        /// <summary>
        /// The Mode of this describer selects the branch taken in CreateAsync.
        /// </summary>
        private readonly IProductVariableDescriber _VariableDescriber;
        private readonly IProductRevisionRepository _ProductRevisionRepository;
        
        #endregion

        #region Constructors

        public ProductAgendaItemBuilder(IProductVariableDescriber variableDescriber,
                                        IProductRevisionRepository productRepository)
        {
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();
            Condition.Requires(productRepository, "productRepository")
                .IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Product, "Wrong variable describer. Must be a 'Product' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Guid, "Wrong variable describer value. Must be a 'Guid' type.");

            _VariableDescriber = variableDescriber;
            _ProductRevisionRepository = productRepository;
        }
        
		#endregion

		#region IAgendaItemBuilder
        
        public async Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // Each lookup keeps only the first event object whose key matches; later duplicates
            // are ignored, and a missing key gives null.
            var productEventObject = eventObjects.Where(e => e.CdVarKey.AsValvaRexValue<TEventVarKeys>() == TEventVarKeys.Product).FirstOrDefault();
            var productBarcodeEventObject = eventObjects.Where(e => e.CdVarKey.AsValvaRexValue<TEventVarKeys>() == TEventVarKeys.ProductBarcode).FirstOrDefault();
            var productCodeEventObject = eventObjects.Where(e => e.CdVarKey.AsValvaRexValue<TEventVarKeys>() == TEventVarKeys.ProductCode).FirstOrDefault();
            var quantityEventObject = eventObjects.Where(e => e.CdVarKey.AsValvaRexValue<TEventVarKeys>() == TEventVarKeys.ProductQty).FirstOrDefault();
            var productDescriptionEventObject = eventObjects.Where(e => e.CdVarKey.AsValvaRexValue<TEventVarKeys>() == TEventVarKeys.ProductDescription).FirstOrDefault();

            IProductAgendaItemValue productAgendaItemValue = null;
            Int32 index = 0;
            Boolean isFixedValue = false;

            // Registry branch: always taken in OnlyFromRegistry mode, and in Both mode only when a
            // product event object is present.
            if (_VariableDescriber.Mode == ProductModes.OnlyFromRegistry || (_VariableDescriber.Mode == ProductModes.Both && productEventObject != null))
            {
                // The repository call is synchronous, so it runs on a thread-pool task that is
                // awaited. The product identifier comes from the event object's UiValue.
                var productRevision = await Task.Run(() => _ProductRevisionRepository.GetLastProductRevision(productEventObject.UiValue));
                // A quantity from the event overrides the revision's default quantity. For
                // example, with FlQty 1 and an event FlValue of 3, qty is 3; without the event, it
                // stays 1.
                var qty = quantityEventObject == null ? productRevision.FlQty : quantityEventObject.FlValue;

                // Each numeric field equal to Double.MinValue maps to null. A revision with
                // FlPrice equal to Double.MinValue yields a null price, while FlPrice 12.5 passes
                // through unchanged.
                productAgendaItemValue = new ProductAgendaItemValue(new RegistryProductValue(
                    productRevision.CdErpCode,
                    productRevision.CdBarcode,
                    productRevision.DsDescription,
                    productRevision.UiProductRevision,
                    productRevision.UiProduct,
                    productRevision.FlPrice == Double.MinValue ? (Double?)null : productRevision.FlPrice,
                    qty == Double.MinValue ? (Double?)null : qty,
                    productRevision.FlDiscount1 == Double.MinValue ? (Double?)null : productRevision.FlDiscount1,
                    productRevision.FlDiscount2 == Double.MinValue ? (Double?)null : productRevision.FlDiscount2,
                    productRevision.FlDiscount3 == Double.MinValue ? (Double?)null : productRevision.FlDiscount3,
                    productRevision.FlDiscount4 == Double.MinValue ? (Double?)null : productRevision.FlDiscount4,
                    productRevision.FlDiscount5 == Double.MinValue ? (Double?)null : productRevision.FlDiscount5,
                    productRevision.TxUm,
                    productRevision.FlVat == Double.MinValue ? (Double?)null : productRevision.FlVat));

                // The position and fixed flag follow the product event object, not the quantity
                // one.
                index = productEventObject.PrIndex;
                isFixedValue = productEventObject.IsFixedValue;
            }
            else if (_VariableDescriber.Mode == ProductModes.OnlyFromInput || (_VariableDescriber.Mode == ProductModes.Both && productEventObject == null))
            {
                // This is null when no quantity event exists. A Double.MinValue is turned into
                // null in the call below.
                var quantity = quantityEventObject == null ? (Double?) null : quantityEventObject.FlValue;

                productAgendaItemValue = new ProductAgendaItemValue(
                    new ProductValue(
                        productCodeEventObject == null ? null : productCodeEventObject.TxValue, 
                        productBarcodeEventObject == null ? null : productBarcodeEventObject.TxValue,
                        (Double?)null,
                        quantity == Double.MinValue ? (Double?)null : quantity,
                        (Double?)null,
                        (Double?)null,
                        (Double?)null,
                        (Double?)null,
                        (Double?)null,
                        null,
                        productDescriptionEventObject == null ? (String)null : productDescriptionEventObject.TxValue,
                        (Double?)null,
                        (Double?)null,
                        (Double?)null,
                        (Double?)null,
                        (Double?)null));

                // The position and fixed flag come from the product code object when one exists,
                // otherwise from the barcode object.
                index = productCodeEventObject != null ? productCodeEventObject.PrIndex : productBarcodeEventObject.PrIndex;
                isFixedValue = productCodeEventObject != null ? productCodeEventObject.IsFixedValue : productBarcodeEventObject.IsFixedValue;
            }
            else
            {
                // Any other mode value ends here with a plain Exception.
                throw new Exception();
            }
             
            return new ProductAgendaItem(_VariableDescriber, index, isFixedValue, productAgendaItemValue);
        }

        public Task<IAgendaItem> CreateAsync(Int32 index)
        {
            // Creates an empty product item through ProductAgendaItem's three-argument
            // constructor, with the fixed-value flag set to false.
            return Task.FromResult<IAgendaItem>(new ProductAgendaItem(_VariableDescriber, index, false));
        }

		#endregion
	}
}
