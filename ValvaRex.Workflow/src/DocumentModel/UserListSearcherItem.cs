/*
 * Holds one user-list search field of a document: a checked variable definition, a position index
 * and a composite value with list and item codes, three each of text, numeric, integer, date and
 * bit fields, and the available items. SetValue ignores equal values and otherwise stores the new
 * one before awaiting the AsyncPropertyChanged handler. Clone shares the definition but copies the
 * value, and GetDataContainerVariable spreads every part of the value over its own key so formulas
 * can read each field separately.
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
    internal class UserListSearcherItem : IUserListSearcherItem
    {
        #region Public Methods

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        /// <summary>
        /// Both Evaluate steps sit on one chain: the input type must be the user-list searcher and
        /// the value type Text, and the first failing check throws ArgumentException with its
        /// message. The index is stored unchecked and the value starts empty.
        /// </summary>
        public UserListSearcherItem(IVariableDescriber variableDescriber, int index)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == InputTypes.UserListSearcher, "Wrong variable describer. Must be a 'User list searcher' type.")
                .Evaluate(variableDescriber.ValueType == ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
            _Value = new UserListSearcherItemValue();
            _Index = index;

        }
        /// <summary>
        /// The chained constructor builds an empty value first; the given one replaces it only
        /// after passing its own null check.
        /// </summary>
        public UserListSearcherItem(IVariableDescriber variableDescriber, IUserListSearcherItemValue value, int index) :
            this(variableDescriber, index)
        {
            Condition.Requires(value, nameof(value)).IsNotNull();

            _Value = value;
        }

        #endregion Public Methods

        #region Public Properties

        public int Index { get { return _Index; } }
        public IUserListSearcherItemValue Value { get { return _Value; } }

        /// <summary>
        /// A null value throws ArgumentNullException with no parameter name. An equal value leaves
        /// state untouched and raises nothing; otherwise handlers see the new value because the
        /// field is set first.
        /// </summary>
        public async Task SetValue(IUserListSearcherItemValue value)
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
        /// Awaits the handler if one is set; otherwise the task completes at once.
        /// </summary>
        private async Task NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (this.AsyncPropertyChanged != null)
                await this.AsyncPropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Private Methods
        #region Fields

        private const int HashingBaseMultiplier = 947;

        private IUserListSearcherItemValue _Value;

        private readonly int _Index;

        private IVariableDescriber _VariableDescriber;

        #endregion

        public IItem Clone()
        {
            // The definition object is shared between original and clone; a clone of the wrong
            // type turns into null through the cast and is rejected by the constructor.
            return new UserListSearcherItem(_VariableDescriber, _Value.Clone() as IUserListSearcherItemValue, _Index);
        }

        public DataContainerVariable GetDataContainerVariable()
        {
            // The object initializer writes through the indexer of the Values object the
            // constructor created instead of replacing it, so Values must exist after
            // construction. Eighteen keys are filled, one per part of the value, including
            // AvailableItems.
            return new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue())
            {
                Values =
                {
                    [KeyTypes.UserListCode] = this.Value.UserListCode,
                    [KeyTypes.UserListItemCode] = this.Value.UserListItemCode,
                    [KeyTypes.Text1] = this.Value.Text1,
                    [KeyTypes.Text2] = this.Value.Text2,
                    [KeyTypes.Text3] = this.Value.Text3,
                    [KeyTypes.Numeric1] = this.Value.Numeric1,
                    [KeyTypes.Numeric2] = this.Value.Numeric2,
                    [KeyTypes.Numeric3] = this.Value.Numeric3,
                    [KeyTypes.Integer1] = this.Value.Integer1,
                    [KeyTypes.Integer2] = this.Value.Integer2,
                    [KeyTypes.Integer3] = this.Value.Integer3,
                    [KeyTypes.Date1] = this.Value.Date1,
                    [KeyTypes.Date2] = this.Value.Date2,
                    [KeyTypes.Date3] = this.Value.Date3,
                    [KeyTypes.Bit1] = this.Value.Bit1,
                    [KeyTypes.Bit2] = this.Value.Bit2,
                    [KeyTypes.Bit3] = this.Value.Bit3,
                    [KeyTypes.AvailableItems] = this.Value.AvailableItems,
                }
            };
        }

        public bool Equals(IUserListSearcherItem other)
        {
            if (other == null)
            {
                return false;
            }

            // The definition is compared by reference while the hash uses its IdVariable, so equal
            // items always hash alike.
            return this._Value.Equals(other.Value)
                && this._Index == other.Index
                && this._VariableDescriber == other.VariableDescriber; //Si dovrebbe fare un .Equals ma per ogni classe deve fare l'override di GetHashCode e Equal
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IUserListSearcherItem);
        }

        public override int GetHashCode()
        {
            // Same shape as the text item with multiplier 947: ((v*947 ^ i)*947 ^ d)*947 ^ v for
            // value hash v, index i and identifier hash d.
            return (((this._Value.GetHashCode() * UserListSearcherItem.HashingBaseMultiplier
                ^ this._Index) * UserListSearcherItem.HashingBaseMultiplier
                ^ this._VariableDescriber.IdVariable.GetHashCode()) * UserListSearcherItem.HashingBaseMultiplier
                ^ this._Value.GetHashCode());
        }

        /// <summary>
        /// Applies only when the left operand is statically UserListSearcherItem; interface-typed
        /// comparisons fall back to reference equality.
        /// </summary>
        public static bool operator ==(UserListSearcherItem a, IUserListSearcherItem b)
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

        public static bool operator !=(UserListSearcherItem left, IUserListSearcherItem right)
        {
            return !(left == right);
        }

    }
}
