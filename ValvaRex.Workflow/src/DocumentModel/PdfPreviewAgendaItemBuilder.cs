/*
 * Produces PDF preview agenda items for a describer with PdfPreview input and Text value type. The
 * constructor checks and keeps the describer. Both CreateAsync overloads return an empty, editable
 * item, and the event overload reads only the index of its first event.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class PdfPreviewAgendaItemBuilder : IPdfPreviewAgendaItemBuilder
    {
        /// <summary>
        /// Every item created here shares this describer, checked for PdfPreview input and Text
        /// value.
        /// </summary>
        private readonly IPdfPreviewVariableDescriber _VariableDescriber;


        public PdfPreviewAgendaItemBuilder(IPdfPreviewVariableDescriber variableDescriber)
        {
            // A null describer fails here, before its properties are read below.
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            // The first false check throws ArgumentException with its message.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.PdfPreview, @"Wrong variable describer. Must be a 'Pdf Preview' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, @"Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
        }


        /// <summary>
        /// The item holds no preview content and is not fixed.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            return Task.FromResult((IAgendaItem)new PdfPreviewAgendaItem(_VariableDescriber, index, isFixedValue: false));
        }

        /// <summary>
        /// A preview is rebuilt from the current data, not planned by the agenda, so the events only give the index of the empty field.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // A null or empty sequence fails here, while extra events and their type codes go
            // unchecked.
            Condition.Requires(eventObjects, nameof(eventObjects)).IsNotNull().IsNotEmpty();
            // Only the first event's PrIndex is used, and its fixed flag and value are ignored, so
            // the item comes back editable.
            return CreateAsync(eventObjects.First().PrIndex);
        }
    }
}
