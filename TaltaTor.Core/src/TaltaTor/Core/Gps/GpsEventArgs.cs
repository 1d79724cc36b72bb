/*
 * Event payloads for the GPS layer: LocationEventArgs carries a Position, built either from an
 * existing one or from raw readings, and GpsErrorEventArgs carries an error description as text.
 */
using System;

namespace TaltaTor.Core.Gps
{
    public class LocationEventArgs : EventArgs
    {
        private Position _position;

        public Position Position
        {
            get { return _position; }
        }

        public LocationEventArgs(Position position)
        {
            _position = position;
        }

        /// <summary>
        /// Arguments are passed to Position in the same order.
        /// </summary>
        public LocationEventArgs(double accuracy, double altitude, double altitudeAccuracy,
                                 double heading, double latitude, double longitude, double speed, DateTime timestamp)
        {
            _position = new Position(accuracy, altitude, altitudeAccuracy, heading, latitude, longitude, speed, timestamp);
        }
    }

    public class GpsErrorEventArgs : EventArgs
    {
        private string _gpsError;

        public string gpsError
        {
            get { return _gpsError; }
        }

        public GpsErrorEventArgs(string errorDesc)
        {
            _gpsError = errorDesc;
        }
    }
}
