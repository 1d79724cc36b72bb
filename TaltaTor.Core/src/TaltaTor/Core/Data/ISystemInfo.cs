/*
 * Groups system values: identifiers such as IMSI and PhoneNumber, timestamps for login, sync,
 * cleanup and compact, the last user name, a token, a store and version strings. Every property
 * except IsDbInitialized has a setter, and SaveSystemInfo is the only method.
 */
using System;

namespace TaltaTor.Core.Data
{
    public interface ISystemInfo
    {
        string IMSI { get; set; }

        bool IsDbInitialized { get; }

        DateTime LastCleanup { get; set; }

        DateTime LastCompact { get; set; }

        DateTime LastFullSync { get; set; }

        DateTime LastPostLoginClear { get; set; }

        DateTime LastSyncTime { get; set; }

        DateTime LastLoginTime { get; set; }

        DateTime LastSync { get; set; }

        DateTime LastSyncLocalTime { get; set; }

        DateTime LastSyncTryLocalTime { get; set; }

        string LastUserName { get; set; }

        string PhoneNumber { get; set; }

        string SwVersionOfLastSync { get; set; }

        string Token { get; set; }

        string Store { get; set; }
        string SyncVersion { get; set; }

        void SaveSystemInfo();
    }
}
