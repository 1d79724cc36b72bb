/*
 * Asynchronous observable: Subscribe registers an observer and returns an IDisposable.
 */
using System;

namespace ValvaRex.Workflow.Infrastructure
{
    internal interface IAsyncObservable<out T>
    {
        IDisposable Subscribe(IAsyncObserver<T> observer);
    }
}
