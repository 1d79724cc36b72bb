/*
 * Wraps a floating-point value holder as an agenda item for Text input. The describer must pair
 * the Text input type with the Float value type. The two-argument-shorter constructor creates a
 * new default value and routes through the full constructor's checks.
 */
using System;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class DoubleTextAgendaItem : AgendaItem, IDoubleTextAgendaItem
    {
        private readonly IDoubleTextAgendaItemValue _Value;

        public DoubleTextAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new DoubleTextAgendaItemValue()) { }

        /// <summary>
        /// The base constructor runs before this body, so the null and type checks here happen
        /// after the base has already received the describer.
        /// </summary>
        public DoubleTextAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IDoubleTextAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // Text input alone is not enough: the Integer and String text items also take Text
            // input, and the value type is what tells these three apart.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Float, "Wrong variable describer value. Must be a 'Float' type.");

            _Value = value;
        }

        public IDoubleTextAgendaItemValue Value => _Value;

        /// <summary>
        /// The value is cloned, while the describer reference is shared with the original.
        /// </summary>
        public override IAgendaItem Clone()
            => new DoubleTextAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IDoubleTextAgendaItemValue);
    }
}
