namespace TaltaTor.Core.Base
{
    /// <summary>
    /// The device configuration read from config.xml (see Config for the keys).
    /// </summary>
    public interface IConfig
    {
        void LoadConfig();

        string ServerIpPub { get; }

        string WebServiceUrl { get; }

        string DownloadUrl { get; }

        string WebApiBaseUrl { get; }

        int SyncRequestTimeoutSeconds { get; }

        string DatabaseDirectory { get; }

        string FullSyncTempDirectory { get; }

        string LoggerType { get; }

        int SyncLogLevel { get; }

        int ConnLogLevel { get; }

        int PdaLogLevel { get; }

        int MaxOfflineDays { get; }
    }
}
