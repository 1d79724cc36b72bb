/*
 * Holds a photo field's image value at a fixed index, tied to a descriptor that must be a Photo
 * input with an Image value. The constructor throws ArgumentNullException for a null descriptor
 * and ArgumentException for a mismatched one. SetValue swaps in a different value and then awaits
 * the AsyncPropertyChanged handler, so the returned task finishes only after the listener does.
 * For formula evaluation the item exports only the image's Hash.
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
    internal class PhotoItem : IPhotoItem
    {

		public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

		public PhotoItem(IVariableDescriber variableDescriber, int index)
		{
			
			Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();

			Condition.WithExceptionOnFailure<ArgumentException>()
				.Requires(variableDescriber, nameof(variableDescriber))
				.Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Photo, "Wrong variable describer. Must be a 'Photo' type.")
				.Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Image, "Wrong variable describer value. Must be a 'Image' type.");

			_VariableDescriber = variableDescriber;
			_Value = new PhotoItemValue();
			_Index = index;
		}

		/// <summary>
		/// Validation and the index come from the chained constructor; the default PhotoItemValue
		/// it creates is discarded here.
		/// </summary>
		public PhotoItem(IVariableDescriber variableDescriber, IPhotoItemValue value, int index)  : this(variableDescriber, index)
		{
			Condition.Requires(value, nameof(value)).IsNotNull();
			
			_Value = value;
		}
		
		public int Index => _Index;

		public IPhotoItemValue Value => _Value;
		
		/// <summary>
		/// A null value throws before any comparison is made. An equal value is a no-op, so setting
		/// the same image twice notifies only once.
		/// </summary>
		public async Task SetValue(IPhotoItemValue value)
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
		private IPhotoItemValue _Value;
		private IVariableDescriber _VariableDescriber;

		private async Task NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
		{
			if (AsyncPropertyChanged != null)
				await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The clone shares the descriptor and index, gets its own copy of the value and carries no
		/// AsyncPropertyChanged handler. If the copy is not an IPhotoItemValue, the as cast yields
		/// null and the constructor rejects it.
		/// </summary>
		public IItem Clone()
		{
			var value = _Value.Clone() as IPhotoItemValue;
			var constructor = new PhotoItem(_VariableDescriber, value, _Index);

			return constructor;
		}
		public DataContainerVariable GetDataContainerVariable()
		{
			var container = new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());

			container.Values[ModelVariable.KeyTypes.Hash] = Value.Hash;

			return container;
		}
		
		public bool Equals(IPhotoItem other)
		{
			if(other == null)
			{
				return false;
			}
			
			return _Value.Equals(other.Value) && _Index == other.Index && _VariableDescriber == other.VariableDescriber;
		}

		public override bool Equals(Object obj) => Equals(obj as IPhotoItem);

		/// <summary>
		/// Mixes the value hash, index and descriptor id with the multiplier 947, and the value
		/// hash enters twice. Worked example with value hash 1, index 2 and id hash 3: 947 ^ 2 =
		/// 945; 945 * 947 = 894915; ^ 3 gives 894912; * 947 = 847481664; ^ 1 gives 847481665.
		/// </summary>
		public override int GetHashCode() => (( (_Value.GetHashCode() * 947) ^ _Index) * 947 ^ _VariableDescriber.IdVariable.GetHashCode()) * 947 ^ _Value.GetHashCode();

		public static bool operator == (PhotoItem a, IPhotoItem b)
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

		public static bool operator != (PhotoItem left, IPhotoItem right) => !(left == right);
	}
}
