/*
 * Builds check agenda items whose value is a single bit. The constructor accepts only a Check/Bit
 * describer, and the event overload checks the event's own codes the same way. Both overloads do
 * no I/O and return already completed tasks.
 */
using Conditions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds agenda items only for check variables stored as bits, empty or from the one recorded
    /// event.
    /// </summary>
    internal class CheckAgendaItemBuilder : ICheckAgendaItemBuilder
    {
        #region Fields
        private readonly ICheckVariableDescriber _VariableDescriber;
        #endregion

        public CheckAgendaItemBuilder(ICheckVariableDescriber variableDescriber)
        {
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();
            // Both checks throw ArgumentException with the given message, so a describer of
            // another input or value type is rejected at construction.
            Condition.WithExceptionOnFailure<System.ArgumentException>().Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Check,
                    "Wrong variable describer. Must be a 'Check' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Bit,
                    "Wrong variable describer value. Must be a 'Bit' type.");

            _VariableDescriber = variableDescriber;
        }

        #region ICheckAgendaItemBuilder Members
        /// <summary>
        /// Blank item at the given index, not marked fixed and built without a value.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            IAgendaItem item = new CheckAgendaItem(_VariableDescriber, index, false);
            return Task.FromResult(item);
        }

        /// <summary>
        /// Requires exactly one event, coded Check and Bit; its bit is the value.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // An empty sequence or one with two or more events fails here with ArgumentException.
            // The check runs before First() so that First() never meets an empty sequence.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(eventObjects, "eventObjects")
                .Evaluate(eventObjects.Count() == 1);

            var eventObject = eventObjects.First();
            // The event's input and value codes are converted to the model enums and must be Check
            // and Bit.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(eventObject, "eventObject")
                .Evaluate(eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Check)
                .Evaluate(eventObject.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Bit);

            // The event supplies the index, the fixed flag and the bit. Task.FromResult wraps the
            // item without any awaiting.
            return Task.FromResult<IAgendaItem>(new CheckAgendaItem(_VariableDescriber, eventObject.PrIndex, eventObject.IsFixedValue, new CheckAgendaItemValue(eventObject.BitValue)));
        }
        #endregion
    }
}
