/*
 * Produces date agenda items for one describer whose input type is DateTime and value type is
 * Date. The constructor checks the describer once and keeps it. Each CreateAsync overload then
 * builds either an empty, editable item at a given index or an item rebuilt from one stored event,
 * and that event's codes must match the same two types.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds date entry fields, empty or from the one recorded event.
    /// </summary>
    internal class DateTimeAgendaItemBuilder : IDateTimeAgendaItemBuilder
    {
        /// <summary>
        /// Every item this builder creates shares this describer; the constructor checks fix its
        /// input and value types.
        /// </summary>
        private readonly IDateTimeVariableDescriber _VariableDescriber;


        public DateTimeAgendaItemBuilder(IDateTimeVariableDescriber variableDescriber)
        {
            // A null describer fails here with a null-argument exception, before the checks below
            // read its properties.
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            // The checks run in order, and the first false one throws ArgumentException with its
            // message, so a describer wrong in both ways reports only the input type.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == Enums.Model.ModelVariable.InputTypes.DateTime, @"Wrong variable describer. Must be a 'DateTime' type.")
                .Evaluate(variableDescriber.ValueType == Enums.Model.ModelVariable.ValueTypes.Date, @"Wrong variable describer value. Must be a 'Date' type.");

            _VariableDescriber = variableDescriber;
        }


        /// <summary>
        /// Completes at once with an item that has no value and is not fixed, so the user can fill
        /// it in.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            return Task.FromResult((IAgendaItem)new DateTimeAgendaItem(_VariableDescriber, index, isFixedValue: false));
        }

        /// <summary>
        /// Requires exactly one event, coded DateTime and Date; DateTime.MinValue marks an unset date,
        /// as in the stored instance variables.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // Zero events or more than one throw ArgumentException, because one item holds exactly
            // one stored value.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(eventObjects, nameof(eventObjects))
                .Evaluate(eventObjects.Count() == 1);

            // The event stores its types as codes, which AsValvaRexValue converts before they are
            // compared with the enums.
            var eventObject = eventObjects.First();
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(eventObject, nameof(eventObject))
                .Evaluate(eventObject.CdInputType.AsValvaRexValue<Enums.Model.ModelVariable.InputTypes>() == Enums.Model.ModelVariable.InputTypes.DateTime)
                .Evaluate(eventObject.CdValueType.AsValvaRexValue<Enums.Model.ModelVariable.ValueTypes>() == Enums.Model.ModelVariable.ValueTypes.Date);

            // An event holding DateTime.MinValue gives a value built without a date, and any other
            // DtValue is passed through as it is.
            var value = eventObject.DtValue == DateTime.MinValue ? new DateTimeAgendaItemValue() : new DateTimeAgendaItemValue(eventObject.DtValue);
            // The index and the fixed flag come from the event, so a value stored as fixed is
            // rebuilt as fixed.
            return Task.FromResult((IAgendaItem)new DateTimeAgendaItem(_VariableDescriber, eventObject.PrIndex, eventObject.IsFixedValue, value));
        }
    }
}
