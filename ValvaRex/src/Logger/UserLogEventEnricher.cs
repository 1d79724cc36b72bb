/*
 * Serilog enricher that adds a fixed set of context properties to each log event. These are user,
 * user id, device id, center id and name, app version, Android release and device name. The
 * four-argument constructor supplies a user and a center; the three-argument one supplies only a
 * user name. AddPropertyIfAbsent leaves any property already on the event untouched.
 */
using Serilog;
using Serilog.Core;
using Serilog.Events;

namespace ValvaRex.Logger
{
    /// <summary>
    /// Description : Derivazione di Serilog per creare un logger avanzato utilizzato per tracciabilità maggiore di errori.
    /// </summary>
    public class UserLogEventEnricher : ILogEventEnricher
    {

        /// <summary>
        /// Set only by the four-argument constructor; when null, User falls back to _Username and
        /// UserId to "-".
        /// </summary>
        private TaltaTor.Core.Business.User _AppUser;
        private TaltaTor.Core.Business.CenterInfo _CurrentCenter;
        private string _AppVersion;
        /// <summary>
        /// Set only by the three-argument constructor, so it stays null when the four-argument one
        /// is used.
        /// </summary>
        private string _Username;
        private string _DeviceId;

        public UserLogEventEnricher(TaltaTor.Core.Business.User rwUser, TaltaTor.Core.Business.CenterInfo currentCenter, string appVersion, string deviceId)
        {
            _AppUser = rwUser;
            _CurrentCenter = currentCenter;
            _AppVersion = appVersion;
            _DeviceId = deviceId;
        }
        public UserLogEventEnricher(string userName, string appVersion, string deviceId)
        {
            _AppVersion = appVersion;
            _Username = userName;
            _DeviceId = deviceId;
        }

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // The false argument keeps each value as a scalar instead of destructuring it.
            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("User", _AppUser != null? _AppUser.TxEmail: _Username, false));
            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("UserId", _AppUser != null ? _AppUser.IdUs.ToString() : "-", false));

            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("PdaId", _DeviceId != null ? _DeviceId : "-", false));

            // "-" stands in when there is no center, which is always the case after the
            // three-argument constructor.
            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("CenterId", _CurrentCenter != null ? _CurrentCenter.IdCenter.ToString() : "-", false));
            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("CenterDescription", _CurrentCenter != null ? _CurrentCenter.DsBusinessName : "-", false));


            // The key "ValvaRex" carries the app version string and is referenced by the output
            // template.
            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("ValvaRex", _AppVersion, false));
            // Read from Android.OS.Build on each event rather than stored at construction.
            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("Android", Android.OS.Build.VERSION.Release, false));
            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("Hardware", Android.OS.Build.Device, false));

        }
    }
}
