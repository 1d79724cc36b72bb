/*
 * Holds a serial number string at one index, bound to a descriptor that must be a SerialNumber
 * input with a Text value. Changes go through SetValue, which ignores equal values and otherwise
 * stores the new one before awaiting the AsyncPropertyChanged handler. The item exports the string
 * under the Value key. Its clone, equality and hash all build on the value, the index and
 * the descriptor.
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
    internal class SerialNumberItem : ISerialNumberItem
    {

		public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

		public SerialNumberItem(IVariableDescriber variableDescriber, int index)
		{
			
			Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();

			// WithExceptionOnFailure makes a failing evaluation throw ArgumentException carrying
			// the given message.
			Condition.WithExceptionOnFailure<ArgumentException>()
				.Requires(variableDescriber, nameof(variableDescriber))
				.Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.SerialNumber, "Wrong variable describer. Must be a 'SerialNumber' type.")
				.Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

			_VariableDescriber = variableDescriber;
			_Value = new SerialNumberItemValue();
			_Index = index;
		}

		public SerialNumberItem(IVariableDescriber variableDescriber, ISerialNumberItemValue value, int index)  : this(variableDescriber, index)
		{
			Condition.Requires(value, nameof(value)).IsNotNull();
			
			_Value = value;
		}
		
		public int Index => _Index;

		public ISerialNumberItemValue Value => _Value;
		
		/// <summary>
		/// The returned task completes only after the listener's task does, so a caller that awaits
		/// it sees the handler finished.
		/// </summary>
		public async Task SetValue(ISerialNumberItemValue value)
		{	if(value == null)
			{
				throw new ArgumentNullException();
			}
			
			if(!value.Equals(_Value))
			{ 
                _Value = value;
				await NotifyPropertyChanged(nameof(Value));


			}
		}


		public IVariableDescriber VariableDescriber => _VariableDescriber;

		private readonly int _Index;
		private ISerialNumberItemValue _Value;
		private IVariableDescriber _VariableDescriber;

		private async Task NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
		{
			// When no handler is set, the task completes at once and the change goes unreported.
			if (AsyncPropertyChanged != null)
				await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public IItem Clone()
		{
			var value = _Value.Clone() as ISerialNumberItemValue;
			var constructor = new SerialNumberItem(_VariableDescriber, value, _Index);

			return constructor;
		}
		public DataContainerVariable GetDataContainerVariable()
		{
			// The serial string is added under StringValue exactly as read, including a null or
			// empty value.
			var container = new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());

			container.Values[ModelVariable.KeyTypes.Value] = Value.Value;

			return container;
		}
		
		public bool Equals(ISerialNumberItem other)
		{
			if(other == null)
			{
				return false;
			}
			
			return _Value.Equals(other.Value) && _Index == other.Index && _VariableDescriber == other.VariableDescriber;
		}

		public override bool Equals(Object obj) => Equals(obj as ISerialNumberItem);

		/// <summary>
		/// Uses the multiplier 449. Equal items give equal hashes as long as the value hashes
		/// consistently with its Equals, because they share the value, the index and the descriptor
		/// id.
		/// </summary>
		public override int GetHashCode() => (( (_Value.GetHashCode() * 449) ^ _Index) * 449 ^ _VariableDescriber.IdVariable.GetHashCode()) * 449 ^ _Value.GetHashCode();

		/// <summary>
		/// Returns true when both sides are null and false when only the left is null. A non-null
		/// left delegates to Equals, which handles a null right side.
		/// </summary>
		public static bool operator == (SerialNumberItem a, ISerialNumberItem b)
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

		public static bool operator != (SerialNumberItem left, ISerialNumberItem right) => !(left == right);
	}
}
