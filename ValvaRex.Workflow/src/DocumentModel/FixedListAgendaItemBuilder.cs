/*
 * Produces choice agenda items shown as a drop-down list or radio buttons, with a text value. The
 * constructor accepts a describer of either input type with Text value and keeps it. CreateAsync
 * either gives an empty, editable item at an index or rebuilds one from a single stored event, and
 * it keeps that event's text as the chosen value without any lookup.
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
    internal class FixedListAgendaItemBuilder : IFixedListAgendaItemBuilder
    {
        /// <summary>
        /// Every item created here shares this describer, whose input type may be DropDownList or
        /// Radio.
        /// </summary>
        private readonly IFixedListVariableDescriber _VariableDescriber;


        public FixedListAgendaItemBuilder(IFixedListVariableDescriber variableDescriber)
        {
            // A null describer fails here, before its InputType and ValueType are read.
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            // Either of the two list input types passes. The message says 'List' for both, and a
            // failure throws ArgumentException.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.DropDownList || variableDescriber.InputType == ModelVariable.InputTypes.Radio, @"Wrong variable describer. Must be a 'List' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, @"Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
        }


        public Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // Exactly one event is required, and any other count throws ArgumentException.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(eventObjects, nameof(eventObjects))
                .Evaluate(eventObjects.Count() == 1);

            IEventObject eventObject = eventObjects.First();


            // The event passes whether its input code is DropDownList or Radio, even when that
            // differs from the describer's, as long as the value code is Text.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(eventObject, nameof(eventObject))
                .Evaluate(eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.DropDownList || eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Radio)
                .Evaluate(eventObject.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text);

            // TxValue is stored as is. Unlike ListAgendaItemBuilder, nothing is looked up, so an
            // unknown text still gives a value.
            IFixedListAgendaItemValue value = new FixedListAgendaItemValue(eventObject.TxValue);
            // The event's index and fixed flag are carried over into the rebuilt item.
            return Task.FromResult((IAgendaItem)new FixedListAgendaItem(_VariableDescriber, eventObject.PrIndex, eventObject.IsFixedValue, value));
        }


        /// <summary>
        /// The field starts empty and not fixed.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            return Task.FromResult((IAgendaItem)new FixedListAgendaItem(_VariableDescriber, index, isFixedValue: false));
        }
    }
}
