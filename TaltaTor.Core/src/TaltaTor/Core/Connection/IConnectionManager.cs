namespace TaltaTor.Core.Connection
{
    /// <summary>
    /// Opens and closes the device's network link; Connect calls nest and each needs a Disconnect.
    /// </summary>
    public interface IConnectionManager
    {
        IConnection CurrentConnection { get; }

        bool IsOnline { get; }

        bool IsWiFiConnected { get; }

        bool IsRoaming { get; }

        IConnection Connect();

        void Disconnect();

        string GetIpAddress();
    }
}
