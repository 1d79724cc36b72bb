using ValvaRex.Workflow.Exceptions;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// Shared by the list, fixed list and category list view models.
    /// </summary>
    public interface IExpandableListViewModel
    {        
        /// <summary>
        /// TRUE se la lista è con il raggruppamento attivo
        /// </summary>
        bool IsExpandedList { get; }
    }
}
