/*
 * Android implementation of the core Application base. It supplies the platform services the base
 * asks for through its Initialize_ overrides: database, config, logger, web client, scanner, GPS,
 * connections, timers and the task scheduler. The constructor installs global unhandled-exception
 * hooks. The UI helpers post their work to the main activity with RunOnUiThread, and Confirm
 * blocks a worker thread until a dialog button writes the static ConfirmState. ManageException
 * turns exception types and server error codes into alert messages, while MPApp gives static
 * access by casting the core App.Instance to this class.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Widget;
using Plugin.CurrentActivity;
using System;
using Environment = System.Environment;
using TaltaTor.Core.Base;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Connection;
using TaltaTor.Core.CustomSettingsProviders;
using TaltaTor.Core.Logging;
using ValvaRex.Barcode;
using ValvaRex.Core.Android.WebApiClient;
using ValvaRex.Data;
using ValvaRex.Logger;
using ValvaRex.Utils;
using TaltaTor.Core.Data;
using ValvaRex.Core.Base;
using ValvaRex.Core.WebApiClient;
using ValvaRex.Enums.Model;
using TaltaTor.Core.Timers;
using Intermec.Aidc;
using TaltaTor.Core.TaskSchedulerProvider;
using Android.Graphics;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using TaltaTor.Core.Gps;
using Android.Locations;
using ValvaRex.Gps;
using Plugin.Iconize;
using Plugin.Iconize.Fonts;
using System.Collections.Generic;
using System.IO;
using ValvaRex.Resources;
using ValidateFormulaException = TaltaTor.Core.Base.Exceptions.ValidateFormulaException;
using GenericException = TaltaTor.Core.Base.Exceptions.GenericException;

namespace ValvaRex.Base
{
    class AndroidApplication : TaltaTor.Core.Base.Application
    {
        private AppForm _mainActivity;
        public AppForm mainActivity
        {
            get
            {
                return _mainActivity;
            }
            set
            {
                _mainActivity = value;
            }
        }

        private ValvaRexThreadUncaughtExceptionHandler _ValvaRexUncaughtExceptionHandler;

        public ValvaRexThreadUncaughtExceptionHandler ValvaRexUncaughtExceptionHandler
        {
            get { return _ValvaRexUncaughtExceptionHandler; }
            set
            {
                _ValvaRexUncaughtExceptionHandler = value;
                // Assigning this property also installs the handler as Java's process-wide default
                // uncaught-exception handler, so replacing the value replaces the global hook.
                Java.Lang.Thread.DefaultUncaughtExceptionHandler = value;
            }
        }

        private ISerilogLogger _Logger;

        public override ISerilogLogger SerilogLogger
        {
            get {
                // Reading this property never yields null. A null field, including one assigned
                // explicitly, is replaced by a new LogEntriesLogger on the next read.
                if (_Logger == null)
                    _Logger = new LogEntriesLogger("");
                return _Logger;
            }
            set {
                _Logger = value;
            }
        }

        private string _VersionNumber = "";
        public string VersionNumber
        {
            get { return _VersionNumber; }
            set { _VersionNumber = value; }
        }

        private string _VersionName = "";
        public string VersionName
        {
            get { return _VersionName; }
            set { _VersionName = value; }
        }
        public string VersionFullName
        {
            get
            {
                // For example, VersionName "2.1" and VersionNumber "45" give "2.1 rev 45".
                return VersionName + " rev " + VersionNumber;
            }
        }

        private System.Version _version;

        /// <summary>
        /// Serialises Confirm calls so that only one of them at a time resets and waits on the
        /// shared ConfirmState.
        /// </summary>
        private readonly object syncklock = new object();

        public AndroidApplication(AppForm mainActivity)
        {
            this.mainActivity = mainActivity;
            // Exceptions surfacing through the Android runtime are written to the core logger and
            // to the Serilog logger.
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                App.Instance.Logger.Write("UNHANDLED EXCEPTION IN UI THREAD: \r\n" + e.Exception, LogType.Default, LogLevel.Normal);
                if (MPApp.Instance.SerilogLogger == null)
                {
                    MPApp.Instance.SerilogLogger = new LogEntriesLogger("");
                }
                MPApp.Instance.SerilogLogger.Error("UNHANDLED EXCEPTION IN UI THREAD:" + e.Exception.ToString());
            };

            // Handles exceptions unhandled on any managed thread. Besides logging them twice, it
            // posts a short toast to the main activity held in _mainActivity.
            System.AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                App.Instance.Logger.Write("UNHANDLED EXCEPTION FROM THREAD: \r\n" + e.ExceptionObject, LogType.Default, LogLevel.Normal);
                if (MPApp.Instance.SerilogLogger == null)
                {
                    MPApp.Instance.SerilogLogger = new LogEntriesLogger("");
                }
                MPApp.Instance.SerilogLogger.Error("UNHANDLED EXCEPTION IN UI THREAD:" + e.ExceptionObject);
                _mainActivity.RunOnUiThread(() =>
                {
                    Toast.MakeText(_mainActivity, "Unhadled Exception was thrown", ToastLength.Short).Show();
                });
            };
        }

        public override ILangManager Lang
        {
            get => _lang;
            set => _lang = value;
        }

        protected override ILangManager Initialize_Lang(IDb database, string languageName)
        {
            return new MPLangManager(database, languageName);
        }

        protected override IDb Initialize_Db()
        {
            IDb db = new SQLiteDb();

            try
            {
                bool dbCorrupted = false;

                try
                {
                    // A failing Connect is treated as corruption, so the database is rebuilt
                    // rather than the error propagating.
                    db.Connect();
                }
                catch
                {
                    dbCorrupted = true;
                }

                if (!dbCorrupted)
                {
                    if (this.VersionNumber != SharedPreferencesUtil.GetSwVersionOfLastPragmaCheck(this.mainActivity))
                    {
                        // QUICK_CHECK answers "ok" for a sound file. Any other text, compared
                        // upper-cased, marks the database as corrupt.
                        dbCorrupted = db.QueryValue<string>("PRAGMA QUICK_CHECK", "").ToUpper() != "OK";

                        SharedPreferencesUtil.StoreSwVersionOfLastPragmaCheck(this.mainActivity, VersionNumber);
                    }
                    else
                    {
                        try
                        {
                            // On ordinary starts, the database counts as sound when this users
                            // table can still be queried.
                            db.QueryExec("select * from adm01_users");
                        }
                        catch (Exception)
                        {
                            dbCorrupted = true;
                        }
                    }
                }

                if (dbCorrupted)
                {
                    // Rebuilding leaves an empty database, so the stored login flag is cleared
                    // first and the user has to log in again.
                    SharedPreferencesUtil.StoreLoggedIn(_mainActivity, false);

                    // The order matters: disconnect before deleting the file, then create and
                    // reconnect so the returned db is usable.
                    db.Disconnect();
                    db.DeleteDatabase();
                    db.CreateDatabase();
                    db.Connect();

                    this.Logger.Write("WARNING: Database has been restored due to corruption", LogType.Default, LogLevel.Silent);
                }
            }
            catch (Exception ex)
            {
                // A failure during the recovery itself goes back to the caller.
                throw ex;
            }

            return db;
        }

        protected override IConfig Initialize_Config()
        {
            // On the first boot of a new version, the existing config.xml is deleted so the asset
            // copy below recreates it. Saving AppInfo.Version then makes IsFirstBoot false on
            // later starts.
            if (IsFirstBoot)
            {
                if (File.Exists(AppConstants.FilesDir + "config.xml"))
                    File.Delete(AppConstants.FilesDir + "config.xml");
                AppInfo.Version = VersionNumber;
                AppInfo.SaveToFile();
            }

            // Copies config.xml from the app assets into the files directory, and MPConfig then
            // reads its settings.
            ResourceManager.CreateTextFileFromAsset(new FileInfo(AppConstants.FilesDir + "config.xml"), mainActivity, false);

            var returnVal = new MPConfig();
            var mydbdirConfig = returnVal.DatabaseDirectory;
            return returnVal;
        }

        protected override StoreConfig Initialize_StoreConfig()
        {
            var store = new StoreConfig(TStore.ANDROID, MPApp.Instance.VersionNumber, 8);
            return store;
        }

        protected override ILogger Initialize_Logger()
        {
            // Config.LoggerType is parsed ignoring case, so "file" selects the FileSystemLogger
            // writing log.txt in the ValvaRex directory. A name that is not a LoggerType member
            // makes Enum.Parse throw, and a member matching none of the three checks gets a
            // ConsoleLogger.
            if ((LoggerType)Enum.Parse(typeof(LoggerType), Config.LoggerType, true) == LoggerType.Console)
                return new ConsoleLogger();

            if ((LoggerType)Enum.Parse(typeof(LoggerType), Config.LoggerType, true) == LoggerType.File)
            {
                List<string> providers = new List<string>();
                return new FileSystemLogger(System.IO.Path.Combine(FileManager.ValvaRexDirectoryPath, "log.txt"));
            }

            if ((LoggerType)Enum.Parse(typeof(LoggerType), Config.LoggerType, true) == LoggerType.DB)
                return new DBLogger();

            return new ConsoleLogger();
        }

        protected override IWebApiClient Initialize_WebApiClient()
        {
            // The login and logout paths are relative to the WebApiBaseUrl from config.
            return new WebApiClient(_config.WebApiBaseUrl, "Authentication/Login", "Authentication/Logout");
        }

        protected override IApplicationCustomSettingsProvider Initialize_CustomSettingsProvider()
        {
            return new ApplicationCustomSettingsProvider(new ValvaRex.Workflows.Serializators.SerializatorFactory(), Logger);
        }

        protected override IDevice Initialize_Device()
        {
            return new MPDevice();
        }

        protected override ITDoxGps InitializeGps()
        {
            return new ValvaRexGps(mainActivity, CustomSettingsProvider, new GpsManager());
        }

        protected override IConnectionManager Initialize_Connections()
        {
            var connectionList = new List<IConnection>();
            connectionList.Add(new BaseConnection());

            // The connection manager is built with a list holding only a BaseConnection.
            return new ValvaRex.Connection.AndroidNetworkConnectionManager(connectionList);
        }

        public override SQLite.Net.SQLiteConnection InitializeSQLiteConnection()
        {
            // Opens db.sd3 in the configured database directory read/write, creating it if absent.
            // NoMutex opens it without SQLite's per-connection mutex.
            return new SQLite.Net.SQLiteConnection(new SQLite.Net.Platform.XamarinAndroid.SQLitePlatformAndroidN(), System.IO.Path.Combine(App.Instance.Config.DatabaseDirectory, "db.sd3"), SQLite.Net.Interop.SQLiteOpenFlags.ReadWrite | SQLite.Net.Interop.SQLiteOpenFlags.Create | SQLite.Net.Interop.SQLiteOpenFlags.NoMutex);
        }

        protected override IBarcodeReader Initialize_Scanner()
        {
            // Uses the application context rather than the activity, so the reader is not tied to
            // one activity instance.
            return BarcodeFactory.GetImplementation(Android.App.Application.Context);
        }

        protected override ITimerManager Initialize_TimerManager()
        {
            return new TimerManager();
        }

        protected override ITaskSchedulerProvider Initialize_TaskSchedulerProvider()
        {
            ITaskSchedulerProvider returnProvider = null;

            // The provider is constructed on the UI thread. When this runs on the UI thread
            // already, RunOnUiThread executes the action at once and the loop exits immediately.
            _mainActivity.RunOnUiThread(() =>
            {
                returnProvider = new TaskSchedulerProvider();
            });

            // From a worker thread, the loop spins until the main looper has run the posted action
            // and assigned returnProvider.
            do
            { }
            while (returnProvider == null);

            return returnProvider;
        }

        public override bool IsFirstBoot
        {
            get
            {
                // True whenever the version saved in AppInfo differs from the running
                // VersionNumber. For example, "44" saved with "45" running stays true until
                // Initialize_Config saves "45".
                return AppInfo.Version != VersionNumber;
            }
        }

        public void Alert(string msg)
        {
            this.Alert(MPApp.Instance.mainActivity, "Warning", msg, TaltaTor.Core.Base.SoundsEnum.Sounds.Egg);
        }

        public void Alert(Context context, string msg)
        {
            this.Alert(context, "Warning", msg, TaltaTor.Core.Base.SoundsEnum.Sounds.Egg);
        }

        public void Alert(Context context, string title, string msg)
        {
            this.Alert(context, title, msg, TaltaTor.Core.Base.SoundsEnum.Sounds.Egg);
        }

        public void Alert(string msg, TaltaTor.Core.Base.SoundsEnum.Sounds sAudio)
        {
            this.Alert(MPApp.Instance.mainActivity, "Warning", msg, sAudio);
        }

        public void Alert(Context context, string title, string msg, TaltaTor.Core.Base.SoundsEnum.Sounds sAudio)
        {
            // A leading "^" marks a translation key. For example, "^Saved {0}|||3" loses the caret
            // and is translated and formatted, while any other text is shown as given.
            if (msg.StartsWith("^"))
                msg = this.TranslateMessageWithParams(msg.Substring(1));

            // The dialog is built and shown on the UI thread, so Alert can be called from any
            // thread and returns without waiting for the user.
            MPApp.Instance.mainActivity.RunOnUiThread(() =>
            {
                var alert = new Android.App.AlertDialog.Builder(context).Create();
                alert.SetTitle(title);
                alert.SetMessage(msg);
                alert.SetCanceledOnTouchOutside(true);
                alert.Show();
            });
        }

        public bool Confirm(string message)
        {
            return Confirm(message, TaltaTor.Core.Base.SoundsEnum.Sounds.Egg);
        }

        public bool Confirm(string message, TaltaTor.Core.Base.SoundsEnum.Sounds sounds)
        {
            // Confirm waits for a button press that the main thread has to deliver. Running it on
            // that thread could never finish, so it throws a GenericException instead.
            if (Android.OS.Looper.MyLooper() == Android.OS.Looper.MainLooper)
            {
                throw new GenericException(Lang.GetTranslation("Confirm non può essere lanciato dal Thread principale... usare ThreadPool.QueueUserWorkItem (o => codice che esegue il Confirm );"));
            }

            lock (syncklock)
            {
                // ConfirmState is reset so the loop waits for this dialog's answer and not an
                // earlier one.
                ConfirmState = null;

                MPApp.Instance.mainActivity.RunOnUiThread(() =>
                {
                    MPApp.Instance.OpenConfirm(message);
                }
                );

                do
                {
                    // wait for answer
                }
                while (ConfirmState == null);

                // Only the exact string "true" written by the Yes button counts as confirmation.
                if (ConfirmState == "true")
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Shared between Confirm and the callbacks of OpenConfirm(string): it is null while
        /// waiting and "true" or "false" after a button press. Being static, it is shared by every
        /// instance.
        /// </summary>
        public static string ConfirmState;

        public void OpenConfirm(string title, string Message, EventHandler<DialogClickEventArgs> yesCallback, EventHandler<DialogClickEventArgs> noCallback)
        {
            Android.App.AlertDialog builder = new AlertDialog.Builder(MPApp.Instance.mainActivity).Create();
            // A non-cancelable dialog cannot be dismissed with the back key, so only the buttons
            // close it.
            builder.SetCancelable(false);
            builder.SetTitle(title);
            builder.SetMessage(Message);
            // Add the buttons
            builder.SetButton(MPApp.Lang.GetTranslation("Yes"), yesCallback);
            builder.SetButton2(MPApp.Lang.GetTranslation("No"), noCallback);
            // Create the AlertDialog
            builder.Show();
        }

        public void OpenConfirm(string Message, EventHandler<DialogClickEventArgs> yesCallback, EventHandler<DialogClickEventArgs> noCallback)
        {
            Android.App.AlertDialog builder = new AlertDialog.Builder(MPApp.Instance.mainActivity).Create();
            // Non-cancelable, so the only way out is one of the two buttons. This guarantees that
            // OpenConfirm(string) sets ConfirmState and Confirm's loop ends.
            builder.SetCancelable(false);
            builder.SetTitle(MPApp.Lang.GetTranslation("Confirm"));
            builder.SetMessage(Message);
            // Add the buttons
            builder.SetButton(MPApp.Lang.GetTranslation("Yes"), yesCallback);
            builder.SetButton2(MPApp.Lang.GetTranslation("No"), noCallback);
            // Create the AlertDialog
            builder.Show();
        }

        public void OpenConfirm(string Message)
        {
            // Wires Yes and No to ConfirmState, which is what Confirm polls.
            OpenConfirm(Message, (sender, eventArgs) =>
            {
                ConfirmState = "true";
            }, (sender, eventArgs) =>
            {
                ConfirmState = "false";
            });
        }

        private string TranslateMessageWithParams(string message)
        {
            if (string.IsNullOrEmpty(message))
                return "";

            // Text before the first "|||" is the translation key used as a format string, and text
            // after it is split on "|" into arguments.
            int paramsPosition = message.IndexOf("|||");

            // Without "|||", the whole message is simply translated.
            if (paramsPosition == -1)
                return this.Lang.GetTranslation(message);

            try
            {
                string messageFixed = message.Substring(0, paramsPosition);
                string messageParams = message.Substring(paramsPosition + "|||".Length);

                // Splitting always gives at least one element. "Key|||" gives one empty argument,
                // and "Saved {0} of {1}|||3|10" gives "3" and "10", producing the translated
                // "Saved 3 of 10".
                string[] paramList = messageParams.Split(System.Convert.ToChar("|"));

                if (paramList == null)
                    paramList = new string[] { };

                switch (paramList.Length)
                {
                    case 0:
                        return this.Lang.GetTranslation(messageFixed);
                    case 1:
                        return String.Format(this.Lang.GetTranslation(messageFixed), paramList[0]);
                    case 2:
                        return String.Format(this.Lang.GetTranslation(messageFixed), paramList[0], paramList[1]);
                    case 3:
                        return String.Format(this.Lang.GetTranslation(messageFixed), paramList[0], paramList[1], paramList[2]);
                    case 4:
                        return String.Format(this.Lang.GetTranslation(messageFixed), paramList[0], paramList[1], paramList[2], paramList[3]);
                    default:
                        // With five or more arguments, only the first four are passed to
                        // String.Format.
                        return String.Format(this.Lang.GetTranslation(messageFixed), paramList[0], paramList[1], paramList[2], paramList[3]);
                }
            }
            catch (Exception e)
            {
                // A format error, such as a translation using {1} with only one argument, is
                // logged. The raw message, "|||" part included, is then translated instead.
                this.Logger.Write("TranslateMessageWithParams " + e, LogType.Default, LogLevel.Normal);
                return this.Lang.GetTranslation(message);
            }
        }

        public void ManageException(Exception ex)
        {
            ManageException(ex, null);
        }

        public void ManageException(Exception ex, Activity loginForm)
        {
            // An AggregateException with exactly one inner exception is unwrapped, so the inner
            // type picks the branch. One with several inner exceptions falls through to the
            // generic branch at the end.
            if (ex is System.AggregateException && (ex as System.AggregateException).InnerExceptions.Count == 1)
            {
                ex = ((System.AggregateException)ex).InnerExceptions[0];
            }

            // For WsException, the message is a server code. For known codes, translations are
            // used only once the database is initialized, because the language manager is built on
            // the database. Before that, the Android string resources are used.
            if (ex is TaltaTor.Core.Sync.WsException)
            {
                switch (ex.Message)
                {
                    case "WrongVersion":
                        this.mainActivity.RunOnUiThread(() =>
                        {
                            this.WrongVersionAlert();
                        });
                        break;
                    case "WrongPassword":
                        this.mainActivity.RunOnUiThread(() =>
                        {
                            MPApp.Instance.Alert((_databaseSettings.IsDbInitialized ? App.Instance.Lang.GetTranslation("Wrong password") : mainActivity.Resources.GetText(Resource.String.nlogin_passerrato)));
                        });
                        break;
                    case "NoGrants":
                        this.mainActivity.RunOnUiThread(() =>
                        {
                            MPApp.Instance.Alert((_databaseSettings.IsDbInitialized ? App.Instance.Lang.GetTranslation("User disabled") : mainActivity.Resources.GetText(Resource.String.server_nogrants)));
                        });
                        break;
                    case "NoActiveCenters":
                        this.mainActivity.RunOnUiThread(() =>
                        {
                            MPApp.Instance.Alert((_databaseSettings.IsDbInitialized ? App.Instance.Lang.GetTranslation("Your user has no valid companies. Please check whether you confirmed your registration or your contract expired.") : mainActivity.Resources.GetText(Resource.String.server_nocenters)));
                        });
                        break;
                    case "CheckClientTime":
                        this.mainActivity.RunOnUiThread(() =>
                        {
                            MPApp.Instance.Alert((_databaseSettings.IsDbInitialized ? App.Instance.Lang.GetTranslation("Error during synchronization. Configure Time on your device.") : mainActivity.Resources.GetText(Resource.String.server_checkclienttime)));
                        });
                        break;
                    case "UnknownUser":
                        this.mainActivity.RunOnUiThread(() =>
                        {
                            MPApp.Instance.Alert((_databaseSettings.IsDbInitialized ? App.Instance.Lang.GetTranslation("User not found") : mainActivity.Resources.GetText(Resource.String.server_unknownuser)));
                        });
                        break;

                    case "SyncError":
                        this.mainActivity.RunOnUiThread(() =>
                        {
                            MPApp.Instance.Alert(App.Instance.Lang.GetTranslation("Error during synchronization"));
                        });
                        break;
                    case "TrialCenterInstancesExceed":
                        string msgExceed = (_databaseSettings.IsDbInitialized ? App.Instance.Lang.GetTranslation("The archive contains more than {0} instances. Please wait for the periodic cleaning of the archive or delete some instances from Report section in the WEBAPP or switch to a paid version.") : mainActivity.Resources.GetText(Resource.String.server_trialcenterinstancesexceed));
                        // Fills {0} with the server's trial limit. For example, a limit of 100
                        // reads "more than 100 instances".
                        msgExceed = string.Format(msgExceed, ServerConfig.TrialMaxInstances);

                        this.mainActivity.RunOnUiThread(() =>
                        {
                            MPApp.Instance.Alert(msgExceed);
                        });
                        break;
                    default:
                        // An unknown code without spaces is treated as a translation key. A
                        // message containing a space is shown raw after a translated "Server
                        // returns:" line.
                        if (ex.Message.IndexOf(" ") == -1)
                        {
                            this.mainActivity.RunOnUiThread(() =>
                            {
                                MPApp.Instance.Alert(App.Instance.Lang.GetTranslation(ex.Message));
                            });
                            break;
                        }

                        this.mainActivity.RunOnUiThread(() =>
                        {
                            MPApp.Instance.Alert(App.Instance.Lang.GetTranslation("Server returns:") + Environment.NewLine + ex.Message);
                        });
                        break;
                }
                // The WsException branch only alerts and writes nothing to the logs.
                return;
            }

            // A GenericException is logged to both loggers, and its message is shown untranslated.
            if (ex is GenericException)
            {
                App.Instance.Logger.Write(ex.ToString(), LogType.Default, LogLevel.Normal);
                if (MPApp.Instance.SerilogLogger == null)
                {
                    MPApp.Instance.SerilogLogger = new LogEntriesLogger("");
                }
                MPApp.Instance.SerilogLogger.Error("GenericException: " + ex.ToString());
                this.mainActivity.RunOnUiThread(() =>
                {
                    MPApp.Instance.Alert(ex.Message);
                });

                return;
            }

            if (ex is TaltaTor.Core.Base.Exceptions.InputException)
            {
                var generic = (TaltaTor.Core.Base.Exceptions.InputException)ex;

                this.mainActivity.RunOnUiThread(() =>
                {
                    MPApp.Instance.Alert(ex.Message);
                });

                return;
            }

            // The message of a ConnectionException is used as a translation key.
            if (ex is TaltaTor.Core.Connection.ConnectionException)
            {
                this.mainActivity.RunOnUiThread(() =>
                {
                    MPApp.Instance.Alert(App.Instance.Lang.GetTranslation(ex.Message));
                });

                return;
            }

            if (ex is TaltaTor.Core.Base.Exceptions.InitializationException)
            {
                this.mainActivity.RunOnUiThread(() =>
                {
                    MPApp.Instance.Alert(ex.Message);
                });

                return;
            }

            if (ex is ValidateFormulaException)
            {
                var validateFormulaException = (ValidateFormulaException)ex;

                // The Message becomes a translated header. The translated Code has its {0}, {1},
                // ... placeholders replaced by Parameters in order, so "Field {0} is empty" with
                // ["Qty"] gives "Field Qty is empty".
                string fixedMessage = App.Instance.Lang.GetTranslation(validateFormulaException.Message) + Environment.NewLine;
                string userMessage = App.Instance.Lang.GetTranslation(validateFormulaException.Code);
                for (int indx = 0; indx < validateFormulaException.Parameters.Count; indx++)
                {
                    userMessage = userMessage.Replace("{" + indx + "}", validateFormulaException.Parameters[indx]);
                }

                // The formula and stack trace go only to the log, while the user sees the header
                // and the user message. This line reads InnerException.StackTrace, so this branch
                // expects an inner exception.
                string message = userMessage 
                    + Environment.NewLine
                    + "Formula: " + validateFormulaException.Formula
                    + Environment.NewLine
                    + "Stack trace: " + validateFormulaException.InnerException.StackTrace;
                App.Instance.Logger.Write(message, LogType.Default, LogLevel.Normal);
                this.mainActivity.RunOnUiThread(() =>
                {
                    MPApp.Instance.Alert(fixedMessage + userMessage);
                });

                return;
            }

            if (ex is WebApiException)
            {
                this.mainActivity.RunOnUiThread(() =>
                {
                    MPApp.Instance.Alert(ex.Message);
                });

                return;
            }

            // Any other exception is logged in full to both loggers, and the user sees only a
            // generic translated message. The wrapping exception keeps the original as its inner
            // exception, but only its Message is shown.
            App.Instance.Logger.Write(ex.ToString(), LogType.Default, LogLevel.Normal);
            if (MPApp.Instance.SerilogLogger == null)
            {
                MPApp.Instance.SerilogLogger = new LogEntriesLogger("");
            }
            MPApp.Instance.SerilogLogger.Error("ManagedException: " + ex.ToString());
            var exception = new Exception(MPApp.Lang.GetTranslation("There was an error attempting this operation, try to reboot the application. If the problem persists, contact our support."), ex);

            this.mainActivity.RunOnUiThread(() =>
            {
                MPApp.Instance.Alert(exception.Message);
            });
        }

        private void WrongVersionAlert()
        {
            var dlg = new Android.App.AlertDialog.Builder(MPApp.Instance.mainActivity).Create();
            dlg.SetTitle(MPApp.Lang.GetTranslation("Warning"));
            dlg.SetMessage(MPApp.Instance.Lang.GetTranslation("Installed ValvaRex version is outdated. Please update it from your store"));
            // The button opens the store app's details page for this package. When no activity can
            // handle the market scheme, it falls back to the web address of the same page.
            dlg.SetButton(MPApp.Instance.Lang.GetTranslation("Download from Google Play"), (s, e) =>
            {
                string appPackageName = mainActivity.ApplicationContext.PackageName;
                try
                {
                    mainActivity.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=" + appPackageName)));
                }
                catch (ActivityNotFoundException)
                {
                    mainActivity.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + appPackageName)));
                }
            });
            dlg.Show();
        }
    }

    /// <summary>
    /// Static access to the running application. Instance casts the core App.Instance to
    /// AndroidApplication, so it throws InvalidCastException if another Application type is
    /// installed, and Lang likewise casts to the MPLangManager that Initialize_Lang creates.
    /// </summary>
    static class MPApp
    {
        public static AndroidApplication Instance
        {
            get { return (AndroidApplication)TaltaTor.Core.Base.App.Instance; }
            set { TaltaTor.Core.Base.App.Instance = value; }
        }

        public static MPLangManager Lang
        {
            get { return (MPLangManager)Instance.Lang; }
        }

        public static void ManageException(Exception ex)
        {
            ManageException(ex, null);
        }

        public static void ManageException(Exception ex, Activity sender)
        {
            Instance.ManageException(ex, sender);
        }

        /// <summary>
        /// Writes the exception to the app's log, or to the console while no logger is set up yet,
        /// then runs the callback, also when writing fails.
        /// </summary>
        public static void LogException(Exception ex, Activity sender, Action onLogged)
        {
            try
            {
                // For example, a sender of type MainActivity gives "MainActivity: " followed by
                // the exception text.
                string message = (sender != null ? sender.GetType().Name + ": " : "") + ex;
                // A null App.Instance casts to null, so the console fallback also covers the time
                // before the application object exists.
                if (Instance != null && Instance.Logger != null)
                    Instance.Logger.Write(message, LogType.Default, LogLevel.Normal);
                else
                    Console.WriteLine(message);
            }
            finally
            {
                // The callback runs in finally, and an exception from writing still propagates
                // after the callback has run.
                if (onLogged != null)
                    onLogged();
            }
        }
    }
}
