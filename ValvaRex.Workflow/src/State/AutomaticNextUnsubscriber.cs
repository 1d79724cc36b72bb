/*
 * Undoes one subscription to automatic-next events by removing its observer from the list. That
 * list is shared by reference with the handler that created this unsubscriber, so the removal
 * takes effect in the handler.
 */
using System;
using System.Dynamic;
using System.Linq;
using Conditions;
using ValvaRex.Workflow.Infrastructure;
using System.Collections.Generic;

namespace ValvaRex.Workflow.State
{
    internal class AutomaticNextUnsubscriber : IDisposable
    {
        private readonly List<IAsyncObserver<IAutomaticNextContext>> _AutomaticNextObservers;

        private readonly IAsyncObserver<IAutomaticNextContext> _AutomaticNextObserver;

        public AutomaticNextUnsubscriber(List<IAsyncObserver<IAutomaticNextContext>> viewModelObservers, IAsyncObserver<IAutomaticNextContext> viewModelObserver)
        {
            Condition.Requires(viewModelObserver, "viewModelObserver").IsNotNull();
            Condition.Requires(viewModelObservers, "viewModelObservers").IsNotNull();

            _AutomaticNextObservers = viewModelObservers;
            _AutomaticNextObserver = viewModelObserver;
        }

        public void Dispose()
        {
            // Repeated Dispose calls are harmless. The handler stores a duplicate subscription
            // only once, so disposing any one of its unsubscribers removes the observer for all of
            // them.
            if (_AutomaticNextObservers.Contains(_AutomaticNextObserver))
            {
                _AutomaticNextObservers.Remove(_AutomaticNextObserver);
            }
        }
    }
}
