/*
 * Holds the value of one PDF preview field at a given index, bound to a variable descriptor that
 * must be a PdfPreview input with a Text value. Callers replace the value through SetValue,
 * which awaits the AsyncPropertyChanged handler only when the new value differs from the current
 * one. Clone copies the value but keeps the descriptor and index, and equality and hashing combine
 * all three.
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
    internal class PdfPreviewItem : IPdfPreviewItem
    {

		/// <summary>
		/// Backed by an explicit field. Assigning replaces any previous handler, and clones start
		/// without one.
		/// </summary>
		public AsyncPropertyChangedEventHandler AsyncPropertyChanged 
		{ 
			get => _AsyncPropertyChanged;
			set => _AsyncPropertyChanged = value;
		}

		public PdfPreviewItem(IVariableDescriber variableDescriber, int index)
		{
			
			Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();

			Condition.WithExceptionOnFailure<ArgumentException>()
				.Requires(variableDescriber, nameof(variableDescriber))
				.Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.PdfPreview, "Wrong variable describer. Must be a 'Pdf Preview' type.")
				.Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

			_VariableDescriber = variableDescriber;
			_Value = new PdfPreviewItemValue();
			_Index = index;
		}

		/// <summary>
		/// Runs the validating constructor first, which builds a default value. It then rejects a
		/// null value through the Conditions library and replaces the default with the supplied
		/// one.
		/// </summary>
		public PdfPreviewItem(IVariableDescriber variableDescriber, IPdfPreviewItemValue value, int index)  : this(variableDescriber, index)
		{
			Condition.Requires(value, nameof(value)).IsNotNull();
			
			_Value = value;
		}
		
		public int Index => _Index;

		public IPdfPreviewItemValue Value => _Value;
		
		public async Task SetValue(IPdfPreviewItemValue value)
		{	if(value == null)
			{
				throw new ArgumentNullException();
			}
			
			// An equal value leaves the field untouched and raises no notification. The field is
			// assigned before notifying so that handlers reading Value see the new value.
			if(!value.Equals(_Value))
			{ 
                _Value = value;
				await NotifyPropertyChanged(nameof(Value));


			}
		}


		public IVariableDescriber VariableDescriber => _VariableDescriber;

		private readonly int _Index;
		private IPdfPreviewItemValue _Value;
		private IVariableDescriber _VariableDescriber;

		private AsyncPropertyChangedEventHandler _AsyncPropertyChanged;

		private async Task NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
		{
			if (AsyncPropertyChanged != null)
				await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public IItem Clone()
		{
			var value = _Value.Clone() as IPdfPreviewItemValue;
			var constructor = new PdfPreviewItem(_VariableDescriber, value, _Index);

			return constructor;
		}
		public DataContainerVariable GetDataContainerVariable()
		{
			// Only the descriptor's name and its input and value types are exported; this item
			// adds no entries to Values.
			return new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());
		}
		
		public bool Equals(IPdfPreviewItem other)
		{
			if(other == null)
			{
				return false;
			}
			
			// Descriptors are compared by reference, because both operands are typed as the
			// interface.
			return _Value.Equals(other.Value) && _Index == other.Index && _VariableDescriber == other.VariableDescriber;
		}

		public override bool Equals(Object obj) => Equals(obj as IPdfPreviewItem);

		public override int GetHashCode() => ( ( (_Value.GetHashCode() * 644) ^ _Index) * 644 ^ _VariableDescriber.IdVariable.GetHashCode()) * 644 ^ _Value.GetHashCode();

		public static bool operator == (PdfPreviewItem a, IPdfPreviewItem b)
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

		public static bool operator != (PdfPreviewItem left, IPdfPreviewItem right) => !(left == right);
	}
}
