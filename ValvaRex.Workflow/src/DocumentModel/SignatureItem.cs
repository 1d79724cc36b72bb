/*
 * Holds a captured signature image at one index, tied to a descriptor that must be a Sign
 * input with an Image value. It keeps the same contract as the photo item: validated construction,
 * a SetValue that notifies only on a real change, cloning with a copied value, and equality over
 * value, index and descriptor. Formula evaluation sees only the image's Hash.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using ValvaRex.Enums.Utils;
using Conditions;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.Describers;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class SignatureItem : ISignatureItem
    {

		public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

		public SignatureItem(IVariableDescriber variableDescriber, int index)
		{
			
			Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();

			Condition.WithExceptionOnFailure<ArgumentException>()
				.Requires(variableDescriber, nameof(variableDescriber))
				.Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Sign, "Wrong variable describer. Must be a 'Sign' type.")
				.Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Image, "Wrong variable describer value. Must be a 'Image' type.");

			_VariableDescriber = variableDescriber;
			_Value = new SignatureItemValue();
			_Index = index;
		}

		/// <summary>
		/// The value is checked after the descriptor, so a bad descriptor is reported first even
		/// when the value is also null.
		/// </summary>
		public SignatureItem(IVariableDescriber variableDescriber, ISignatureItemValue value, int index)  : this(variableDescriber, index)
		{
			Condition.Requires(value, nameof(value)).IsNotNull();
			
			_Value = value;
		}
		
		public int Index => _Index;

		public ISignatureItemValue Value => _Value;
		
		/// <summary>
		/// Throws ArgumentNullException without a parameter name for null. Otherwise it compares
		/// the new value with the current one before storing it.
		/// </summary>
		public async Task SetValue(ISignatureItemValue value)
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
		private ISignatureItemValue _Value;
		private IVariableDescriber _VariableDescriber;

		/// <summary>
		/// CallerMemberName would fill in the calling member's name, but the only caller passes
		/// nameof(Value) explicitly.
		/// </summary>
		private async Task NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
		{
			if (AsyncPropertyChanged != null)
				await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public IItem Clone()
		{
			var value = _Value.Clone() as ISignatureItemValue;
			var constructor = new SignatureItem(_VariableDescriber, value, _Index);

			return constructor;
		}
		public DataContainerVariable GetDataContainerVariable()
		{
			var container = new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());

			// Only the Hash of the signature is exported, not the image itself.
			container.Values[ModelVariable.KeyTypes.Hash] = Value.Hash;

			return container;
		}
		
		public bool Equals(ISignatureItem other)
		{
			if(other == null)
			{
				return false;
			}
			
			// Descriptors must be the same instance; two descriptors with identical content still
			// make the items unequal.
			return _Value.Equals(other.Value) && _Index == other.Index && _VariableDescriber == other.VariableDescriber;
		}

		public override bool Equals(Object obj) => Equals(obj as ISignatureItem);

		public override int GetHashCode() => (( (_Value.GetHashCode() * 1009) ^ _Index) * 1009 ^ _VariableDescriber.IdVariable.GetHashCode()) * 1009 ^ _Value.GetHashCode();

		/// <summary>
		/// Here b == null compares the interface reference and does not call this operator again.
		/// </summary>
		public static bool operator == (SignatureItem a, ISignatureItem b)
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

		public static bool operator != (SignatureItem left, ISignatureItem right) => !(left == right);
	}
}
