using System.Collections.Generic;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Carries the view model that changed and the view models affected by that change.
    /// </summary>
    interface IViewModelsUpdateContext
    {
        /// <summary>
        /// View model che ha originato l'aggiornamento 
        /// </summary>
        IWorkflowViewModel SourceViewModel { get; }

        /// <summary>
        /// View models impattati dell'aggiornamento
        /// </summary>
        IEnumerable<IWorkflowViewModel> ViewModels { get; }
    }
}
