/*
 * Collection of step state items, looked up by id and index. Filter methods return sub-collections
 * by recomputing category (non-dependent, dependent or non-recomputing) and by hidden or read-only
 * status. Items can be visited synchronously or asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Workflow.BaseModel;

namespace ValvaRex.Workflow.StateModel
{   
    interface IStateItems : IBaseItems
    {        
        IStateItem GetStateItem(long id, int index);

        IStateItems GetRecomputingStateItems();

        IStateItems GetNonDependentRecomputingStateItems();

        IStateItems GetDependentRecomputingStateItems();

        IStateItems GetNonRecomputingStateItems();

        IStateItems GetHiddenAndReadonlyDependentRecomputingStateItems();

        IStateItems GetHiddenAndReadonlyNonDependentRecomputingStateItems();

        IStateItems GetHiddenAndReadonlyNonRecomputingItems();

        void ForEach(Action<IStateItem> action);

        /// <summary>
        /// Async counterpart of ForEach; the action returns a Task for each item.
        /// </summary>
        Task ForEachAsync(Func<IStateItem, Task> action);

        /// <summary>
        /// Deep copy, ma la collection viene creata da 0 perdendo l'ordinamento originale
        /// </summary>
        IStateItems Clone();

        IEnumerable<IStateItem> GetEnumerableStateItems();
    }
}
