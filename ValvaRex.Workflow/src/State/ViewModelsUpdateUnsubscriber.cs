/*
 * Undoes one subscription to view-model update events by removing its observer from the list it
 * shares with the handler that created it.
 */
using System;
using System.Dynamic;
using System.Linq;
using Conditions;
using ValvaRex.Workflow.Infrastructure;
using System.Collections.Generic;

namespace ValvaRex.Workflow.State
{
    internal class ViewModelsUpdateUnsubscriber : IDisposable
    {
        private readonly List<IAsyncObserver<IViewModelsUpdateContext>> _ViewModelObservers;

        private readonly IAsyncObserver<IViewModelsUpdateContext> _ViewModelObserver;

        public ViewModelsUpdateUnsubscriber(List<IAsyncObserver<IViewModelsUpdateContext>> viewModelObservers, IAsyncObserver<IViewModelsUpdateContext> viewModelObserver)
        {
            Condition.Requires(viewModelObserver, "viewModelObserver").IsNotNull();
            Condition.Requires(viewModelObservers, "viewModelObservers").IsNotNull();

            _ViewModelObservers = viewModelObservers;
            _ViewModelObserver = viewModelObserver;
        }

        public void Dispose()
        {
            // A second Dispose finds nothing to remove. Duplicate subscriptions share a single
            // list entry, so disposing any of their unsubscribers ends all of them.
            if (_ViewModelObservers.Contains(_ViewModelObserver))
            {
                _ViewModelObservers.Remove(_ViewModelObserver);
            }
        }
    }
}
