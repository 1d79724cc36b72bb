/*
 * Produces number agenda items entered in a text field, for a describer with Text input and Float
 * value type. The constructor checks and keeps the describer. CreateAsync either makes an empty,
 * editable item at an index or rebuilds one from a single stored event whose codes match the same
 * two types and whose FlValue becomes the item's value.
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
    internal class DoubleTextAgendaItemBuilder : IDoubleTextAgendaItemBuilder
    {
        /// <summary>
        /// Every item created here shares this describer, which the constructor limits to Text
        /// input and Float value.
        /// </summary>
        private readonly IDoubleTextVariableDescriber _VariableDescriber;


        public DoubleTextAgendaItemBuilder(IDoubleTextVariableDescriber variableDescriber)
        {
            // A null describer is rejected first, so the property reads in the next check never
            // see null.
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            // The first false check throws ArgumentException with its message, and the following
            // checks are not reached.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Text, @"Wrong variable describer. Must be a 'Text' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Float, @"Wrong variable describer value. Must be a 'Float' type.");


            _VariableDescriber = variableDescriber;
        }


        public Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // Any count other than one throws ArgumentException, because one item maps to one
            // stored value.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(eventObjects, nameof(eventObjects))
                .Evaluate(eventObjects.Count() == 1);

            IEventObject eventObject = eventObjects.First();


            // Both stored codes are converted with AsValvaRexValue and must match the types the
            // describer was checked for.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(eventObject, nameof(eventObject))
                .Evaluate(eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Text)
                .Evaluate(eventObject.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Float);


            // No value counts as unset here: FlValue is wrapped as it is, so a stored 0 becomes a
            // value of 0.
            return Task.FromResult((IAgendaItem)new DoubleTextAgendaItem(_VariableDescriber, eventObject.PrIndex, eventObject.IsFixedValue, new DoubleTextAgendaItemValue(eventObject.FlValue)));
        }


        /// <summary>
        /// The item has no value and is not fixed, so the field starts empty and editable.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            return Task.FromResult((IAgendaItem)new DoubleTextAgendaItem(_VariableDescriber, index, isFixedValue: false));
        }
    }
}
