/*
 * Wraps a list value holder as an agenda item for describers with DropDownList or Radio input and
 * Text values. The checks live in the full constructor, and the shorter constructor reaches them
 * by supplying a new default value.
 */
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class ListAgendaItem : AgendaItem, IListAgendaItem
    {
        private readonly IListAgendaItemValue _Value;

        public ListAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new ListAgendaItemValue()) { }

        public ListAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IListAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // The input-type check accepts either list style. For example, a DropDownList
            // describer holding Text passes, while a Text-input describer fails with
            // ArgumentException.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate((variableDescriber.InputType == ModelVariable.InputTypes.DropDownList) || (variableDescriber.InputType == ModelVariable.InputTypes.Radio), "Wrong variable describer. Must be a 'List' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _Value = value;
        }

        public IListAgendaItemValue Value => _Value;

        /// <summary>
        /// Returns an independent item whose value comes from the value's own Clone; the describer
        /// reference is shared with this item.
        /// </summary>
        public override IAgendaItem Clone()
            => new ListAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IListAgendaItemValue);
    }
}
