/*
 * Holds a geographic reading whose latitude, longitude and timestamp are set by the constructor,
 * alongside further read-only measurement properties.
 */
using System;

namespace ValvaRex.Workflow.Contracts.Services
{
    public class Position
    {
        #region Private variables
        private double _Accuracy;
        private double _Altitude;
        private double _AltitudeAccuracy;
        private double _Heading;
        private double _Latitude;
        private double _Longitude;
        private double _Speed;
        private DateTime _Timestamp;
        #endregion

        #region Public properties
        /// <summary>
        /// These getters expose the backing fields and have no setters, so code outside the class
        /// cannot change a Position after it is built.
        /// </summary>
        public double Altitude { get { return _Altitude; } }
        public double Accuracy { get { return _Accuracy; } }
        public double AltitudeAccuracy { get { return _AltitudeAccuracy; } }
        public double Heading { get { return _Heading; } }
        public double Latitude { get { return _Latitude; } }
        public double Longitude { get { return _Longitude; } }
        public double Speed { get { return _Speed; } }
        public DateTime Timestamp { get { return _Timestamp; } }
        #endregion

        #region Constructor
        /// <summary>
        /// Latitude and longitude are stored exactly as given, with no range check. Timestamp keeps
        /// whatever DateTimeKind the caller supplies.
        /// </summary>
        public Position(double latitude, double longitude, DateTime timestamp)
        {
            _Latitude = latitude;
            _Longitude = longitude;
            _Timestamp = timestamp;
        }
        #endregion
    }
}
