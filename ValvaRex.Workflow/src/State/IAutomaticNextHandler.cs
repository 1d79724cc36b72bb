/*
 * Observable source of automatic-next contexts; NotifyAutomaticNext takes a view model and a
 * recomputing flag, matching the two context properties.
 */
using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Workflow.State
{
    internal interface IAutomaticNextHandler: IAsyncObservable<IAutomaticNextContext>
    {
        Task NotifyAutomaticNext(IWorkflowViewModel viewModel, bool generatesRecomputing);
    }
}
