/*
 * Builds serial number agenda items for one describer, which the constructor checks once for a
 * SerialNumber input holding Text. An item comes either from exactly one captured event object or
 * empty at an index the caller gives. The event object's own type codes are checked again before
 * its text, position and fixed flag are copied into the item. Both paths return an already
 * completed Task, so nothing runs asynchronously.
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
    internal class SerialNumberAgendaItemBuilder : ISerialNumberAgendaItemBuilder
    {
        #region Private Fields

        /// <summary>
        /// Checked once in the constructor, then handed to every item this builder creates, so all
        /// of them share the same describer instance.
        /// </summary>
        private readonly ISerialNumberVariableDescriber _VariableDescriber;
        
        #endregion

        #region Constructors

        public SerialNumberAgendaItemBuilder(ISerialNumberVariableDescriber variableDescriber)
        {
            // Null is checked first so the type checks below never dereference a null describer.
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();
            // A wrong input type or value type throws ArgumentException here, so the CreateAsync
            // methods can rely on the describer without checking it again.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.SerialNumber, "Wrong variable describer. Must be a 'SerialNumber' type.")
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
            // A null sequence fails inside Count() with the LINQ ArgumentNullException before this
            // check's own ArgumentException can be raised.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(eventObjects, "eventObjects")
                .Evaluate(eventObjects.Count() == 1);

            // First() cannot fail here because the count check above has already ensured there is
            // exactly one element.
            var eventObject = eventObjects.First();

            // The event object must itself be a serial text entry, not just the describer.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(eventObject, "eventObject")
                .Evaluate(eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.SerialNumber)
                .Evaluate(eventObject.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text);

            return Task.FromResult<IAgendaItem>(
                new SerialNumberAgendaItem(_VariableDescriber,
                    eventObject.PrIndex,
                    eventObject.IsFixedValue,
                    new SerialNumberAgendaItemValue(eventObject.TxValue)));
        }

        /// <summary>
        /// Builds an empty serial number item that is never fixed.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(Int32 index)
        {
            // No value object is passed, so the item's starting value is left to the
            // three-argument item constructor.
            return Task.FromResult<IAgendaItem>(new SerialNumberAgendaItem(_VariableDescriber, index, false));
        }

		#endregion
    }
}
