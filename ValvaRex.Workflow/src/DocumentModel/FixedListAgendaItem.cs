/*
 * Wraps a list value holder as an agenda item for describers with DropDownList or Radio input and
 * Text values. The full constructor checks the value for null and then tests the describer, and
 * the shorter one supplies a new default value before delegating to it.
 */
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// List entry that accepts either DropDownList or Radio input, always with Text values. These
    /// are the same rules that ListAgendaItem uses.
    /// </summary>
    internal class FixedListAgendaItem : AgendaItem, IFixedListAgendaItem
    {
        /// <summary>
        /// Set once in the constructor and exposed read-only through Value.
        /// </summary>
        private readonly IFixedListAgendaItemValue _Value;

        public FixedListAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new FixedListAgendaItemValue()) { }

        public FixedListAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IFixedListAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // The first check passes for either of two input types. A Radio describer holding Text
            // passes both checks, while a DropDownList describer holding Guid fails the second.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(((variableDescriber.InputType == ModelVariable.InputTypes.DropDownList) || (variableDescriber.InputType == ModelVariable.InputTypes.Radio)), "Wrong variable describer. Must be a 'List' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _Value = value;
        }

        public IFixedListAgendaItemValue Value => _Value;

        /// <summary>
        /// Gives a new item with a cloned value and the same describer, index and fixed flag. A
        /// Clone result that is not an IFixedListAgendaItemValue becomes null through the as cast
        /// and is rejected.
        /// </summary>
        public override IAgendaItem Clone()
            => new FixedListAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IFixedListAgendaItemValue);
    }
}
