/*
 * Names application timers by TimerKeys and manages them through ITimerManager. A timer is
 * registered with its key, interval and callback, then started, stopped or removed by key, singly
 * or all together. ITDoxTimer is a separate start and stop contract.
 */
using System;
using ValvaRex.Enums.Utils;

namespace TaltaTor.Core.Timers
{
    /// <summary>
    /// String keys bound to the TimerKeys members through ValvaRexValue; change a key and its enum
    /// member together.
    /// </summary>
    public static class TimerKeysConstants
    {
        public const string AUTO_SYNC = "auto_sync";

        public const string APP_IDLE = "app_idle";

        public const string GPS_POSITION = "gps_position";

        public const string TSE_START_POOLING = "tse_start_pooling";

    }

    /// <summary>
    /// Explicit values 0 to 3; each member's attribute argument is the matching TimerKeysConstants
    /// string.
    /// </summary>
    public enum TimerKeys
    {
        [ValvaRexValue(TimerKeysConstants.AUTO_SYNC)]
        AutoSync = 0,
        [ValvaRexValue(TimerKeysConstants.APP_IDLE)]
        AppIdle = 1,
        [ValvaRexValue(TimerKeysConstants.GPS_POSITION)]
        GpsPosition = 2,
        [ValvaRexValue(TimerKeysConstants.TSE_START_POOLING)]
        TseStartPoolingTimer = 3
    }

    public interface ITDoxTimer
    {
        void Start();

        void Stop();
    }

    public interface ITimerManager
    {
        void addTimer(TimerKeys key, TimeSpan interval, Action<object> callback);

        void removeTimer(TimerKeys key);

        void startTimer(TimerKeys key);

        void stopTimer(TimerKeys key);

        void startAllTimers();

        void stopAllTimers();
    }
}
