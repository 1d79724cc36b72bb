namespace TaltaTor.Core.Connection
{
    /// <summary>
    /// One way of reaching the network (wifi, mobile data...) that ConnectionManager tries in turn.
    /// </summary>
    public interface IConnection
    {
        string Name { get; }

        bool IsConnected { get; }

        bool UsesGprs { get; }

        void Connect();

        void Disconnect();
    }
}
