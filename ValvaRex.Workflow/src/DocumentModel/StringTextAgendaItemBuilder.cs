/*
 * Builds plain text agenda items for one describer, which the constructor checks once for a Text
 * input holding a Text value. An item is built either from a single captured event, after its own
 * input and value codes are also checked, or empty at an index the caller gives. The event's text,
 * position and fixed flag pass into the item unchanged. Every call returns a completed Task, with
 * no real asynchronous work.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

#endregion

namespace ValvaRex.Workflow.DocumentModel
{
    internal class StringTextAgendaItemBuilder : IStringTextAgendaItemBuilder
    {
        #region Private Fields

        /// <summary>
        /// The one describer shared by every item this builder creates.
        /// </summary>
        private readonly IStringTextVariableDescriber _VariableDescriber;
        
        #endregion

        #region Constructors

        public StringTextAgendaItemBuilder(IStringTextVariableDescriber variableDescriber)
        {
            // Null is checked first so the type checks below never dereference a null describer.
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();
            // Either mismatch throws ArgumentException here, so a builder that exists always holds
            // a Text/Text describer.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
        }

        #endregion

        #region IAgendaItemBuilder

        /// <summary>
        /// Requires exactly one event object; zero or several throw ArgumentException.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // With two events, say a duplicate capture, this throws rather than choosing one,
            // unlike the product builder's first-match rule.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(eventObjects, "eventObjects")
                .Evaluate(eventObjects.Count() == 1);

            var eventObject = eventObjects.First();

            // Checks that the event's own codes match Texto and Text before its text is used.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(eventObject, "eventObject")
                .Evaluate(eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Text)
                .Evaluate(eventObject.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text);

            // The event's TxValue is wrapped as is, with no trimming or null check, so an empty or
            // null text reaches the item unchanged.
            return Task.FromResult<IAgendaItem>(
                new StringTextAgendaItem(_VariableDescriber,
                    eventObject.PrIndex,
                    eventObject.IsFixedValue,
                    new StringTextAgendaItemValue(eventObject.TxValue)));
        }

        /// <summary>
        /// Builds an empty text item that is never fixed.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(Int32 index)
        {
            // Used when no captured event exists for this position; no value object is passed.
            return Task.FromResult<IAgendaItem>(new StringTextAgendaItem(_VariableDescriber, index, false));
        }

		#endregion

	}
}
