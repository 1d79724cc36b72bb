/*
 * Produces GPS agenda items for a describer with GPS input and Text value type. The constructor
 * checks and keeps the describer. Both CreateAsync overloads end in an empty, editable item, and
 * the event overload only reads the index of its first event.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class GpsAgendaItemBuilder : IGpsAgendaItemBuilder
    {
        /// <summary>
        /// Every item created here shares this describer, checked for GPS input and Text value.
        /// </summary>
        private readonly IGpsVariableDescriber _VariableDescriber;


        public GpsAgendaItemBuilder(IGpsVariableDescriber variableDescriber)
        {
            // A null describer fails here, before its properties are read below.
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            // The first false check throws ArgumentException with its message.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.GPS, @"Wrong variable describer. Must be a 'GPS' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, @"Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
        }


        /// <summary>
        /// The item holds no position and is not fixed.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            return Task.FromResult((IAgendaItem)new GpsAgendaItem(_VariableDescriber, index, isFixedValue: false));
        }

        /// <summary>
        /// A position is taken on the device, not planned by the agenda, so the events only give the index of the empty field.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // A null or empty sequence fails here, but extra events are accepted. The event types
            // and stored value are not checked.
            Condition.Requires(eventObjects, nameof(eventObjects)).IsNotNull().IsNotEmpty();
            // Only the first event's PrIndex is used, and its IsFixedValue is not carried over, so
            // the item comes back editable.
            return CreateAsync(eventObjects.First().PrIndex);
        }
    }
}
