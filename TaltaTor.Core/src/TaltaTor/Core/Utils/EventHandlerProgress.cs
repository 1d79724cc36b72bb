using System;
using System.Threading;

namespace TaltaTor.Core.Utils
{
    /// <summary>
    /// Like Progress&lt;T&gt;, but hands the sender on: each report runs the handler on the
    /// SynchronizationContext current at construction, or on the thread pool when there is none.
    /// </summary>
    public class EventHandlerProgress<T> : IEventHandlerProgress<T>
    {
        private readonly object _Sender;
        private readonly Action<object, T> _Handler;
        private readonly SynchronizationContext _Context;

        public EventHandlerProgress(object sender, Action<object, T> handler)
        {
            if (handler == null)
                throw new ArgumentNullException(nameof(handler));
            _Sender = sender;
            _Handler = handler;
            _Context = SynchronizationContext.Current;
        }

        void IEventHandlerProgress<T>.Report(object sender, T value)
        {
            object reportSender = sender ?? _Sender;
            if (_Context != null)
                _Context.Post(_ => _Handler(reportSender, value), null);
            else
                ThreadPool.QueueUserWorkItem(_ => _Handler(reportSender, value));
        }
    }
}
