/*
 * Holds one text field of a document: a checked variable definition, a position index and a
 * replaceable text value. SetValue is the only way to change the value; it ignores equal values
 * and otherwise stores the new one before awaiting the AsyncPropertyChanged handler. Clone shares
 * the definition but copies the value, and GetDataContainerVariable exports the text under a
 * single Value key.
 */
using Conditions;
using System;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.BaseModel;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.Describers;
using System.Threading.Tasks;
using System.ComponentModel;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class StringTextItem : IStringTextItem
    {
        #region Public Methods

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        /// <summary>
        /// A null definition fails first; a definition whose input or value type is not Text throws
        /// ArgumentException. The index is stored unchecked and the value starts empty.
        /// </summary>
        public StringTextItem(IVariableDescriber variableDescriber, int index)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber)).Evaluate(variableDescriber.InputType == InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.");
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber)).Evaluate(variableDescriber.ValueType == ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
            _Value = new StringTextItemValue();
            _Index = index;

        }
        /// <summary>
        /// The chained constructor runs first and builds an empty value, which is then replaced; a
        /// null value fails only after the definition checks pass.
        /// </summary>
        public StringTextItem(IVariableDescriber variableDescriber, IStringTextItemValue value, int index) : 
            this(variableDescriber, index)
        {
            Condition.Requires(value, nameof(value)).IsNotNull();

            _Value = value;
        }

        #endregion Public Methods

        #region Public Properties

        public int Index { get { return _Index; } }
        public IStringTextItemValue Value { get { return _Value; } }
      
        /// <summary>
        /// Equal values raise no notification; the field is set before the handler is awaited, so
        /// handlers read the new value.
        /// </summary>
        public async Task SetValue(IStringTextItemValue value)
        {
            if (value == null)
                throw new ArgumentNullException();

            if (!value.Equals(_Value))
            {
                this._Value = value;
                await NotifyPropertyChanged(nameof(Value));
            }
        }

        public IVariableDescriber VariableDescriber { get { return _VariableDescriber; } }

        #endregion Public Properties
        #region Private Methods

        /// <summary>
        /// With no handler attached the returned task completes at once.
        /// </summary>
        private async Task NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (this.AsyncPropertyChanged != null)
                await this.AsyncPropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Private Methods
        #region Fields

        private const int HashingBaseMultiplier = 683;
      
        private IStringTextItemValue _Value;

        private readonly int _Index;

        private IVariableDescriber _VariableDescriber;

        #endregion

        /// <summary>
        /// If the cloned value is not an IStringTextItemValue the cast yields null and the
        /// constructor throws.
        /// </summary>
        public IItem Clone()
        {
            return new StringTextItem(_VariableDescriber, _Value.Clone() as IStringTextItemValue, _Index);
        }

        public DataContainerVariable GetDataContainerVariable()
        {
            return new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue())
            {
                Values =
                {
                    [KeyTypes.Value] = this.Value.Value,
                }
            };
        }

        public bool Equals(IStringTextItem other)
        {
            if (other == null)
            {
                return false;
            }

            // The definition is compared by reference, so separate but identical definition
            // objects make items unequal.
            return this._Value.Equals(other.Value)
                && this._Index == other.Index
                && this._VariableDescriber == other.VariableDescriber; //Si dovrebbe fare un .Equals ma per ogni classe deve fare l'override di GetHashCode e Equal
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IStringTextItem);
        }

        public override int GetHashCode()
        {
            // With value hash v, index i and identifier hash d this is ((v*683 ^ i)*683 ^ d)*683 ^
            // v, wrapping on overflow in the default unchecked context.
            return (((this._Value.GetHashCode() * StringTextItem.HashingBaseMultiplier
                ^ this._Index) * StringTextItem.HashingBaseMultiplier
                ^ this._VariableDescriber.IdVariable.GetHashCode()) * StringTextItem.HashingBaseMultiplier
                ^ this._Value.GetHashCode());
        }

        /// <summary>
        /// Chosen only when the left operand is typed StringTextItem; comparing two interface-typed
        /// variables with == tests references.
        /// </summary>
        public static bool operator ==(StringTextItem a, IStringTextItem b)
        {
            //If both are null, return true.
            if (System.Object.ReferenceEquals(a, null) && b == null)
            {
                return true;
            }

            //If only one of them is null, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            //Otherwise, we make the comparison.
            return a.Equals(b);

        }

        public static bool operator !=(StringTextItem left, IStringTextItem right)
        {
            return !(left == right);
        }
    }
}
