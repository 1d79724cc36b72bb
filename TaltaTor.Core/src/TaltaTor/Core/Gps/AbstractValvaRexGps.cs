/*
 * Caches the newest plausible fix reported by an IGpsManager and serves it through GetPosition.
 * When the cache is empty or stale, GetPosition starts the locator and polls for a fresh fix. The
 * event handler writes currentPosition while the polling task reads it. _resetFlag ends that
 * polling: Stop and CancelGetPosition set it, and GetPosition and Start clear it. Start and Stop
 * can be filtered by the GPS mode read from settings.
 */
using TaltaTor.Core.CustomSettingsProviders;
using System;
using Conditions;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Settings.CustomSettings;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;

namespace TaltaTor.Core.Gps
{
    public abstract class AbstractValvaRexGps : ITDoxGps
    {
        private IGPSSettingsProvider _settingsProvider;
        private IGpsManager _manager;

        private Position currentPosition;
        private bool _resetFlag;


        public abstract Task<string> GetAddress(double lat, double lon);

        public abstract Task<string> GetCurrentAddress();

        protected bool PositionStillValid
        {
            get
            {
                bool stillValid = false;
                // The stored timestamp is treated as UTC and compared in local time. Example: with
                // PositionValiditySeconds 30, a fix 12 s old is valid and one 45 s old is not.
                // Requires a non-null currentPosition, and a null validity setting throws.
                DateTime? lastUpdate = DateTime.SpecifyKind(currentPosition.Timestamp, DateTimeKind.Utc).ToLocalTime();
                int? positionValiditySeconds = _settingsProvider.GpsSettings.PositionValiditySeconds;

                Conditions.Condition.Requires(lastUpdate, "lastUpdate").IsNotNull();
                Conditions.Condition.Requires(positionValiditySeconds, "positionValiditySeconds").IsNotNull();
                if (positionValiditySeconds.HasValue)
                {
                    stillValid = (DateTime.Now.Subtract(lastUpdate.Value).TotalSeconds < positionValiditySeconds.GetValueOrDefault())
                        && positionValiditySeconds.HasValue;
                }
                return stillValid;
            }
        }

        public AbstractValvaRexGps(IGPSSettingsProvider settingsProvider, IGpsManager manager)
        {
            _resetFlag = false;
            _settingsProvider = settingsProvider;
            _manager = manager;
            _manager.PositionChanged += onLocationFound;
            _manager.PositionError += onPositionError;
        }

        private void onLocationFound(object sender, LocationEventArgs e)
        {

            // Keeps only fixes newer than the cached one and within one hour of the current UTC
            // time in either direction; for example, a fix stamped two hours ahead is dropped.
            if (currentPosition == null || (currentPosition != null && ((currentPosition.Timestamp < e.Position.Timestamp))))
            {
                if ((e.Position.Timestamp < DateTime.UtcNow.AddHours(1)) && (e.Position.Timestamp > (DateTime.UtcNow.AddHours(-1))))
                    currentPosition = e.Position;
            }
        }
 
        private void onPositionError(object sender, GpsErrorEventArgs e)
        {
        }

        public async Task<Position> GetPosition()
        {
            _resetFlag = false;

            if (currentPosition != null)
            {
                // Outside CenterMode and ControllMode a cached fix is never reused, so every call
                // waits for a new one.
                if (_settingsProvider.GpsSettings.GpsMode == PdaGpsMode.CenterMode
               || _settingsProvider.GpsSettings.GpsMode == PdaGpsMode.ControllMode)
                {
                    if (this.PositionStillValid)
                    {
                        //me lo ritorna solo se non e' scaduto
                        return currentPosition;
                    }
                }
                    currentPosition = null;
               
            }
           
                if (!_manager.IsSearching)
                    await _manager.StartLocatorAsync();

            // Polls every 500 ms until the handler stores a fix or a cancel sets _resetFlag; after
            // a cancel the result can be null.
            var positionTask = Task.Run(async () =>
            {
                while (currentPosition == null && !_resetFlag)
                {
                    await Task.Delay(500);
                }
                return currentPosition;
            });
            return await positionTask;

        }

        public async Task Start()
        {
            await _manager.StartLocatorAsync();
            // Cleared after the locator starts, so a flag left set by Stop is undone.
            _resetFlag = false;


        }

        public async Task StartWithMode(params PdaGpsMode[] gpsModes)
        {
            try
            {
                var modes = gpsModes.ToList<PdaGpsMode>();
                // Starts only when the configured mode is one of those given and the locator is
                // idle. A NullReferenceException inside the block is rethrown as
                // InvalidOperationException with the original as its inner exception.
                if (modes.Any(m => m == _settingsProvider.GpsSettings.GpsMode) && !_manager.IsSearching)
                    await this.Start();
            }
            catch (NullReferenceException ex)
            {
                throw new InvalidOperationException("Cannot start from mode if current center is not set", ex);
            } 
        }

            public void Stop()
        {
            _manager.StopLocator();
            // Also ends any pending GetPosition polling; StopLocator is async void and is not
            // awaited.
            _resetFlag = true;
        }

        public void StopFromMode(params PdaGpsMode[] gpsModes)
        {
            try
            {
                var modes = gpsModes.ToList<PdaGpsMode>();
                if (modes.Any(m => m == _settingsProvider.GpsSettings.GpsMode))
                    this.Stop();
            }
            catch (NullReferenceException ex)
            {
                throw new InvalidOperationException("Cannot stop from mode if current center is not set", ex);
            }

        }

        public void CancelGetPosition()
        {
            _resetFlag = true;
        }
    }
}
