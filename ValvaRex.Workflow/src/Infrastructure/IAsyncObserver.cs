/*
 * Observer counterpart whose next, error and completion callbacks each return a Task.
 */
using System;
using System.Threading.Tasks;

namespace ValvaRex.Workflow.Infrastructure
{
    internal interface IAsyncObserver<in T>
    {
        Task OnNext(T value);
        Task OnError(Exception error);
        Task OnCompleted();
    }
}
