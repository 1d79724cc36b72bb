/*
 * Runs a full or non-full synchronization, with optional progress reporting, exception suppression
 * and a login-form flag. It announces start, finish, status changes, password requests and version
 * mismatches through events. CurrentAction, IsWorking and LastException expose the running state
 * and the last error. Credentials come through AuthenticateLocal or SetAuth, Ping, GetServerTime
 * and SyncTime deal with the server and time, and Abort stops a running synchronization.
 */
using System;
using System.Runtime.CompilerServices;

using Newtonsoft.Json.Linq;

using TaltaTor.Core.Data;

namespace TaltaTor.Core.Sync
{
    public interface ISynchronizer
    {
        event SynchronizerDelegates.OnFinishHandler Finish;

        event SynchronizerDelegates.RequestPasswordEventHandler RequestPassword;

        event SynchronizerDelegates.OnStartHandler Start;

        event SynchronizerDelegates.StatusChangedEventHandler StatusChanged;

        event SynchronizerDelegates.WrongVersionMessageReceivedEventHandler WrongVersionMessageReceived;

        string CurrentAction { get; }

        bool IsWorking { get; }

        Exception LastException { get; }

        void AuthenticateLocal(string sUser, string sPass);

        DateTime GetServerTime();

        bool Ping();

        void Synchronize(bool isFullSync);

        void Synchronize(bool isFullSync, bool suppressExceptions);

        void Synchronize(bool isFullSync, IProgress<string> progress);

        void Synchronize(bool isFullSync, IProgress<string> progress, bool suppressExceptions, bool fromLoginForm);

        void SyncTime();

        /// <summary>
        /// Interrompe la sincronizzazione
        /// </summary>
        void Abort();

        void SetAuth(string userName, string password);

        bool IsObjectSyncronized(BObject objectToCheck);
    }
}
