/*
 * Wraps a text value holder as an agenda item for Text input with the Text value type. Text input
 * is shared with the integer and float text items, so the value type decides which class a
 * describer fits. Both constructors reach the same checks.
 */
using System;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class StringTextAgendaItem : AgendaItem, IStringTextAgendaItem
    {
        private readonly IStringTextAgendaItemValue _Value;

        public StringTextAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new StringTextAgendaItemValue()) { }

        public StringTextAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IStringTextAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            // Checks the value for null before testing the describer.
            value.Requires(nameof(value)).IsNotNull();

            // A false check throws ArgumentException. For example, a Text describer with the
            // Number value type passes the first check and fails the second.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _Value = value;
        }

        public IStringTextAgendaItemValue Value => _Value;

        /// <summary>
        /// Copies only the value, through its own Clone. A result that does not implement
        /// IStringTextAgendaItemValue becomes null through the cast and is rejected.
        /// </summary>
        public override IAgendaItem Clone()
            => new StringTextAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IStringTextAgendaItemValue);
    }
}
