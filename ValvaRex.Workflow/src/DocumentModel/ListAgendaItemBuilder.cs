/*
 * Produces list agenda items whose chosen entry is resolved through a list repository. The
 * constructor checks the describer for DropDownList or Radio input with Text value, and keeps it
 * together with the repository and a center id. The event overload validates a single stored
 * event, looks up that event's text under the describer's list code and the center id, and builds
 * the value from the found entry. The index overload gives an empty, editable item without any
 * lookup.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class ListAgendaItemBuilder : IListAgendaItemBuilder
    {
        /// <summary>
        /// Every item created here shares this describer. Its ListCode selects the list for each
        /// lookup.
        /// </summary>
        private readonly IListVariableDescriber _VariableDescriber;
        /// <summary>
        /// Used only by the event overload, to turn stored text into a list entry.
        /// </summary>
        private readonly IListRepository _ListRepository;
        /// <summary>
        /// Passed unchanged to every lookup. No range is checked for it.
        /// </summary>
        private readonly long _IdCenter;


        public ListAgendaItemBuilder(IListVariableDescriber variableDescriber, IListRepository listRepository, long idCenter)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();


            // A null repository fails here, at construction rather than at the first lookup.
            Condition.Requires(listRepository, nameof(listRepository))
                .IsNotNull();


            // Either list input type passes with Text value. A false check throws
            // ArgumentException with its message.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.DropDownList || variableDescriber.InputType == ModelVariable.InputTypes.Radio, @"Wrong variable describer. Must be a 'List' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, @"Wrong variable describer value. Must be a 'Text' type.");


            _VariableDescriber = variableDescriber;
            _ListRepository = listRepository;
            _IdCenter = idCenter;
        }


        /// <summary>
        /// This overload is the only awaited one here, because the repository call is synchronous
        /// and is moved off the caller with Task.Run.
        /// </summary>
        public async Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // Any count other than one throws ArgumentException, before any lookup is made.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(eventObjects, nameof(eventObjects))
                .Evaluate(eventObjects.Count() == 1);

            IEventObject eventObject = eventObjects.First();


            // The event may be DropDownList or Radio, independent of the describer's input type,
            // but its value code must be Text.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(eventObject, nameof(eventObject))
                .Evaluate(eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.DropDownList || eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Radio)
                .Evaluate(eventObject.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text);


            // The lookup key is the describer's list code, the stored text and the center id.
            var listItem = await Task.Run(() => _ListRepository.GetItemList(_VariableDescriber.ListCode, eventObject.TxValue, _IdCenter));
            // When no entry is found, this throws a null-argument exception instead of building an
            // empty item.
            Condition.Requires(listItem, nameof(listItem)).IsNotNull();


            // The value takes the entry's UiListItem, CdCode and DsDescription rather than the raw
            // stored text.
            IListAgendaItemValue value = new ListAgendaItemValue(listItem.UiListItem, listItem.CdCode, listItem.DsDescription);
            return new ListAgendaItem(_VariableDescriber, eventObject.PrIndex, eventObject.IsFixedValue, value);
        }


        /// <summary>
        /// No repository call is made, and the item starts empty and not fixed.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            return Task.FromResult((IAgendaItem)new ListAgendaItem(_VariableDescriber, index, isFixedValue: false));
        }
    }
}
