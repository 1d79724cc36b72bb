/*
 * Wraps a user list searcher value holder as an agenda item. The describer must have the
 * UserListSearcher input type and the Text value type. The shorter constructor creates a new
 * default value and hands it to the full constructor, where both the null check and the type
 * checks run.
 */
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class UserListSearcherAgendaItem : AgendaItem, IUserListSearcherAgendaItem
    {
        private readonly IUserListSearcherAgendaItemValue _Value;

        public UserListSearcherAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new UserListSearcherAgendaItemValue()) { }

        /// <summary>
        /// Called after the base constructor; it rejects a null value and then validates the
        /// describer before storing the value.
        /// </summary>
        public UserListSearcherAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IUserListSearcherAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // Either mismatch throws ArgumentException. For example, a DropDownList describer with
            // a Text value fails the first check.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.UserListSearcher, "Wrong variable describer. Must be a 'User list searcher' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _Value = value;
        }

        public IUserListSearcherAgendaItemValue Value => _Value;

        /// <summary>
        /// The clone shares the describer and reuses the index and fixed flag, and its value comes
        /// from the value's own Clone.
        /// </summary>
        public override IAgendaItem Clone()
            => new UserListSearcherAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IUserListSearcherAgendaItemValue);
    }
}
