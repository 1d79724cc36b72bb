/*
 * Produces label agenda items for a describer with Label input and Text value type. The
 * constructor checks and keeps the describer. CreateAsync either makes an empty item at an index
 * or rebuilds one from a single stored event, which must also carry the Value key code. The
 * event's text becomes the label value.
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
    internal class LabelAgendaItemBuilder : ILabelAgendaItemBuilder
    {
        /// <summary>
        /// Every item created here shares this describer, checked for Label input and Text value.
        /// </summary>
        private readonly ILabelVariableDescriber _VariableDescriber;


        public LabelAgendaItemBuilder(ILabelVariableDescriber variableDescriber)
        {
            // A null describer fails here, before its properties are read below.
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            // The first false check throws ArgumentException with its message.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Label, @"Wrong variable describer. Must be a 'Label' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, @"Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
        }


        /// <summary>
        /// The item has no text and is not fixed.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            return Task.FromResult((IAgendaItem)new LabelAgendaItem(_VariableDescriber, index, isFixedValue: false));
        }


        public Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // Null is rejected here first, so the Count call below never runs on null.
            Condition.Requires(eventObjects, nameof(eventObjects))
                .IsNotNull();
            // Each Evaluate argument is computed only after the previous check passed, so Single
            // is reached only when the count is one. Besides the two type codes, the key code must
            // be Value, and an event with any other key throws ArgumentException.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(eventObjects, nameof(eventObjects))
                .Evaluate(eventObjects.Count() == 1)
                .Evaluate(eventObjects.Single().CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Label)
                .Evaluate(eventObjects.Single().CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text)
                .Evaluate(eventObjects.Single().CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value);


            // The index, the fixed flag and TxValue all come from the single event. TxValue is
            // wrapped as it is.
            return Task.FromResult((IAgendaItem)new LabelAgendaItem(_VariableDescriber, eventObjects.Single().PrIndex, eventObjects.Single().IsFixedValue, new LabelAgendaItemValue(eventObjects.Single().TxValue)));
        }
    }
}
