/*
 * Answers online, Wi-Fi and roaming questions from the Android connectivity system service. The
 * service is fetched once in the constructor and reused by every property read, and the connection
 * list goes unchanged to the base class.
 */
using Android.Net;
using Android.Runtime;
using TaltaTor.Core.Connection;
using System.Collections.Generic;

namespace ValvaRex.Connection
{
    /// <summary>
    /// Implementation to monitor, probe and select connection objects that are available to the device and the system at runtime.
    /// </summary>
    public class AndroidNetworkConnectionManager : ConnectionManager
    {
        private ConnectivityManager _ConnectivityManager;

        public override bool IsOnline
        {
            // ActiveNetworkInfo is null when no network is active, so the null check must come
            // first; online means the active network also reports itself connected.
            get { return _ConnectivityManager.ActiveNetworkInfo != null && _ConnectivityManager.ActiveNetworkInfo.IsConnected; }
        }

        public override bool IsWiFiConnected
        {
            get
            {
                // The Wi-Fi answer comes only from the Wi-Fi network's own connected flag, not
                // from which network is active.
                NetworkInfo networkInfo = _ConnectivityManager.GetNetworkInfo(ConnectivityType.Wifi);
                return networkInfo.IsConnected;
            }
        }

        public override bool IsRoaming
        {
            get
            {
                NetworkInfo networkInfoMobile = _ConnectivityManager.GetNetworkInfo(ConnectivityType.Mobile);
                // Roaming counts only while the mobile network is also connected, so a roaming
                // flag on a disconnected mobile network yields false.
                return networkInfoMobile != null && networkInfoMobile.IsRoaming && networkInfoMobile.IsConnected;
            }
        }

        /// <summary>
        /// Create instance
        /// </summary>
        /// <param name="connections"></param>
        public AndroidNetworkConnectionManager(List<IConnection> connections) : base(connections)
        {
            _ConnectivityManager = (ConnectivityManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.ConnectivityService);
        }
    }
}
