/*
 * Runs the Android app end to end against a server built in this process. Each test gets its own
 * server on a port the OS picks, with data under a per-test temp folder, and starts from an
 * emptied app files folder. Launch writes config2.xml with the server's bound address, clears
 * stored preferences and sends the launcher intent, then blocks until the login screen shows.
 * Every view read or touch goes through the instrumentation's main thread, and WaitFor polls
 * conditions there until they hold or time runs out. Dispose ends the app, then stops the server
 * and removes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using TaltaTor.Core.Base;
using ValvaRex.Server;
using ValvaRex.Tests.AppScreens;
using Xunit;

namespace ValvaRex.Tests.AppStart
{
    /// <summary>
    /// Tests here run one at a time because they share the app's fixed files folder, the static
    /// App.Instance and the process-wide ANDROID_DATA variable, which parallel tests would
    /// overwrite under each other.
    /// </summary>
    [CollectionDefinition("AppStart", DisableParallelization = true)]
    public class AppStartCollection
    {
    }

    /// <summary>
    /// The program's start on the Android stand-in as the launcher does it (WaitForm, LoginForm,
    /// ActivityCenterSelection, the menu), against the server stand-in started in this process on
    /// a free port; the app is pointed at it by config2.xml, as ConnForm writes it. Also the login
    /// screen's service menu, the DB log's way to the server and an instance's PDF.
    /// </summary>
    [Collection("AppStart")]
    public sealed class AppStartTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the GUID gives each test its own server
        /// data and Android data root; Dispose deletes the folder.
        /// </summary>
        private readonly string _Dir = Path.Combine(Path.GetTempPath(), "app-start-" + Guid.NewGuid().ToString("N"));
        private readonly Instrumentation _Host = new Instrumentation();
        private readonly WebApplication _Server;

        public AppStartTests()
        {
            // Port 0 makes the server bind a free port, and Launch reads the real address back
            // from Urls once StartAsync has run.
            _Server = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0", "--DataDirectory", Path.Combine(_Dir, "server") });
            _Server.StartAsync().GetAwaiter().GetResult();
            // The app keeps its files in the fixed folder it names; a test starts from a fresh one.
            if (Directory.Exists(AppConstants.FilesDir))
                Directory.Delete(AppConstants.FilesDir, true);
            Directory.CreateDirectory(AppConstants.FilesDir);
            Environment.SetEnvironmentVariable("ANDROID_DATA", _Dir);
        }

        /// <summary>
        /// Starts the app pointed at the server, with the further settings of config2.xml given.
        /// </summary>
        private void Launch(string settings = "")
        {
            // The file is rewritten on every launch, and settings is spliced in as raw text, so it
            // must be whole add elements; with none, the file holds only SERVER_IP_PUB.
            File.WriteAllText(Path.Combine(AppConstants.FilesDir, "config2.xml"),
                "<appSettings><add key=\"SERVER_IP_PUB\" value=\"" + _Server.Urls.First() + "\" />" + settings + "</appSettings>");
            // Clearing the static instance keeps the launched app from finding one left by an
            // earlier launch.
            TaltaTor.Core.Base.App.Instance = null;
            var context = Android.App.Application.Context;
            // A fresh install keeps no session from an earlier run.
            context.GetSharedPreferences("VALVAREX", Android.Content.FileCreationMode.Private).Edit().Clear().Commit();
            _Host.StartActivitySync(context.PackageManager.GetLaunchIntentForPackage(context.PackageName));
            // WaitForm comes first, so the wait covers its switch to LoginForm.
            WaitFor(() => Top is LoginForm);
        }

        private Activity Top => AppScreensHost.TopOf(_Host);

        private string DialogMessage => AppScreensHost.MessageOf(AppScreensHost.DialogOf(_Host));

        /// <summary>
        /// Runs f on the main thread and hands its result back through the captured local, since
        /// RunOnMainSync takes only an action.
        /// </summary>
        private T Get<T>(Func<T> f)
        {
            T value = default(T);
            _Host.RunOnMainSync(() => value = f());
            return value;
        }

        /// <summary>
        /// Polls the condition every 100 ms on the main thread, with no idle wait between polls. On
        /// timeout it fails with the top activity's type and the open dialog's message, or nothing
        /// when no dialog shows.
        /// </summary>
        private void WaitFor(Func<bool> condition, int seconds = 60)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            // A NullReferenceException counts as not yet, so a condition may reach through views
            // or instances that don't exist yet; any other exception ends the test.
            while (!Get(() => { try { return condition(); } catch (NullReferenceException) { return false; } }))
            {
                if (DateTime.UtcNow >= end)
                    Assert.Fail("timed out on " + Top?.GetType().Name + " " + DialogMessage);
                Thread.Sleep(100);
            }
        }

        private void LogIn(string user, string password)
        {
            // Both fields are set and the button clicked in one main-thread call, so the click
            // sees both texts; callers must wait for the outcome themselves.
            _Host.RunOnMainSync(() =>
            {
                Top.FindViewById<EditText>(Resource.Id.txt_da_nonative).Text = user;
                Top.FindViewById<EditText>(Resource.Id.txt_a_nonative).Text = password;
                Top.FindViewById<Button>(Resource.Id.button_avanti_nonative).PerformClick();
            });
        }

        /// <summary>
        /// Asks the adapter for a fresh view of the row (null means no view to reuse) and joins the
        /// text of every TextView under it, depth first, with spaces. It touches views, so callers
        /// run it through Get.
        /// </summary>
        private static string RowText(ListView list, int position) =>
            string.Join(" ", AppScreensHost.Descendants(list.Adapter.GetView(position, null, list)).OfType<TextView>().Select(t => t.Text));

        [Fact]
        public void LoginPickCenterAndReachTheMenuWithTheCentersModels()
        {
            Launch();
            LogIn("marco@acme.test", "marco-pw");
            // The test expects exactly two centers for this user, and the wait ends only when both
            // rows are in the list.
            WaitFor(() => Top is ActivityCenterSelection && Top.FindViewById<ListView>(Resource.Id.lstCenters).Count == 2);
            var centers = Get(() => Top.FindViewById<ListView>(Resource.Id.lstCenters));
            // The row is found by its text, not by position; Single fails if Acme South is in
            // neither row or in both.
            int south = Enumerable.Range(0, 2).Single(i => Get(() => RowText(centers, i)).Contains("Acme South"));
            _Host.RunOnMainSync(() => centers.PerformItemClick(null, south, centers.GetItemIdAtPosition(south)));
            WaitFor(() => Top is ActivityDocuments && Top.FindViewById<ListView>(Resource.Id.lstMain).Count > 0);
            var models = Get(() => Top.FindViewById<ListView>(Resource.Id.lstMain));
            Assert.Equal(2L, TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);
            Assert.Equal(1, Get(() => models.Count));
            Assert.Contains("Delivery report", Get(() => RowText(models, 0)));
        }

        [Fact]
        public void AWrongPasswordStaysOnTheLoginScreenWithTheMessage()
        {
            Launch();
            LogIn("anna@acme.test", "not-her-password");
            WaitFor(() => DialogMessage != null);
            // The expected text is the app's own string resource, so the test does not depend on
            // its wording.
            Assert.Equal(Get(() => Top.Resources.GetString(Resource.String.nlogin_passerrato)), DialogMessage);
            Assert.IsType<LoginForm>(Top);
        }

        [Fact]
        public void ARestartAfterACrashWithNoStoredLoginOpensTheLoginScreen()
        {
            // Finishes the first login screen, stores the crash flag, drops the static instance
            // and launches again. The wait needs a LoginForm other than the first, so the old one
            // left on top would not pass.
            Launch();
            var first = Top;
            _Host.RunOnMainSync(first.Finish);
            ValvaRex.Utils.SharedPreferencesUtil.StoreOnCrash(first, true);
            TaltaTor.Core.Base.App.Instance = null;
            _Host.StartActivitySync(first.PackageManager.GetLaunchIntentForPackage(first.PackageName));
            WaitFor(() => Top is LoginForm && Top != first);
        }

        /// <summary>
        /// Picks the options item titled Configure, which must be unique or Single throws, then
        /// types the code into the AlertDialog it opens and presses the positive button.
        /// </summary>
        private void EnterCode(Activity login, string code)
        {
            _Host.RunOnMainSync(() =>
            {
                var menu = AppScreensHost.OptionsMenuOf(login);
                login.OnOptionsItemSelected(Enumerable.Range(0, menu.Size()).Select(menu.GetItem).Single(i => i.TitleFormatted == "Configure"));
            });
            WaitFor(() => AppScreensHost.DialogOf(_Host) is AlertDialog);
            var ask = (AlertDialog)AppScreensHost.DialogOf(_Host);
            _Host.RunOnMainSync(() =>
            {
                ask.FindViewById<EditText>(Resource.Id.EditText1).Text = code;
                ask.GetButton((int)DialogButtonType.Positive).PerformClick();
            });
        }

        [Fact]
        public void TheConfigureCodeOpensConnFormWhoseSaveWritesTheServerAndLogger()
        {
            Launch();
            var login = Top;
            EnterCode(login, "0000");
            WaitFor(() => DialogMessage == "Wrong code");
            Assert.Same(login, Top);
            _Host.RunOnMainSync(AppScreensHost.DialogOf(_Host).Dismiss);

            // The accepted code is today's month and day, e.g. 0315 on 15 March; the 0000 above
            // can never match, since no month is 00.
            EnterCode(login, DateTime.Now.ToString("MMdd"));
            WaitFor(() => Top is ConnForm);
            // Using localhost makes the value differ from the one Launch wrote, so the assertion
            // shows that the save wrote the field's text.
            string server = _Server.Urls.First().Replace("127.0.0.1", "localhost");
            _Host.RunOnMainSync(() =>
            {
                Top.FindViewById<EditText>(Resource.Id.txtConnFormPub).Text = server;
                Top.FindViewById<Spinner>(Resource.Id.cmbLogType).SetSelection(2); // DB
                Top.FindViewById<Button>(Resource.Id.btnConnFormSave).PerformClick();
            });
            WaitFor(() => Top is LoginForm);
            // ToDictionary throws on a repeated key, so the assertions also need each key written
            // only once.
            var saved = XDocument.Load(Path.Combine(AppConstants.FilesDir, "config2.xml")).Root.Elements("add").ToDictionary(e => (string)e.Attribute("key"), e => (string)e.Attribute("value"));
            Assert.Equal(server, saved["SERVER_IP_PUB"]);
            Assert.Equal("DB", saved["LOGGER_TYPE"]);
        }

        /// <summary>
        /// The server's database is resolved from its service container on each access, and every
        /// query in these tests holds its Gate.
        /// </summary>
        private ServerDb ServerData => _Server.Services.GetRequiredService<ServerDb>();

        [Fact]
        public void TheDbLoggersRowsReachTheServerOnTheNextSync()
        {
            // The DB logger and a sync log level of 1 are in place from the start, so the login's
            // own sync already leaves rows, such as its Synchronize begin: FULL line.
            Launch("<add key=\"LOGGER_TYPE\" value=\"DB\" /><add key=\"SYNC_LOG_LEVEL\" value=\"1\" />");
            LogIn("anna@acme.test", "anna-pw");
            WaitFor(() => Top is MainMenuFormNew m && !m.IsUiBlocked);
            var device = TaltaTor.Core.Base.App.Instance;
            // The sync's XML carries a row's line ends as \n.
            string[] logged = device.Db.QueryStringArray("SELECT TX_LOG FROM SYS12_PDA_LOG").Select(l => l.Replace("\r\n", "\n")).ToArray();
            Assert.Contains(logged, l => l.EndsWith("Synchronize begin: FULL"));

            device.Synchronizer.Synchronize(false);
            lock (ServerData.Gate)
                Assert.Subset(ServerData.Select("SELECT TX_LOG FROM SYS12_PDA_LOG WHERE CD_PDA = @p", "@p", device.Device.GetCompactDeviceId()).Rows.Cast<DataRow>().Select(r => (string)r[0]).ToHashSet(), logged.ToHashSet());
        }

        [Fact]
        public void AFinishedInstanceWhoseModelAsksForItsPdfOpensTheServersPdf()
        {
            // Revision 300 is changed on the server before the app starts, so the data the app
            // receives at login already carries the Always PDF request.
            lock (ServerData.Gate)
                ServerData.Exec("UPDATE WFL02_MODELS_REVISIONS SET TX_PARAMS = @p WHERE ID_MODEL_REV = 300", "@p", "{\"PdfSetting\":{\"PdfRequest\":\"Always\"}}");
            Launch();
            LogIn("anna@acme.test", "anna-pw");
            WaitFor(() => Top is MainMenuFormNew m && !m.IsUiBlocked);
            var menu = Top;
            // The value StartNewInstance returns is discarded; the waits below track its progress
            // instead.
            _Host.RunOnMainSync(() => _ = ValvaRex.Utils.InstanceStarter.StartNewInstance(menu, 30, menu.GetType()));
            WaitFor(() => Top is ValvaRex.Forms.ActivityWorkflow && Top.FindViewById<Button>(Resource.Id.btnNext) != null);
            _Host.RunOnMainSync(() => Top.FindViewById<Button>(Resource.Id.btnNext).PerformClick());

            // What the app hands to other apps (here a PDF viewer).
            var external = (List<Intent>)typeof(Activity).Assembly.GetType("Android.App.ActivityThread").GetField("ExternalIntents", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Intent view = null;
            WaitFor(() => (view = external.LastOrDefault(i => i.Action == Intent.ActionView && i.Type == "application/pdf")) != null);
            string file = view.DataString.Substring(("content://" + menu.PackageName + ".fileprovider/files").Length);
            // The match needs the %PDF header at the very start and the text Meter reading later
            // on; (.|\n) lets it span lines, which . alone does not.
            Assert.Matches("^%PDF(.|\n)*Meter reading", File.ReadAllText(file));
        }

        public void Dispose()
        {
            // The app's activities finish and its main-thread work ends before the server stops.
            // An IOException on deleting the folder is ignored, which leaves the folder behind.
            AppScreensHost.End(_Host);
            _Server.StopAsync().GetAwaiter().GetResult();
            try { Directory.Delete(_Dir, true); } catch (IOException) { }
        }
    }
}
