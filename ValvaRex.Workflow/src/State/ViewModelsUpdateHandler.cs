/*
 * Broadcasts view-model value changes to asynchronous observers. A change from a known view model
 * is delivered to the subscribed observers one after another. Subscribe returns an unsubscriber
 * that shares the observer list.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;
using System.Collections.Generic;

namespace ValvaRex.Workflow.State
{
    internal class ViewModelsUpdateHandler : IViewModelsUpdateHandler, IAsyncObservable<IViewModelsUpdateContext>
    {
        private readonly List<IAsyncObserver<IViewModelsUpdateContext>> _ViewModelObservers;

        private readonly List<IWorkflowViewModel> _ViewModels;

        public ViewModelsUpdateHandler(IEnumerable<IWorkflowViewModel> viewModels)
        {
            Condition.Requires(viewModels, "viewModels").IsNotNull();

            _ViewModelObservers = new List<IAsyncObserver<IViewModelsUpdateContext>>();
            // Copied once, so membership is fixed at construction. This same list is later handed
            // to every context.
            _ViewModels = viewModels.ToList();
        }

        public IDisposable Subscribe(IAsyncObserver<IViewModelsUpdateContext> observer)
        {
            if (!_ViewModelObservers.Contains(observer))
            {
                _ViewModelObservers.Add(observer);
            }

            return new ViewModelsUpdateUnsubscriber(_ViewModelObservers, observer);
        }

        public async Task NotifyViewModelValueChanged(IWorkflowViewModel viewModel)
        {
            if (_ViewModels.Contains(viewModel))
            {
                // A snapshot is iterated so observers may unsubscribe inside OnNext. Each call is
                // awaited before the next starts, and an observer that throws causes the remaining
                // observers to be skipped.
                foreach (IAsyncObserver<IViewModelsUpdateContext> viewModelObserver in _ViewModelObservers.ToList())
                {
                    await viewModelObserver.OnNext(new ViewModelsUpdateContext(viewModel, _ViewModels));
                }
            }
        }
    }
}
