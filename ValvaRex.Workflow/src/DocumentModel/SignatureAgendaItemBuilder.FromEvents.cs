using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    internal partial class SignatureAgendaItemBuilder
    {
        /// <summary>
        /// A signature is drawn on the device, not planned by the agenda, so the events only give the index of the empty field.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            Condition.Requires(eventObjects, nameof(eventObjects)).IsNotNull().IsNotEmpty();
            return CreateAsync(eventObjects.First().PrIndex);
        }
    }
}
