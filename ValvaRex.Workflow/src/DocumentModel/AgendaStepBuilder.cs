using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds one agenda row of a repeater, from agenda items or from the events of one row.
    /// </summary>
    internal class AgendaStepBuilder : IAgendaStepBuilder
    {
        private readonly IRepeaterStepDescriber _StepDescriber;
        private readonly List<IVariableDescriber> _VariableDescribers;

        public AgendaStepBuilder(IRepeaterStepDescriber stepDescriber, IEnumerable<IVariableDescriber> variableDescribers)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            _StepDescriber = stepDescriber;
            _VariableDescribers = variableDescribers.ToList();
        }

        /// <summary>
        /// The events must share one row index; they are grouped by variable name, and a group whose
        /// name matches no describer is dropped.
        /// </summary>
        public async Task<IAgendaStep> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            Condition.Requires(eventObjects, nameof(eventObjects)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(eventObjects, nameof(eventObjects))
                .Evaluate(eventObjects.Select(e => e.PrIndex).Distinct().Count() == 1);

            var items = new List<IAgendaItem>();
            foreach (var group in eventObjects.GroupBy(e => e.CdName))
            {
                var variableDescriber = _VariableDescribers.FirstOrDefault(v => v.Name == group.Key);
                if (variableDescriber != null)
                    items.Add(await variableDescriber.GetAgendaItemBuilder().CreateAsync(group));
            }
            return new AgendaStep(_StepDescriber, eventObjects.First().PrIndex, new AgendaItems(items));
        }

        /// <summary>
        /// The items must share one index, which becomes the row index.
        /// </summary>
        public Task<IAgendaStep> CreateAsync(IEnumerable<IAgendaItem> agendaItems)
        {
            Condition.Requires(agendaItems, nameof(agendaItems)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(agendaItems, nameof(agendaItems))
                .Evaluate(agendaItems.Select(i => i.Index).Distinct().Count() == 1);

            return Task.FromResult<IAgendaStep>(new AgendaStep(_StepDescriber, agendaItems.First().Index, new AgendaItems(agendaItems)));
        }
    }
}
