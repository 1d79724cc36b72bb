/*
 * Adapts the shared CrossGeolocator instance to IGpsManager. It turns plugin position and error
 * events into LocationEventArgs and GpsErrorEventArgs, and it exposes start, stop and listening
 * state.
 */
using Plugin.Geolocator.Abstractions;
using Plugin.Geolocator;
using System;
using System.Threading.Tasks;

namespace TaltaTor.Core.Gps
{
    public class GpsManager : IGpsManager
    {
        private IGeolocator locator;

        public GpsManager()
        {
            locator = CrossGeolocator.Current;
            locator.DesiredAccuracy = 1;
            locator.PositionChanged += FireLocationFoundHandler;
            locator.PositionError += FireGpsErrorRaisedHandler;
        }
        
        public event EventHandler<LocationEventArgs> PositionChanged;

        protected void FireLocationFoundHandler(object sender, PositionEventArgs e)
        {
            // Nothing is built when no one subscribes.
            if (PositionChanged == null)
                return;

            // Keeps the tick count of the plugin timestamp and labels it UTC, because the cache's
            // age and window checks compare against UTC. Stamps earlier than the cutoff in the
            // code move forward 7168 days, and later ones pass unchanged.
            var tempPosition = new DateTime(e.Position.Timestamp.Ticks, DateTimeKind.Utc);
            if (tempPosition < new DateTime(2019, 11, 3))
                tempPosition = tempPosition.AddDays(7168);

            var args = new LocationEventArgs(e.Position.Accuracy, e.Position.Altitude, e.Position.AltitudeAccuracy,
                e.Position.Heading, e.Position.Latitude, e.Position.Longitude, e.Position.Speed, tempPosition);
            PositionChanged(this, args);
        }

        public event EventHandler<GpsErrorEventArgs> PositionError;

        protected void FireGpsErrorRaisedHandler(object sender, PositionErrorEventArgs ex)
        {
            if (PositionError == null)
                return;

            var args = new GpsErrorEventArgs(ex.Error.ToString());
            PositionError(this, args);
        }

        public async Task<bool> StartLocatorAsync()
        {
            // Listens with a one-second minimum interval, zero minimum distance and no heading,
            // and returns the plugin's result.
            return await locator.StartListeningAsync(TimeSpan.FromSeconds(1), 0, false, null);
        }

        public async void StopLocator()
        {
            await locator.StopListeningAsync();
        }

        public bool IsSearching
        {
            get { return locator.IsListening; }
        }
    }
}
