using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{   
    /// <summary>
    /// ViewModel di CategoryList
    /// </summary>
    public interface ICategoryListViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged, IExpandableListViewModel, IAdditionalDataRelatedViewModel
    {
        /// <summary>
        /// Codice della categoria corrente
        /// </summary>
        string CurrentCategoryCode { get; }

        /// <summary>
        /// Uid dell'entità categoria corrente
        /// </summary>
        Guid? CurrentUiCategory { get; }

        /// <summary>
        /// Imposta il codice della categoria
        /// </summary>
        /// <param name="categoryCode">Codice della categoria</param>
        Task SetCategoryCode(string categoryCode);

        /// <summary>
        /// Category codes with their descriptions, keyed by code.
        /// </summary>
        IReadOnlyDictionary<string, string> CategoryCodeDescriptionList { get; }

        /// <summary>
        /// Classification shown with the category list.
        /// </summary>
        string Classification { get; }

        /// <summary>
        /// Fixed planning flag, also exposed by customer, list and number view models.
        /// </summary>
        bool IsFixedPlanning { get;  }
    }
}
