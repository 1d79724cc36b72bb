/*
 * Builds an agenda item asynchronously, either for a given index or from a sequence of event
 * objects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IAgendaItemBuilder
    {
        Task<IAgendaItem> CreateAsync(int index);
        Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects);
    }
}
