/*
 * Holds one product line of a form, tied to a descriptor that must be a Product input with a Guid
 * value. The value has two parts that are read here: RegistryProductValue holds the product's
 * code, barcode, price, discounts, quantity, unit and VAT, and ProductValue holds the calculated
 * totals and discounts. SetValue replaces the value and awaits the listener only on a change.
 * GetDataContainerVariable flattens both parts into keyed entries for formula evaluation.
 */
using Conditions;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using ValvaRex.Enums.Utils;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class ProductItem : IProductItem
    {

		/// <summary>
		/// This is a plain settable delegate rather than an event, so assigning replaces the
		/// current listener.
		/// </summary>
		public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

		public ProductItem(IVariableDescriber variableDescriber, int index)
		{
			
			Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();

			// The check above throws ArgumentNullException for a missing descriptor. These two
			// throw ArgumentException with the given message when the input type is not Product or
			// the value type is not Guid.
			Condition.WithExceptionOnFailure<ArgumentException>()
				.Requires(variableDescriber, nameof(variableDescriber))
				.Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Product, "Wrong variable describer. Must be a 'Product' type.")
				.Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Guid, "Wrong variable describer value. Must be a 'Guid' type.");

			_VariableDescriber = variableDescriber;
			_Value = new ProductItemValue();
			_Index = index;
		}

		public ProductItem(IVariableDescriber variableDescriber, IProductItemValue value, int index)  : this(variableDescriber, index)
		{
			Condition.Requires(value, nameof(value)).IsNotNull();
			
			_Value = value;
		}
		
		public int Index => _Index;

		public IProductItemValue Value => _Value;
		
		public async Task SetValue(IProductItemValue value)
		{	if(value == null)
			{
				throw new ArgumentNullException();
			}
			
			// The value type's Equals decides whether anything changed; if it reports equality,
			// listeners hear nothing.
			if(!value.Equals(_Value))
			{ 
                _Value = value;
				await NotifyPropertyChanged(nameof(Value));


			}
		}


		public IVariableDescriber VariableDescriber => _VariableDescriber;

		private readonly int _Index;
		private IProductItemValue _Value;
		private IVariableDescriber _VariableDescriber;

		private async Task NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
		{
			if (AsyncPropertyChanged != null)
				await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The value is copied through its own Clone while the descriptor reference and index are
		/// reused. A clone therefore compares equal to this item as long as the copied value equals
		/// the original.
		/// </summary>
		public IItem Clone()
		{
			var value = _Value.Clone() as IProductItemValue;
			var constructor = new ProductItem(_VariableDescriber, value, _Index);

			return constructor;
		}
		public DataContainerVariable GetDataContainerVariable()
		{
			var container = new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());

			// Every key is always set, even when RegistryProductValue is null. In that case the
			// null-conditional reads store null, so formulas see the key with no value rather than
			// a missing key. The keys are the PRODUCT set of ModelVariablesKeyTypes: the registry
			// part goes under the catalogue keys (UI_PRODUCT, PRODUCT_REVISION, CD_ERP_CODE,
			// CD_BARCODE, DS_DESCRIPTION, FL_*, TX_UM), the calculated part under the line keys
			// (BARCODE, DESCRIPTION, PRICE, DISCOUNT1-5, QTY, UM, VAT, ...), which the stored rows use.
			container.Values[ModelVariable.KeyTypes.UiProduct] = _Value.RegistryProductValue?.Product;
			// The registry's ProductRevision goes under the ProductRevision key.
			container.Values[ModelVariable.KeyTypes.ProductRevision] = _Value.RegistryProductValue?.ProductRevision;

			container.Values[ModelVariable.KeyTypes.CdErpCode] = _Value.RegistryProductValue?.Code;
			container.Values[ModelVariable.KeyTypes.CdBarcode] = _Value.RegistryProductValue?.Barcode;
			container.Values[ModelVariable.KeyTypes.DsDescription] = _Value.RegistryProductValue?.Description;
			container.Values[ModelVariable.KeyTypes.FlPrice] = _Value.RegistryProductValue?.Price;

			// The five registry discounts map one to one onto the FlDiscount1 to FlDiscount5 keys.
			container.Values[ModelVariable.KeyTypes.FlDiscount1] = _Value.RegistryProductValue?.Discount1;
			container.Values[ModelVariable.KeyTypes.FlDiscount2] = _Value.RegistryProductValue?.Discount2;
			container.Values[ModelVariable.KeyTypes.FlDiscount3] = _Value.RegistryProductValue?.Discount3;
			container.Values[ModelVariable.KeyTypes.FlDiscount4] = _Value.RegistryProductValue?.Discount4;
			container.Values[ModelVariable.KeyTypes.FlDiscount5] = _Value.RegistryProductValue?.Discount5;

			container.Values[ModelVariable.KeyTypes.FlQty] = _Value.RegistryProductValue?.Quantity;
			container.Values[ModelVariable.KeyTypes.TxUm] = _Value.RegistryProductValue?.UnitOfMeasure;
			container.Values[ModelVariable.KeyTypes.FlVat] = _Value.RegistryProductValue?.Vat;

			// From here on the entries come from ProductValue, the calculated part, and are
			// likewise null when ProductValue is null.
			container.Values[ModelVariable.KeyTypes.FullDiscount] = _Value.ProductValue?.FullDiscount;
			container.Values[ModelVariable.KeyTypes.Total] = _Value.ProductValue?.Total;
			container.Values[ModelVariable.KeyTypes.Subtotal] = _Value.ProductValue?.SubTotal;
			container.Values[ModelVariable.KeyTypes.Vat] = _Value.ProductValue?.Vat;
			container.Values[ModelVariable.KeyTypes.FinalDiscount] = _Value.ProductValue?.FinalDiscount;
			container.Values[ModelVariable.KeyTypes.PriceCalculated] = _Value.ProductValue?.PriceCalculated;
			container.Values[ModelVariable.KeyTypes.Um] = _Value.ProductValue?.UnitOfMeasure;
			container.Values[ModelVariable.KeyTypes.Qty] = _Value.ProductValue?.Quantity;

			// The calculated discounts have their own key group, separate from the registry
			// discounts above.
			container.Values[ModelVariable.KeyTypes.Discount1] = _Value.ProductValue?.Discount1;
			container.Values[ModelVariable.KeyTypes.Discount2] = _Value.ProductValue?.Discount2;
			container.Values[ModelVariable.KeyTypes.Discount3] = _Value.ProductValue?.Discount3;
			container.Values[ModelVariable.KeyTypes.Discount4] = _Value.ProductValue?.Discount4;
			container.Values[ModelVariable.KeyTypes.Discount5] = _Value.ProductValue?.Discount5;

			// This key is filled from the calculated Barcode.
			container.Values[ModelVariable.KeyTypes.Barcode] = _Value.ProductValue?.Barcode;
			container.Values[ModelVariable.KeyTypes.Description] = _Value.ProductValue?.Description;
			container.Values[ModelVariable.KeyTypes.Price] = _Value.ProductValue?.Price;

            // A new container is built on each call, so it reflects the value at the moment of the
            // call.
            return container;
		}
		
		public bool Equals(IProductItem other)
		{
			if(other == null)
			{
				return false;
			}
			
			return _Value.Equals(other.Value) && _Index == other.Index && _VariableDescriber == other.VariableDescriber;
		}

		public override bool Equals(Object obj) => Equals(obj as IProductItem);

		/// <summary>
		/// Uses the multiplier 953 in the same mixing scheme. Only the descriptor's IdVariable
		/// enters the hash while Equals compares the descriptor reference, so equal items share one
		/// descriptor and therefore one IdVariable.
		/// </summary>
		public override int GetHashCode() => (( (_Value.GetHashCode() * 953) ^ _Index) * 953 ^ _VariableDescriber.IdVariable.GetHashCode()) * 953 ^ _Value.GetHashCode();

		/// <summary>
		/// Null on the left equals only a null on the right. Otherwise the IProductItem Equals
		/// overload decides, and it returns false for a null right side.
		/// </summary>
		public static bool operator == (ProductItem a, IProductItem b)
		{
			if (System.Object.ReferenceEquals(a, null) && b == null)
			{
				return true;
			}
			
			if (System.Object.ReferenceEquals(a, null))
			{
				return false;
			}
			
			return a.Equals(b);
		}

		public static bool operator != (ProductItem left, IProductItem right) => !(left == right);
	}
}
