/*
 * Wraps a date value holder as an agenda item that requires a DateTime input type holding Date
 * values. Both constructors end in the full one, which checks the value and then the describer
 * before storing the value.
 */
using System;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class DateTimeAgendaItem : AgendaItem, IDateTimeAgendaItem
    {
        private readonly IDateTimeAgendaItemValue _Value;

        public DateTimeAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new DateTimeAgendaItemValue()) { }

        public DateTimeAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IDateTimeAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // A false check throws ArgumentException. For example, a DateTime describer whose
            // value type is Text passes the first check and fails the second.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.DateTime, "Wrong variable describer. Must be a 'DateTime' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Date, "Wrong variable describer value. Must be a 'Date' type.");

            _Value = value;
        }

        public IDateTimeAgendaItemValue Value => _Value;

        /// <summary>
        /// If the value's Clone returns something that is not an IDateTimeAgendaItemValue, the as
        /// cast gives null and the constructor's null check throws.
        /// </summary>
        public override IAgendaItem Clone()
            => new DateTimeAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IDateTimeAgendaItemValue);
    }
}
