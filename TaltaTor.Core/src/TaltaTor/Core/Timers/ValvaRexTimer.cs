/*
 * Runs a caller-supplied callback periodically on a thread-pool timer that starts idle. Start arms
 * the timer with the fixed interval as both delay and period. Stop disarms it, and Dispose
 * releases it only once.
 */
using System;
using System.Threading;

namespace TaltaTor.Core.Timers
{
    public class ValvaRexTimer : ITDoxTimer, IDisposable
    {
        private readonly Timer _timer;
        private readonly TimeSpan _interval;
        private readonly Action<object> _callback;
        public TimeSpan interval => _interval;

        private bool disposed;

        public ValvaRexTimer(Action<object> callback, TimeSpan interval)
        {
            _callback = callback;
            _interval = interval;

            var cb = new TimerCallback(_callback);

            // Because this is passed as the state, the callback receives this instance, and
            // nothing runs until Start.
            _timer = new Timer(cb, this, Timeout.Infinite, Timeout.Infinite);
        }

        public void Start()
        {
            // Calling Start again restarts the countdown from the full interval.
            _timer.Change(_interval, _interval);
        }

        public void Stop()
        {
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                _timer.Dispose();
            }

            disposed = true;
        }
    }
}
