using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// ViewModel di FixedList
    /// </summary>
    public interface IFixedListViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged, IExpandableListViewModel
    {
        /// <summary>
        /// Elemento corrente della lista
        /// </summary>
        string CurrentListItem { get; }

        /// <summary>
        /// Imposta l'elemento della lista
        /// </summary>
        /// <param name="listItemCode">Codice dell'elemento</param>
        Task SetListItem(string listItemCode);        

        /// <summary>
        /// Lista degli elementi
        /// </summary>
        IReadOnlyList<string> Items { get; }
    }
}
