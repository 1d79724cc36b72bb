/*
 * Handles an uncaught Java thread exception in three steps. First, it stores a crash flag, but
 * only when the form's type has BypassLoginOnCrashAttribute with BypassLogin set. Next, it
 * schedules the stored pending intent through the alarm manager. Last, it ends the process with
 * exit code 2.
 */
using Android.App;
using Android.Content;
using Java.Lang;
using ValvaRex.Enums;
using ValvaRex.Utils;
using JavaThread = Java.Lang.Thread;
using JavaSystem = Java.Lang.JavaSystem;

namespace ValvaRex.Base
{
    public class ValvaRexThreadUncaughtExceptionHandler : Java.Lang.Object, JavaThread.IUncaughtExceptionHandler
    {
        private PendingIntent _PendingIntent;

        private Context _Context;
        private AppForm _AppForm;

        public void UncaughtException(JavaThread thread, Throwable ex)
        {
            var loginAttribute = (BypassLoginOnCrashAttribute)System.Attribute.GetCustomAttribute(_AppForm.GetType(), typeof(BypassLoginOnCrashAttribute));

            if (loginAttribute != null && loginAttribute.BypassLogin)
            {
                SharedPreferencesUtil.StoreOnCrash(global::Android.App.Application.Context, true);
            }

            AlarmManager mgr = (AlarmManager)_Context.GetSystemService(Context.AlarmService);
            // Rtc takes a wall-clock time in milliseconds, so the intent fires one second after
            // now. The alarm must be set before Exit below, because nothing after Exit runs.
            mgr.Set(AlarmType.Rtc, JavaSystem.CurrentTimeMillis() + 1000, _PendingIntent);

            JavaSystem.Exit(2);
        }

        public ValvaRexThreadUncaughtExceptionHandler(Context context, AppForm appForm, PendingIntent pendingIntent)
        {
            _PendingIntent = pendingIntent;
            _Context = context;
            _AppForm = appForm;
        }
    }
}
