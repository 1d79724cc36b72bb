/*
 * Runs the login sequence, choosing between a full first synchronization, a regular online
 * synchronization and an offline local authentication, and reports each stage to subscribers.
 * Login updates a single LoginStatusEventArgs and raises it through OnLoginStatusChanged, which
 * feeds both the dictionary of progress handlers and the plain LoginStatusChanged event.
 * Synchronizer progress messages reach the same path through SynchronousProgress. LoginAsync only
 * moves Login onto the thread pool, so its status events come from that worker thread.
 */
using System;
using System.Threading.Tasks;
using TaltaTor.Core;
using TaltaTor.Core.Connection;
using TaltaTor.Core.Data;
using TaltaTor.Core.Logging;
using TaltaTor.Core.Sync;
using TaltaTor.Core.Base;
using TaltaTor.Core.Utils;
using System.Collections.Generic;

namespace TaltaTor.Core.Managers
{
  public class LoginManager : ILoginManager
  {
    private IDb _Db;
    private ISynchronizer _Synchronizer;
    private ILogger _Logger;
    private ISystemInfo _SystemInfo;
    private IDevice _Device;
    private IConfig _Config;
    private ILangManager _LangManager;

    #region IProgress EventHandling ASYNC

    private void ChangeProgressAsync(object sender, LoginStatusEventArgs eventArgs)
    {
      List<EventHandlerProgress<LoginStatusEventArgs>> handlers;
      lock (this.dictionaryOfProgressHandler)
        handlers = new List<EventHandlerProgress<LoginStatusEventArgs>>(this.dictionaryOfProgressHandler.Values);
      foreach (EventHandlerProgress<LoginStatusEventArgs> eventHandlerProgress in handlers)
        ((IEventHandlerProgress<LoginStatusEventArgs>)eventHandlerProgress).Report(sender, eventArgs);
    }

    public event Action<object, LoginStatusEventArgs> LoginStatusChangedAsync
    {
      add
      {
        lock (this.dictionaryOfProgressHandler)
        {
          // Handlers are keyed by the hash of their method, so a second subscription whose method
          // hashes the same is ignored, and removal drops whichever handler holds that key.
          if (this.dictionaryOfProgressHandler.ContainsKey(value.Method.GetHashCode()))
            return;
          this.dictionaryOfProgressHandler.Add(value.Method.GetHashCode(), new EventHandlerProgress<LoginStatusEventArgs>(this, value));
        }
      }
      remove
      {
        lock (this.dictionaryOfProgressHandler)
        {
          int hashCode = value.Method.GetHashCode();
          if (!this.dictionaryOfProgressHandler.ContainsKey(hashCode))
            return;
          this.dictionaryOfProgressHandler.Remove(hashCode);
        }
      }
    }
    #endregion IProgress EventHandling ASYNC

    #region IProgress EventHandling SYNC

    public event LoginStatusEventHandler LoginStatusChanged;

    private void OnLoginStatusChanged(object sender, LoginStatusEventArgs eventArgs)
    {
      this.ChangeProgressAsync(this, eventArgs);
      if (this.LoginStatusChanged == null)
        return;
      this.LoginStatusChanged(sender, eventArgs);
    }
    #endregion IProgress EventHandling SYNC

    private Dictionary<int, EventHandlerProgress<LoginStatusEventArgs>> dictionaryOfProgressHandler = new Dictionary<int, EventHandlerProgress<LoginStatusEventArgs>>();

    /// <summary>
    /// Overriding OnReport runs the handler at once on the reporting thread instead of posting it
    /// to the context captured by Progress&lt;T&gt;, so each status message is raised before
    /// Synchronize continues.
    /// </summary>
    private sealed class SynchronousProgress : Progress<string>
    {
      private readonly Action<string> _Handler;

      public SynchronousProgress(Action<string> handler)
      {
        _Handler = handler;
      }

      protected override void OnReport(string value)
      {
        _Handler(value);
      }
    }


    public LoginManager(IDb db, ISynchronizer sync, ISystemInfo systemInfo, IDevice device, IConfig config, ILangManager langManager, ILogger logger)
    {
      _Db = db;
      _Synchronizer = sync;
      _Logger = logger ?? new NullLogger();
      _SystemInfo = systemInfo;
      _Device = device;
      _Config = config;
      _LangManager = langManager;
    }

    /// <summary>
    /// Takes the same dependencies in a different order and no logger; the main constructor then
    /// substitutes a NullLogger.
    /// </summary>
    public LoginManager(IDb db, ISynchronizer sync, IDevice device, IConfig config, ISystemInfo systemInfo, ILangManager langManager) :
      this(db, sync, systemInfo, device, config, langManager, null)
    {

    }

    /// <summary>
    /// Does Login procedure asynch.
    /// First checks when was the last Sync and synchs or not.
    /// </summary>
    public Task LoginAsync(string username, string password, bool isAutomaticLogin)
    {
      // Exceptions thrown by Login, such as the ArgumentException for empty credentials, surface
      // through the returned Task rather than at this call.
      return Task.Run(() => this.Login(username, password, isAutomaticLogin));
    }


    public void Login(string username, string password, bool isAutomaticLogin)
    {
      // The same instance is updated and raised again at every stage, so a handler that keeps the
      // reference sees later stages too.
      LoginStatusEventArgs loginStatus = new LoginStatusEventArgs(LoginStatusEventArgs.Status.PreLogin);
      if (String.IsNullOrEmpty(username)) throw new ArgumentException("^ Please enter username and password", "username");
      if (String.IsNullOrEmpty(password)) throw new ArgumentException("^ Please enter username and password", "password");

      // Credentials go to the synchronizer first, since every branch below syncs or authenticates
      // with them.
      _Synchronizer.SetAuth(username, password);

      // If the Db file does not exist (PDA was never synchronized), always do a "First Sync":
      if (!_SystemInfo.IsDbInitialized)
      {
        try
        {
          loginStatus.IsFirstLogin = true;
          this.OnLoginStatusChanged(this, loginStatus);

          //We synchronize with server date.
          _Synchronizer.SyncTime();

          Progress<string> info = new SynchronousProgress((message) =>
          {
            loginStatus.Message = message;
            this.OnLoginStatusChanged(this, loginStatus);
          });

          loginStatus.status = LoginStatusEventArgs.Status.Synchronization;
          this.OnLoginStatusChanged(this, loginStatus);
          _Synchronizer.Synchronize(true, info);

          loginStatus.status = LoginStatusEventArgs.Status.PostLogin;
          this.OnLoginStatusChanged(this, loginStatus);
        }
        catch (Exception e)
        {
          // WsException and ConnectionException pass through. InvalidOperationException becomes
          // the first-login-must-be-online ConnectionException. Anything else becomes a
          // ConnectionException carrying the original message and the caught exception's inner
          // exception.
          if (e is WsException)
            throw e;
          if (e is ConnectionException)
            throw e;
          else if (e is InvalidOperationException)
            throw new ConnectionException("Connection problems. The first login must be online.", e);
          else
          {
            ConnectionException exception = new ConnectionException(e.Message, e.InnerException);
            throw exception;
          }
        }
      }
      else  //Not first login, so we should check if we want/have to do a synchronization.
      {
        try
        {
          loginStatus.IsFirstLogin = false;
          this.OnLoginStatusChanged(this, loginStatus);

          // The attempt time is stored before any network call, so it is recorded even when
          // synchronization fails.
          _SystemInfo.LastSyncTryLocalTime = DateTime.Now;
          // Server time is fetched only when the last sync time is earlier than today's UTC date.
          if (_SystemInfo.LastSyncTime < DateTime.UtcNow.Date)
          {
            _Synchronizer.SyncTime();
          }


          Progress<string> info = new SynchronousProgress((message) =>
          {
            loginStatus.Message = message;
            this.OnLoginStatusChanged(this, loginStatus);
          });

          // A manual login always synchronizes. An automatic one synchronizes only if the last
          // sync is earlier than today's UTC date, the installed version differs from that of the
          // last sync, or some instances are not yet synchronized. Otherwise it authenticates
          // locally through App.Instance.Synchronizer.
          if (!isAutomaticLogin)
          {
            loginStatus.status = LoginStatusEventArgs.Status.Synchronization;
            this.OnLoginStatusChanged(this, loginStatus);
            _Synchronizer.Synchronize(false, info);
          }
          else if (_SystemInfo.LastSync < DateTime.UtcNow.Date ||
             !_Device.GetInstalledVersion().Equals(_SystemInfo.SwVersionOfLastSync) ||
             Business.Instance.GetNumberOfInstancesNotSynched() > 0)
          {
            loginStatus.status = LoginStatusEventArgs.Status.Synchronization;
            this.OnLoginStatusChanged(this, loginStatus);
            _Synchronizer.Synchronize(false, info);
          }
          else
          {
            App.Instance.Synchronizer.AuthenticateLocal(username, password);
          }
          loginStatus.status = LoginStatusEventArgs.Status.PostLogin;
          this.OnLoginStatusChanged(this, loginStatus);

        }
        catch (WsException ex)
        {
          throw ex;
        }
        catch (Exception e)
        {
          // Other failures fall back to offline login only for an automatic login on the same
          // software version as the last sync; a version change or a manual login raises the
          // first-login-must-be-online error.
          if (!_Device.GetInstalledVersion().Equals(_SystemInfo.SwVersionOfLastSync))
          {
            throw new ConnectionException("Connection problems. The first login must be online.", e);
          }
          if (!isAutomaticLogin)
          {
            throw new ConnectionException("Connection problems. The first login must be online.", e);
          }
          ConnectionException exception = new ConnectionException(e.Message, e.InnerException);
          if (DateTime.Now < new DateTime(2007, 1, 1)) throw exception;  //WiFi connection, but no hotspot login (seems to open an "HTML page" with clock 01.01.07)
          // Offline login is refused once the last sync is older than MaxOfflineDays: with 3 days,
          // a sync 4 days ago throws, while one 2 days ago goes on to local authentication.
          if (_SystemInfo.LastSyncLocalTime < DateTime.Now.AddDays(-_Config.MaxOfflineDays)) throw exception;
          _Synchronizer.AuthenticateLocal(username, password);

          //Put the normal status to status Bar instead of Last sync exception.
          loginStatus.status = LoginStatusEventArgs.Status.PostLogin;
          this.OnLoginStatusChanged(this, loginStatus);
        }
      }


      //Save Login Status.
      _SystemInfo.LastLoginTime = DateTime.Now;

      // Logged in Finished
      loginStatus.status = LoginStatusEventArgs.Status.LoginFinished;
      // LoginFinished is raised, and LastLoginTime stored just before it, only when no exception
      // has left the branches above.
      this.OnLoginStatusChanged(this, loginStatus);

    }




  }
}
