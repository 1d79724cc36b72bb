using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// ViewModel di List
    /// </summary>
    public interface IListViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged, IAdditionalDataRelatedViewModel, IExpandableListViewModel
    {
        /// <summary>
        /// Lista degli elementi disponibili
        /// </summary>
        IReadOnlyDictionary<string, string> Items { get; }

        /// <summary>
        /// Codice dell'elemento corrente
        /// </summary>
        string CurrentListItemCode { get; }

        /// <summary>
        /// Uid dell'elemento corrente
        /// </summary>
        Guid? CurrentUiListItem { get; }

        /// <summary>
        /// Imposta l'elemento dall codice
        /// </summary>
        /// <param name="listItemCode">Codice dell'elemento, null in caso di deselezione</param>
        Task SetListItemCode(string listItemCode);

        /// <summary>
        /// Fixed planning flag, as on the other view models.
        /// </summary>
        bool IsFixedPlanning { get; }
    }
}
