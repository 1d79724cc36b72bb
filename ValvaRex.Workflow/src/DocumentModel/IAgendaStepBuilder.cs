/*
 * Builds an agenda step asynchronously, either from event objects or from agenda items already
 * created.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IAgendaStepBuilder
    {
        Task<IAgendaStep> CreateAsync(IEnumerable<IEventObject> eventObjects);
        Task<IAgendaStep> CreateAsync(IEnumerable<IAgendaItem> agendaItems);
    }
}
