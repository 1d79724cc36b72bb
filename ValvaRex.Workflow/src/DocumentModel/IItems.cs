using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Workflow.BaseModel;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Questa interfaccia descrive la generalizzazione di una collection di items.
    /// </summary>
    internal interface IItems : IBaseItems
    {
        /// <summary>
        /// Metodo per la generazione della enumerable per il recupero dello stream di items.
        /// </summary>
        IEnumerable<IItem> GetEnumerableItems();

        /// <summary>
        /// Looks up an item by variable id together with the repetition index. The index keeps
        /// apart copies of the same variable that live in different repetitions.
        /// </summary>
        IItem GetItem(long id, int index);

        /// <summary>
        /// The Get...Items filters return IItems rather than a list. Their results can be filtered
        /// again or merged with Union.
        /// </summary>
        IItems GetRecomputingItems();

        IItems GetNonDependentRecomputingItems();

        IItems GetDependentRecomputingItems();

        IItems GetNonRecomputingItems();

        /// <summary>
        /// The hidden-and-readonly and always-calculated filters split items into the same three
        /// groups as above: dependent recomputing, non-dependent recomputing and non-recomputing.
        /// </summary>
        IItems GetHiddenAndReadonlyDependentRecomputingItems();

        IItems GetHiddenAndReadonlyNonDependentRecomputingItems();

        IItems GetHiddenAndReadonlyNonRecomputingItems();

        IItems GetAlwaysCalculatedDependentRecomputingItems();

        IItems GetAlwaysCalculatedNonDependentRecomputingItems();

        IItems GetAlwaysCalculatedNonRecomputingItems();

        /// <summary>
        /// Questo metodo avvia la quick action sulla collection.
        /// </summary>
        void ForEach(Action<IItem> action);

        /// <summary>
        /// Questo metodo avvia la quick action in modalità asincrona sulla collection.
        /// </summary>
        Task ForEachAsync(Func<IItem, Task> action);

        /// <summary>
        /// Returns a separate collection, so changing the copy does not touch this one.
        /// </summary>
        IItems Clone();

        IItems Union(IItems items);

        /// <summary>
        /// Yields one data container per item, as built by IItem.GetDataContainerVariable.
        /// </summary>
        IEnumerable<DataContainerVariable> GetDataContainersVariables();
    }
}
