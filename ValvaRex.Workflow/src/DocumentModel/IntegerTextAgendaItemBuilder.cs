/*
 * Produces whole-number agenda items entered in a text field, for a describer with Text input and
 * Number value type. The constructor checks and keeps the describer. CreateAsync either makes an
 * empty, editable item at an index or rebuilds one from a single stored event whose codes match
 * the same types and whose NrValue becomes the value.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class IntegerTextAgendaItemBuilder : IIntegerTextAgendaItemBuilder
    {
        /// <summary>
        /// Every item created here shares this describer, which the constructor limits to Text
        /// input and Number value.
        /// </summary>
        private readonly IIntegerTextVariableDescriber _VariableDescriber;


        public IntegerTextAgendaItemBuilder(IIntegerTextVariableDescriber variableDescriber)
        {
            // A null describer fails here, so the property reads in the next check never see null.
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            // The first false check throws ArgumentException with its message, and the rest are
            // skipped.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Text, @"Wrong variable describer. Must be a 'Text' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Number, @"Wrong variable describer value. Must be a 'Number' type.");

            _VariableDescriber = variableDescriber;
        }


        public Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // Any count other than one throws ArgumentException, because one item maps to one
            // stored value.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(eventObjects, nameof(eventObjects))
                .Evaluate(eventObjects.Count() == 1);

            IEventObject eventObject = eventObjects.First();


            // The stored codes are converted with AsValvaRexValue and must match Text and Number.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(eventObject, nameof(eventObject))
                .Evaluate(eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Text)
                .Evaluate(eventObject.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Number);


            // NrValue is wrapped as it is, with no value treated as unset, so a stored 0 becomes a
            // value of 0. The event's index and fixed flag carry over.
            return Task.FromResult((IAgendaItem)new IntegerTextAgendaItem(_VariableDescriber, eventObject.PrIndex, eventObject.IsFixedValue, new IntegerTextAgendaItemValue(eventObject.NrValue)));
        }


        /// <summary>
        /// The field starts empty and not fixed.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            return Task.FromResult((IAgendaItem)new IntegerTextAgendaItem(_VariableDescriber, index, isFixedValue: false));
        }
    }
}
