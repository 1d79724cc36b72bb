using System;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Views;
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;
using ValvaRex.Tests.Core;
using Xunit;

namespace ValvaRex.Tests.AppScreens
{
    /// <summary>
    /// The app on the Android stand-in, started as the launcher does (WaitForm, then LoginForm),
    /// with its database filled from the schema and a user of center 3 signed in as a login would.
    /// Finds the top activity, the open dialog and views, and waits for the app's background work.
    /// </summary>
    public sealed class AppScreensHost : IDisposable
    {
        public const long IdUs = 11, IdCenter = 3;
        public const string StepParams = "CHECK_CONDITION_BLOCKING=0;REPEATER_CHECK_CONDITION_BLOCKING=0;";
        public readonly Instrumentation Host = new Instrumentation();
        private static readonly Assembly _Android = typeof(Activity).Assembly;

        public AppScreensHost()
        {
            // Android's data root, as the launcher sets it: the app names /data/data/<package> itself.
            Environment.SetEnvironmentVariable("ANDROID_DATA", "/data");
            _ = typeof(ValvaRex.WaitForm).Assembly;
            App.Instance = null;
            // The app keeps its database under Android's fixed path, whatever the data root: a
            // fresh install has none.
            if (File.Exists(AppConstants.FilesDir + "db.sd3"))
                File.Delete(AppConstants.FilesDir + "db.sd3");
            var context = Android.App.Application.Context;
            // The installer makes the app's folder; a fresh install keeps no session.
            _ = context.FilesDir;
            context.GetSharedPreferences("VALVAREX", Android.Content.FileCreationMode.Private).Edit().Clear().Commit();
            Host.StartActivitySync(context.PackageManager.GetLaunchIntentForPackage(context.PackageName));
            WaitFor(() => Top is ValvaRex.LoginForm);
            Db.QueryExec(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema", "schema.sql")));
            CoreTestHost.SignIn(IdUs, IdCenter);
            // A plan with no rules; setting the center again reads it.
            Exec("UPDATE TYPE_PAYMENT_PROFILE SET PDA_PROFILEJSON = ?", "{\"Name\":\"Standard\",\"WorkflowRules\":[],\"MenuRules\":[],\"ApplicationFeatures\":[]}");
            App.Instance.AuthenticatedUser.CurrentCenter = App.Instance.AuthenticatedUser.CurrentCenter;
            // The centers the login grants, which the menu screens check.
            App.Instance.AuthenticatedUser.Centers.Add(App.Instance.AuthenticatedUser.CurrentCenter);
            // The center's business data, which the center repository joins.
            Guid entity = Guid.NewGuid(), rev = Guid.NewGuid();
            Exec("INSERT INTO TYPE_ENTITIES (UI_SYNC, ID_ENTITY_TYPE, CD_ENTITY_TYPE_CODE) VALUES (?, 2, 'CN')", Guid.NewGuid());
            Exec("INSERT INTO TYPE_ENTITIES (UI_SYNC, ID_ENTITY_TYPE, CD_ENTITY_TYPE_CODE) VALUES (?, 1, 'C')", Guid.NewGuid());
            Exec("INSERT INTO ARC03_ENTITIES (UI_SYNC, ID_ENTITY_TYPE, ID_MAIN_CENTER, IS_ENABLED) VALUES (?, 2, 3, 1)", entity);
            Exec("INSERT INTO ENTITIES_CURRENT_REVISION (UI_SYNC, UI_ENTITY, UI_ENTITY_REV) VALUES (?, ?, ?)", Guid.NewGuid(), entity, rev);
            Exec("INSERT INTO ARC04_ENTITIES_REVISIONS (UI_SYNC, UI_ENTITY, DS_BUSINESS_NAME) VALUES (?, ?, 'Center')", rev, entity);
        }

        public IDb Db => App.Instance.Db;

        public void Exec(string sql, params object[] args) => Db.QueryExec(QueryFormatUtility.FormatSql(sql, args));

        public T Value<T>(string sql, params object[] args) => Db.QueryValue<T>(QueryFormatUtility.FormatSql(sql, args), default(T));

        public void AddModel(long idModel, long idRev, long entryStep)
        {
            Exec("INSERT INTO WFL01_MODELS (UI_SYNC, ID_MODEL, ID_CURRENT_REVISION, DS_TITLE, ID_CENTER, IS_ENABLED) VALUES (?, ?, ?, 'Model', 3, 1)", Guid.NewGuid(), idModel, idRev);
            Exec("INSERT INTO WFL02_MODELS_REVISIONS (UI_SYNC, ID_MODEL, ID_MODEL_REV, ID_STEP_ENTRY, NR_REVISION) VALUES (?, ?, ?, ?, 1)", Guid.NewGuid(), idModel, idRev, entryStep);
        }

        public void AddStep(long idRev, long id, string type, long? next, string exit) =>
            Exec("INSERT INTO WFL03_MODELS_STEPS (UI_SYNC, ID_MODEL_REV, ID_STEP, CD_STEP_TYPE, ID_STEP_YES, CD_EXIT_STATUS, TX_TITLE, TX_MESSAGE, TX_PARAMS) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                Guid.NewGuid(), idRev, id, type, next, exit, "Step " + id, "Step " + id, StepParams);

        public void AddVariable(long idRev, long step, long id, string name, string input, string value, bool repeater = false) =>
            Exec("INSERT INTO WFL04_MODELS_VARIABLES (UI_SYNC, ID_MODEL_REV, ID_STEP, ID_VARIABLE, PR_ORDER, CD_NAME, TX_LABEL, CD_INPUT_TYPE, CD_VALUE_TYPE, IS_MANDATORY, IS_REPEATER) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?)",
                Guid.NewGuid(), idRev, step, id, (int)id, name, name, input, value, repeater);

        /// <summary>
        /// The activity on top of the back stack.
        /// </summary>
        public Activity Top => TopOf(Host);

        public static Activity TopOf(Instrumentation host)
        {
            Activity top = null;
            host.RunOnMainSync(() => top = (Activity)_Android.GetType("Android.App.ActivityThread").GetProperty("Top", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            return top;
        }

        /// <summary>
        /// The dialog on screen, the newest first.
        /// </summary>
        public Dialog Dialog => DialogOf(Host);

        public static Dialog DialogOf(Instrumentation host)
        {
            Dialog dialog = null;
            host.RunOnMainSync(() => dialog = ((List<Dialog>)_Android.GetType("Android.App.WindowManagerGlobal").GetField("Dialogs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).LastOrDefault(d => d.IsShowing));
            return dialog;
        }

        /// <summary>
        /// The message an alert dialog shows (null for none).
        /// </summary>
        public static string MessageOf(Dialog dialog) =>
            (string)dialog?.GetType().GetProperty("Message", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog);

        /// <summary>
        /// An activity's options menu, as the stand-in keeps it.
        /// </summary>
        public static IMenu OptionsMenuOf(Activity activity) =>
            (IMenu)typeof(Activity).GetProperty("OptionsMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(activity);

        /// <summary>
        /// A view by id, in the open dialog first, then in the top activity.
        /// </summary>
        public T View<T>(int id) where T : View
        {
            T view = null;
            var dialog = Dialog;
            var top = Top;
            Host.RunOnMainSync(() => view = dialog?.FindViewById<T>(id) ?? top?.FindViewById<T>(id));
            return view;
        }

        public static IEnumerable<View> Descendants(View v)
        {
            yield return v;
            if (v is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++)
                    foreach (var c in Descendants(g.GetChildAt(i)))
                        yield return c;
        }

        /// <summary>
        /// Runs a touch on the main thread and lets the screen settle.
        /// </summary>
        public void OnMain(Action action)
        {
            Host.RunOnMainSync(action);
            Host.WaitForIdleSync();
        }

        /// <summary>
        /// Waits until the condition, checked on the main thread, holds: the app's work runs on
        /// worker threads and comes back to the main thread.
        /// </summary>
        public void WaitFor(Func<bool> condition, int seconds = 30)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                Host.WaitForIdleSync();
                bool done = false;
                Host.RunOnMainSync(() => done = condition());
                if (done)
                    return;
                if (watch.Elapsed.TotalSeconds >= seconds)
                {
                    var dialog = Dialog;
                    Assert.Fail("timed out; top is " + Top?.GetType().Name + ", dialog " + dialog?.GetType().Name + " " + MessageOf(dialog));
                }
                Thread.Sleep(50);
            }
        }

        public void Dispose() => End(Host);

        /// <summary>
        /// Ends the app a test started before the next one: its activities finish, the work they
        /// began on the main thread comes back and ends (ActivityDocuments' async OnResume reads
        /// App.Instance after its awaits), and it unloads as it does at its own end.
        /// </summary>
        public static void End(Instrumentation host)
        {
            var top = TopOf(host);
            if (top != null)
                host.RunOnMainSync(top.FinishAffinity);
            var running = _Android.GetType("Android.OS.LooperSynchronizationContext").GetField("Running", BindingFlags.NonPublic | BindingFlags.Static);
            var watch = Stopwatch.StartNew();
            do
            {
                host.WaitForIdleSync();
                Thread.Sleep(50);
            } while ((int)running.GetValue(null) > 0 && watch.Elapsed.TotalSeconds < 60);
            Assert.True((int)running.GetValue(null) == 0, "the app's work on the main thread did not end");
            App.Instance?.Unload();
            App.Instance = null;
        }
    }

    [CollectionDefinition("AppScreens")]
    public class AppScreensCollection : ICollectionFixture<AppScreensHost>
    {
    }
}
