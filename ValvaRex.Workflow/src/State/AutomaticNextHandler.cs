/*
 * Broadcasts automatic-next events to asynchronous observers. NotifyAutomaticNext builds a fresh
 * context for each observer and awaits each one in turn. Subscribe registers observers and returns
 * an unsubscriber that edits the same observer list.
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
    internal class AutomaticNextHandler : IAutomaticNextHandler, IAsyncObservable<IAutomaticNextContext>
    {
        private readonly List<IAsyncObserver<IAutomaticNextContext>> _AutomaticNextObservers;

        private readonly List<IWorkflowViewModel> _ViewModels;

        public AutomaticNextHandler(IEnumerable<IWorkflowViewModel> viewModels)
        {
            Condition.Requires(viewModels, "viewModels").IsNotNull();
            
            _AutomaticNextObservers = new List<IAsyncObserver<IAutomaticNextContext>>();
            // Copied once, so later changes to the passed sequence do not change which view models
            // are accepted.
            _ViewModels = viewModels.ToList();
        }

        public async Task NotifyAutomaticNext(IWorkflowViewModel viewModel, bool generatesRecomputing)
        {
            // A call for a view model outside that set returns without notifying anyone.
            if (_ViewModels.Contains(viewModel))
            {
                // A snapshot is iterated so an observer can unsubscribe inside OnNext without
                // breaking the loop. An observer that throws stops delivery to the ones after it.
                foreach (IAsyncObserver<IAutomaticNextContext> automaticNextObserver in _AutomaticNextObservers.ToList())
                {
                    await automaticNextObserver.OnNext(new AutomaticNextContext(viewModel, generatesRecomputing));
                }
            }
        }

        public IDisposable Subscribe(IAsyncObserver<IAutomaticNextContext> observer)
        {
            // Subscribing the same observer twice keeps a single entry.
            if (!_AutomaticNextObservers.Contains(observer))
            {
                _AutomaticNextObservers.Add(observer);
            }

            return new AutomaticNextUnsubscriber(_AutomaticNextObservers, observer);
        }
    }
}
