/*
 * Immutable GPS fix: the constructor sets every value once and get-only properties expose them, so
 * a cached Position never changes after an event delivers it.
 */
using System;

namespace TaltaTor.Core.Gps
{
    public class Position
    {
        private double _Accuracy;
        private double _Altitude;
        private double _AltitudeAccuracy;
        private double _Heading;
        private double _Latitude;
        private double _Longitude;
        private double _Speed;
        private DateTime _Timestamp;

        public double Altitude
        {
            get { return _Altitude; }
        }

        public double Accuracy
        {
            get { return _Accuracy; }
        }

        public double AltitudeAccuracy
        {
            get { return _AltitudeAccuracy; }
        }

        public double Heading
        {
            get { return _Heading; }
        }

        public double Latitude
        {
            get { return _Latitude; }
        }

        public double Longitude
        {
            get { return _Longitude; }
        }

        public double Speed
        {
            get { return _Speed; }
        }

        /// <summary>
        /// Holds UTC time when GpsManager creates it; AbstractValvaRexGps compares it with
        /// DateTime.UtcNow and treats it as UTC when checking age.
        /// </summary>
        public DateTime Timestamp
        {
            get { return _Timestamp; }
        }

        /// <summary>
        /// Callers pass values by position, so argument order must match this list exactly, as
        /// LocationEventArgs does.
        /// </summary>
        public Position(double accuracy, double altitude, double altitudeAccuracy,
                        double heading, double latitude, double longitude, double speed, DateTime timestamp)
        {
            _Accuracy = accuracy;
            _Altitude = altitude;
            _AltitudeAccuracy = altitudeAccuracy;
            _Heading = heading;
            _Latitude = latitude;
            _Longitude = longitude;
            _Speed = speed;
            _Timestamp = timestamp;
        }
    }
}
