using System;
using TaltaTor.Core.Base;
using TaltaTor.Core.Logging;
using System.Collections;
using System.Collections.Generic;
using System.Net;

namespace TaltaTor.Core.Connection
{
    /// <summary>
    /// Provides methods for handling Geo Work Timeline pda connections
    /// </summary>
    public abstract class ConnectionManager : IConnectionManager
    {
        #region Abstract Methods for GetConnectionItems

        /// <summary>
        /// Whether the device connection is up
        /// </summary>
        public abstract bool IsOnline { get; }

        /// <summary>
        /// Whether device is connected to WiFi
        /// </summary>
        public abstract bool IsWiFiConnected { get; }

             /// <summary>
        /// Whether device is connected to a roaming
        /// </summary>
        public abstract bool IsRoaming { get; }

        #endregion

        /// <summary>
        /// List of supported connections, they exist as wifi, 3g...
        /// </summary>
        private List<IConnection> connections;

        /// <summary>
        /// Set only by ConnectInternal on success and cleared by DisconnectInternal; null while no
        /// link is up.
        /// </summary>
        private IConnection _CurrentConnection;
        /// <summary>
        /// Fixed false in the shown code, so every connection is usable.
        /// </summary>
        private bool _DontUseGprs;
        // Internal flag to handle nested connection uses
        /// <summary>
        /// Keeps track of the levels of nested connections
        /// </summary>
        private int _NestedConnectionLevel;

        /// <summary>
        /// Initializes a new instance of the ConnectionManager class
        /// </summary>
        public ConnectionManager()
        {
            _CurrentConnection = null;
            _DontUseGprs = false;
            // Initializes the nested connection vars
            _NestedConnectionLevel = 0;
            App.Instance.Logger.Write("Conn: New", LogType.Connection, LogLevel.Normal);
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionManager class
        /// </summary>
        /// <param name="connections">List of available connections</param>
        public ConnectionManager(List<IConnection> connections)
            : this()
        {
            this.connections = connections;
        }

        /// <summary>
        /// Gets the number of nested levels of connection
        /// </summary>
        public int NestedConnectionLevel
        {
            get { return _NestedConnectionLevel; }
        }

        /// <summary>
        /// Gets the current active connection, if any is enabled.
        /// </summary>
        public IConnection CurrentConnection
        {
            get { return _CurrentConnection; }
        }

        /// <summary>
        /// Connect to an available connection.  Supports nesting <see cref="Connect"/>; callers must
        /// call <see cref="Disconnect"/> once for every call to Connect.
        /// </summary>
        /// <return>An instance of the IConnection interface that is currently connected</return>
        public IConnection Connect()
        {
            App.Instance.Logger.Write("Conn: Connect", LogType.Connection, LogLevel.Normal);
            // Manages the nested connections checking if they were the first call
            if (_NestedConnectionLevel <= 0)
            {
                // If we have not yet connected, reset nested level to 1, and connect
                _NestedConnectionLevel = 1;
                // Outermost call only: the real connect happens here, and a failure resets the
                // level to 0 so the next call tries again.
                App.Instance.Logger.Write("Conn: Level=" + _NestedConnectionLevel.ToString(), LogType.Connection, LogLevel.Normal);
                try
                {
                    ConnectInternal();
                }
                catch
                {
                    _NestedConnectionLevel = 0;
                    throw;
                }
                // Nested calls return this same object without checking that it is still
                // connected.
                return _CurrentConnection;
            }
            else
            {
                // If we were already connected, simply increase the nested level count
                _NestedConnectionLevel++;
                App.Instance.Logger.Write("Conn: Level=" + _NestedConnectionLevel.ToString(), LogType.Connection, LogLevel.Normal);
                // Example: three Connect calls give level 3; only the third Disconnect drops the
                // link.
                return _CurrentConnection;
            }
        }

        /// <summary>
        /// Disconnect from the connected device or terminates the nested connection
        /// </summary>
        public void Disconnect()
        {
            App.Instance.Logger.Write("Conn: Disconnect", LogType.Connection, LogLevel.Normal);
            // Manages the nested connections checking if they were the first call
            if (_NestedConnectionLevel <= 1)
            {
                // If we were already disconnected, reset nested level to 0, and disconnect
                _NestedConnectionLevel = 0;
                App.Instance.Logger.Write("Conn: Level=" + _NestedConnectionLevel.ToString(), LogType.Connection, LogLevel.Normal);
                DisconnectInternal();
            }
            else
            {
                // If we were still connected, simply decrement the nested level count
                _NestedConnectionLevel--;
                App.Instance.Logger.Write("Conn: Level=" + _NestedConnectionLevel.ToString(), LogType.Connection, LogLevel.Normal);
            }
        }

        /// <summary>
        /// Get the list of connection definitions
        /// </summary>
        public IEnumerable<IConnection> UsableConnections
        {
            get
            {
                List<IConnection> conns = new List<IConnection>();
                // Throws if the parameterless constructor was used, since the list is then never
                // assigned.
                foreach (IConnection conn in connections)
                    if (!_DontUseGprs || !conn.UsesGprs)
                        conns.Add(conn);
                return conns;
            }
        }

        /// <summary>
        /// Whether the device is connected
        /// </summary>
        public bool IsConnected
        {
            get
            {
                IEnumerable<IConnection> conns = UsableConnections;
                
				foreach (IConnection conn in conns) 
                    if (conn.IsConnected) 
                        return true;

                return false;
            }
        }

        /// <summary>
        /// Get the list of active connections
        /// </summary>
        public IConnection[] ActiveConnections
        {
            get
            {
                ArrayList activeConnections = new ArrayList();
                foreach (IConnection conn in UsableConnections)
                    if (conn.IsConnected)
                        activeConnections.Add(conn);

                return (IConnection[])activeConnections.ToArray(typeof(IConnection));
            }
        }

        /// <summary>
        /// Connect to an available connection
        /// </summary>
        /// <return>An instance of the IConnection interface that is currently connected</return>
        private IConnection ConnectInternal()
        {
            // Drops any previous link first, so at most one connection is current.
            DisconnectInternal();
            App.Instance.Logger.Write("Conn: ConnectInternal", LogType.Connection, LogLevel.Normal);
            bool connected = false;
            ArrayList conn_exceptions = new ArrayList();

            // Wether we tried to connect, and it is up to the connection to decide to reuse the "connected" state or to really connect
            foreach (IConnection conn in UsableConnections)
            {
                try
                {
                    App.Instance.Logger.Write("Conn: (" + conn.Name + ").Connect", LogType.Connection, LogLevel.Normal);
                    conn.Connect();
                    _CurrentConnection = conn;

                    App.Instance.Logger.Write("Conn: (" + conn.Name + ") connected", LogType.Connection, LogLevel.Normal);
                    connected = true;
                    break;                    
                }
                catch (Exception e)
                {
                    App.Instance.Logger.Write("Conn: (" + conn.Name + ") not connected (" + e.Message + ")", LogType.Connection, LogLevel.Normal);
                    // Individual failures are collected but the exception thrown below carries
                    // only a generic message.
                    conn_exceptions.Add(e);
                }

            }

            if (connected)
                return _CurrentConnection;
            else
                throw new ConnectionException("Unable to connect");
        }

        /// <summary>
        /// Disconnect the current connection, if any
        /// </summary>
        private void DisconnectInternal()
        {
            App.Instance.Logger.Write("Conn: DisconnectInternal", LogType.Connection, LogLevel.Normal);
            if (_CurrentConnection != null)
            {
                App.Instance.Logger.Write("Conn: (" + _CurrentConnection.Name + ").Disconnect", LogType.Connection, LogLevel.Normal);
                _CurrentConnection.Disconnect();
                _CurrentConnection = null;
            }
        }
        
        /// <summary>
        /// Retrieve the String extended representation of the device IP address, including ipv4 and ipv6 addresses
        /// </summary>
        /// <returns>A string representing the local device ip address</returns>
        public string GetIpAddress()
        {
            string strIPAddress = "";
            IPAddress[] localAddr = null;

            try
            { 
                // Name resolution failures are swallowed and yield "".
                localAddr = Dns.GetHostEntry(Dns.GetHostName()).AddressList; 
            }
            catch (Exception)
            { 
            }

            if (localAddr == null)
                strIPAddress = "";
            else
            {
                switch (localAddr.Length)
                {
                    case 0:
                        return "";
                    case 1:
                        return localAddr[0].ToString();
                    default:
                        foreach (IPAddress localIPAddress in localAddr)
                            strIPAddress += localIPAddress.ToString() + " ";                        
                        // Addresses are joined with single spaces; the trailing space is trimmed.
                        // Example: two addresses give "a b".
                        return strIPAddress.Substring(0, strIPAddress.Length - 1);                        
                }
            }
            return "";
        }

    }
}
