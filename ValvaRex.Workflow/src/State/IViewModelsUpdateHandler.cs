/*
 * Observable source of view model update contexts, fed by reporting that a view model's value
 * changed.
 */
using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Handler dell aggiornamento dei viewmodels
    /// </summary>
    interface IViewModelsUpdateHandler : IAsyncObservable<IViewModelsUpdateContext>
    {
        Task NotifyViewModelValueChanged(IWorkflowViewModel viewModel);
    }
}
