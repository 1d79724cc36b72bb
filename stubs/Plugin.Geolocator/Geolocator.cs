// Plain stand-in for Xam.Plugin.Geolocator (the device's GPS), which needs device hardware and
// is not served for .NET 10. The device's position is the one the person gives at the terminal
// (gps LAT LON); while listening, the GPS reports it as a new fix every minimum time. Only the
// members the parts call.
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Android.Host;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public double Accuracy { get; set; }
        public double Altitude { get; set; }
        public double AltitudeAccuracy { get; set; }
        public double Heading { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Speed { get; set; }
        public DateTimeOffset Timestamp { get; set; }
    }

    public enum GeolocationError
    {
        PositionUnavailable,
        Unauthorized
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; private set; }
    }

    public class PositionErrorEventArgs : EventArgs
    {
        public PositionErrorEventArgs(GeolocationError error)
        {
            Error = error;
        }

        public GeolocationError Error { get; private set; }
    }

    public class ListenerSettings
    {
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsListening { get; }
        event EventHandler<PositionEventArgs> PositionChanged;
        event EventHandler<PositionErrorEventArgs> PositionError;
        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading, ListenerSettings listenerSettings);
        Task<bool> StopListeningAsync();
    }
}

namespace Plugin.Geolocator
{
    using Plugin.Geolocator.Abstractions;

    public static class CrossGeolocator
    {
        private static readonly Lazy<IGeolocator> _current = new Lazy<IGeolocator>(() => new TerminalGeolocator());

        public static IGeolocator Current
        {
            get { return _current.Value; }
        }

        private class TerminalGeolocator : IGeolocator
        {
            private double[] _Given;
            private Timer _Timer;

            public TerminalGeolocator()
            {
                Terminal.Take("gps", latLon =>
                {
                    var parts = latLon.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length != 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double lat)
                        || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double lon))
                        return "give the position: gps LAT LON";
                    _Given = new[] { lat, lon };
                    Report(null);
                    return null;
                });
            }

            public double DesiredAccuracy { get; set; } = 100;
            public bool IsListening { get; private set; }
#pragma warning disable CS0067
            public event EventHandler<PositionEventArgs> PositionChanged;
            /// <summary>
            /// PositionError is never raised in this stub, while the real geolocator raises it when
            /// the position is unavailable or access is refused.
            /// </summary>
            public event EventHandler<PositionErrorEventArgs> PositionError;
#pragma warning restore CS0067

            private void Report(object state)
            {
                var given = _Given;
                // Each fix carries a fixed Accuracy of 5 and leaves altitude, heading and speed at
                // zero, whatever DesiredAccuracy says, unlike the real plugin, which reports what
                // the device measured.
                if (IsListening && given != null)
                    PositionChanged?.Invoke(this, new PositionEventArgs(new Position { Latitude = given[0], Longitude = given[1], Accuracy = 5, Timestamp = DateTimeOffset.UtcNow }));
            }

            /// <summary>
            /// minimumDistance, includeHeading and listenerSettings are ignored here, whereas the
            /// real plugin passes the distance and time on to the platform's location service.
            /// </summary>
            public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading, ListenerSettings listenerSettings)
            {
                IsListening = true;
                _Timer?.Dispose();
                _Timer = new Timer(Report, null, TimeSpan.Zero, minimumTime > TimeSpan.FromSeconds(1) ? minimumTime : TimeSpan.FromSeconds(1));
                return Task.FromResult(true);
            }

            public Task<bool> StopListeningAsync()
            {
                IsListening = false;
                _Timer?.Dispose();
                return Task.FromResult(true);
            }
        }
    }
}
