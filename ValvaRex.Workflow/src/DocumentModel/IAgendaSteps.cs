/*
 * A collection of agenda steps that also exposes an agenda item collection, the indexes it reports
 * as available, and synchronous and asynchronous visitors over its steps.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IAgendaSteps :
        ISteps<IAgendaStep>
    {
        IAgendaItems GetItems();
        IEnumerable<Int32> AvailableIndexes { get; }
        void ForEach(Action<IAgendaStep> action);
        Task ForEachAsync(Func<IAgendaStep, Task> action);
    }
}
