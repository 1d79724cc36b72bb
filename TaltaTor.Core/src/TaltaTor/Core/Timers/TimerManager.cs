/*
 * Keeps a pool of ValvaRexTimer objects keyed by the string GetValvaRexValue returns for each
 * TimerKeys value, and creates, starts, stops and removes them by that key. addTimer replaces an
 * existing entry by stopping and disposing the old timer before inserting the new one. Start and
 * stop requests for a key that is not in the pool are logged at Info level instead of throwing.
 * The timers property returns the same dictionary instance the methods work on.
 */
using System;
using System.Collections.Generic;

using ValvaRex.Enums.Utils;

using TaltaTor.Core.Base;
using TaltaTor.Core.Logging;
using TaltaTor.Core.Timers;

namespace TaltaTor.Core.Timers
{
    /// <summary>
    /// Main class that represents the timer manager
    /// </summary>
    public class TimerManager : ITimerManager
    {
        /// <summary>
        /// Dictionary of timers -> where the key is the timer alias and the value the timer itself
        /// </summary>
        public Dictionary<string, ValvaRexTimer> timers
        {
            get
            {
                return this._timersPool;
            }
        }

        /// <summary>
        /// Private dictionary of timers -> where the key is the timer alias and the value the timer itself
        /// </summary>
        private Dictionary<string, ValvaRexTimer> _timersPool = new Dictionary<string, ValvaRexTimer>();

        /// <summary>
        /// Creates a new timer manager
        /// </summary>
        public TimerManager()
        {
        }

        /// <inheritdoc/>
        public void addTimer(TimerKeys key, TimeSpan interval, Action<object> callback)
        {
            // Entries are compared by this string, so two TimerKeys values that yield the same
            // string share one slot.
            String strKey = key.GetValvaRexValue();

            if (!this._timersPool.ContainsKey(strKey))
            {
                ValvaRexTimer timer = new ValvaRexTimer(callback, interval);
                this._timersPool.Add(strKey, timer);
            }
            else
            {
                // removeTimer stops, disposes and drops the old entry, so the recursive call finds
                // the key absent and takes the insert branch; the recursion never goes deeper than
                // one level.
                this.removeTimer(key);
                this.addTimer(key, interval, callback);
            }
        }

        /// <inheritdoc/>
        public void removeTimer(TimerKeys key)
        {
            String strKey = key.GetValvaRexValue();

            if (this._timersPool.ContainsKey(strKey))
            {
                // Stop comes before Dispose, and the entry is removed last; an unknown key does
                // nothing.
                this._timersPool[strKey].Stop();
                this._timersPool[strKey].Dispose();
                this._timersPool.Remove(strKey);
            }
        }


        /// <inheritdoc/>
        public void startTimer(TimerKeys key)
        {
            String strKey = key.GetValvaRexValue();

            if (this._timersPool.ContainsKey(strKey))
            {
                this._timersPool[strKey].Start();
            }
            else
            {
                // The message shows the enum value, not the string key used for lookup.
                App.Instance.Logger.Write(
                    String.Format("VALVAREX_TIMER: Trying to start an invalid or non-existent timer: '{0}'", key),
                    LogType.Default,
                    LogLevel.Info
                );
            }
        }

        /// <inheritdoc/>
        public void stopTimer(TimerKeys key)
        {
            String strKey = key.GetValvaRexValue();

            if (this._timersPool.ContainsKey(strKey))
            {
                this._timersPool[strKey].Stop();
            }
            else
            {
                App.Instance.Logger.Write(
                    String.Format("VALVAREX_TIMER: Trying to stop an invalid or non-existent timer: '{0}'", key),
                    LogType.Default,
                    LogLevel.Info
                );
            }
        }

        /// <inheritdoc/>
        public void startAllTimers()
        {
            // Unlike startTimer, nothing is logged here, and an empty pool does nothing.
            foreach (KeyValuePair<String, ValvaRexTimer> pair in this._timersPool)
            {
                pair.Value.Start();
            }
        }

        /// <inheritdoc/>
        public void stopAllTimers()
        {
            foreach (KeyValuePair<String, ValvaRexTimer> pair in this._timersPool)
            {
                pair.Value.Stop();
            }
        }
    }
}
