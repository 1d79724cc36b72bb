// Does the Android host's part, and no more: starts the Android stand-in, launches the app's
// MainLauncher activity as Android would (the launcher intent of the app's package), and hands the
// terminal to the stand-in's screen so that a person can use the app.
using System;
using System.Reflection;
using Android.App;

namespace Launcher
{
    static class Program
    {
        static void Main()
        {
            // The app's assembly, where the stand-in finds the activity marked [Activity(MainLauncher = true)].
            Assembly.Load("ValvaRex");
            // Android's data root, where the installer makes the app's folder (the app names
            // /data/data/<package>/files itself); $ANDROID_DATA chooses another.
            if (Environment.GetEnvironmentVariable("ANDROID_DATA") == null)
                Environment.SetEnvironmentVariable("ANDROID_DATA", "/data");
            var context = Application.Context;
            _ = context.FilesDir;
            var intent = context.PackageManager.GetLaunchIntentForPackage(context.PackageName);
            new Instrumentation().StartActivitySync(intent);
            Android.Host.Terminal.Run(Console.In, Console.Out);
        }
    }
}
