/*
 * Wraps a whole-number value holder as an agenda item for Text input with the Number value type.
 * The same Text input type is also accepted by the float and string text items, so only the value
 * type here selects this class. Both constructors run the full constructor's checks.
 */
using System;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class IntegerTextAgendaItem : AgendaItem, IIntegerTextAgendaItem
    {
        private readonly IIntegerTextAgendaItemValue _Value;

        public IntegerTextAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new IntegerTextAgendaItemValue()) { }

        public IntegerTextAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IIntegerTextAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            // A null value is rejected before the describer is examined.
            value.Requires(nameof(value)).IsNotNull();

            // Fails with ArgumentException unless both conditions hold. For example, a Text
            // describer with the Float value type fails the second check.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Number, "Wrong variable describer value. Must be a 'Number' type.");

            _Value = value;
        }

        public IIntegerTextAgendaItemValue Value => _Value;

        /// <summary>
        /// If the value's Clone returns an object that does not implement
        /// IIntegerTextAgendaItemValue, the cast yields null and construction throws.
        /// </summary>
        public override IAgendaItem Clone()
            => new IntegerTextAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IIntegerTextAgendaItemValue);
    }
}
