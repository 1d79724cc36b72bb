/*
 * Holds the result of a repeated formula at one index, tied to a descriptor that must be a
 * RepeaterFormula input with a Float value. The starting value depends on the kind of descriptor:
 * one that also implements IRepeaterFormulaStepLinkedVariableDescriber starts from a value built
 * with 0, and any other starts from the parameterless value. SetValue swaps the value and awaits
 * the listener only on a change, and the export offers the number under the FloatValue key.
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
    internal class RepeaterFormulaItem : IRepeaterFormulaItem
    {
		private IRepeaterFormulaItemValue _Value;
		private readonly int _Index;
		/// <summary>
		/// Readonly here, unlike in the other items, so the descriptor cannot change after
		/// construction.
		/// </summary>
		private readonly IVariableDescriber _VariableDescriber;

		public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

		public IRepeaterFormulaItemValue Value => _Value;


		public async Task SetValue(IRepeaterFormulaItemValue value)
		{
			if (value == null)
			{
				throw new ArgumentNullException();
			}

			if (!value.Equals(_Value))
			{
				_Value = value;
				await NotifyPropertyChanged(nameof(Value));
			}
		}

		public IVariableDescriber VariableDescriber => _VariableDescriber;
		public int Index => _Index;

		public RepeaterFormulaItem(IVariableDescriber variableDescriber, int index)
        {
			Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();

			Condition.WithExceptionOnFailure<ArgumentException>()
				.Requires(variableDescriber, nameof(variableDescriber))
				.Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.RepeaterFormula, "Wrong variable describer. Must be a 'RepeaterFormula' type.")
				.Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Float, "Wrong variable describer value. Must be a 'Float' type.");

			_VariableDescriber = variableDescriber;

			// The type test runs on the descriptor instance, so descriptors with the same input
			// and value types can still produce either starting value.
			if (_VariableDescriber is IRepeaterFormulaStepLinkedVariableDescriber)
				_Value = new RepeaterFormulaItemValue(0);
			else
				_Value = new RepeaterFormulaItemValue();

			_Index = index;
		}

        /// <summary>
        /// The chained constructor validates the descriptor and picks a starting value. That value
        /// is replaced by the supplied one after its null check.
        /// </summary>
        public RepeaterFormulaItem(IVariableDescriber variableDescriber, IRepeaterFormulaItemValue repeaterFormulaItemValue, int index): this(variableDescriber, index)
        {
			Condition.Requires(repeaterFormulaItemValue, nameof(repeaterFormulaItemValue)).IsNotNull();

			_Value = repeaterFormulaItemValue;
        }


		private async Task NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
		{
			if (AsyncPropertyChanged != null)
				await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}


		/// <summary>
		/// Passes Index rather than the field, which holds the same number. The clone gets a copied
		/// value and no listener.
		/// </summary>
		public IItem Clone() => new RepeaterFormulaItem(_VariableDescriber, _Value.Clone() as IRepeaterFormulaItemValue, Index);
		

		public DataContainerVariable GetDataContainerVariable()
		{
			var container = new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());

			// Value.Value is exported under FloatValue exactly as read, with no conversion here.
			container.Values[ModelVariable.KeyTypes.Value] = Value.Value;

			return container;
		}


		public bool Equals(IRepeaterFormulaItem other)
		{
			if(other == null)
			{
				return false;
			}

			return _Value.Equals(other.Value) && _Index == other.Index && _VariableDescriber == other.VariableDescriber;
		}

		public override bool Equals(Object obj) => Equals(obj as IRepeaterFormulaItem);

		/// <summary>
		/// Uses the same scheme with the multiplier 3169, except that the last term hashes the
		/// inner Value.Value rather than the whole item value.
		/// </summary>
		public override int GetHashCode() => ( ( (_Value.GetHashCode() * 3169) ^ _Index) * 3169 ^ _VariableDescriber.IdVariable.GetHashCode()) * 3169 ^ _Value.Value.GetHashCode();

		public static bool operator == (RepeaterFormulaItem a, IRepeaterFormulaItem b)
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

		public static bool operator != (RepeaterFormulaItem left, IRepeaterFormulaItem right) => !(left == right);
	}
}
