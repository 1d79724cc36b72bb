// Plain stand-in for Xam.Plugin.Geolocator (the device's GPS), which needs device hardware and
// is not served for .NET 10. Listening starts and stops, but no fix ever arrives. Only the
// members the parts call.
using System;
using System.Threading.Tasks;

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
        private static readonly Lazy<IGeolocator> _current = new Lazy<IGeolocator>(() => new NoGpsGeolocator());

        public static IGeolocator Current
        {
            get { return _current.Value; }
        }

        private class NoGpsGeolocator : IGeolocator
        {
            public double DesiredAccuracy { get; set; } = 100;
            public bool IsListening { get; private set; }
#pragma warning disable CS0067
            public event EventHandler<PositionEventArgs> PositionChanged;
            public event EventHandler<PositionErrorEventArgs> PositionError;
#pragma warning restore CS0067

            public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading, ListenerSettings listenerSettings)
            {
                IsListening = true;
                return Task.FromResult(true);
            }

            public Task<bool> StopListeningAsync()
            {
                IsListening = false;
                return Task.FromResult(true);
            }
        }
    }
}
