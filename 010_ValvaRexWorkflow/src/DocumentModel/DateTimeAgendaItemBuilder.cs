using Conditions;
using System;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds date entry fields. Only empty fields can be made, since no overload takes recorded
    /// event values.
    /// </summary>
    internal class DateTimeAgendaItemBuilder : IDateTimeAgendaItemBuilder
    {
        private readonly IDateTimeVariableDescriber _VariableDescriber;


        public DateTimeAgendaItemBuilder(IDateTimeVariableDescriber variableDescriber)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            // Both the input type and the value type must match, so a DateTime input holding
            // anything but a Date value is refused with an ArgumentException.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == Enums.Model.ModelVariable.InputTypes.DateTime, @"Wrong variable describer. Must be a 'DateTime' type.")
                .Evaluate(variableDescriber.ValueType == Enums.Model.ModelVariable.ValueTypes.Date, @"Wrong variable describer value. Must be a 'Date' type.");

            _VariableDescriber = variableDescriber;
        }


        public Task<IAgendaItem> CreateAsync(int index)
        {
            return Task.FromResult((IAgendaItem)new DateTimeAgendaItem(_VariableDescriber, index, isFixedValue: false));
        }
    }
}
