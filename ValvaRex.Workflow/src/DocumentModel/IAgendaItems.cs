/*
 * A clonable collection of agenda items that can be enumerated, looked up by a long id together
 * with an index, counted, and visited with a synchronous or asynchronous action.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IAgendaItems
    {
        IEnumerable<IAgendaItem> GetEnumerableAgendaItems();
        IAgendaItem GetAgendaItem(long id, int index);

        void ForEach(Action<IAgendaItem> action);
        Task ForEachAsync(Func<IAgendaItem, Task> action);

        int Count { get; }

        IAgendaItems Clone();
    }
}
