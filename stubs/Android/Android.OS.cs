// Stands in for the Android host: android.os. The main looper runs on a thread of its own, with a
// message queue ordered by due time; Handler and Activity.RunOnUiThread post to it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Runtime;

namespace Android.OS {
	public interface IBinder : IJavaObject {
	}

	public interface IInterface : IJavaObject {
		IBinder AsBinder ();
	}

	public class Binder : Java.Lang.Object, IBinder {
		public Binder ()
		{
		}

		protected Binder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public enum BuildVersionCodes {
		M = 23,
		N = 24,
		O = 26,
		P = 28,
	}

	// The values of an emulator-like device: no maker or model names a scanner device. The host's
	// setting ANDROID_DEVICE=MAKER/MODEL (Datalogic/Memor, Zebra/TC56) gives the maker and model. An
	// Intermec CN51 can't be given: its reader service (007, over JNI) never connects here, and the
	// app would wait for it for ever.
	public static class Build {
		static readonly string[] given = System.Environment.GetEnvironmentVariable ("ANDROID_DEVICE")?.Split ('/', 2) is [var maker, var model]
			&& !model.ToUpperInvariant ().Contains ("CN51") ? new[] { maker, model } : null;

		public static string Brand => given?[0].ToLowerInvariant () ?? "generic";
		public static string Device => "generic_x86_64";
		public static string Manufacturer => given?[0] ?? "unknown";
		public static string Model => given?[1] ?? "Android SDK built for x86_64";
		public static string Product => "sdk_gphone_x86_64";
		public static string Serial => "unknown";

		public static class VERSION {
			public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
			public static string Release => "9";
		}
	}

	public sealed class Looper : Java.Lang.Object {
		[ThreadStatic] static Looper current;
		static Looper main;
		static readonly object mainLock = new object ();

		readonly List<(DateTime due, long seq, Action action)> queue = new List<(DateTime, long, Action)> ();
		long seq;

		Looper (System.Threading.Thread thread)
		{
			Thread = thread;
		}

		public System.Threading.Thread Thread { get; }

		public static Looper MyLooper () => current;

		public static Looper MainLooper {
			get {
				lock (mainLock) {
					if (main == null) {
						var ready = new ManualResetEventSlim ();
						var t = new System.Threading.Thread (() => {
							Prepare ();
							main = current;
							SynchronizationContext.SetSynchronizationContext (new LooperSynchronizationContext (main));
							ready.Set ();
							Loop ();
						}) { Name = "main", IsBackground = true };
						t.Start ();
						ready.Wait ();
					}
					return main;
				}
			}
		}

		public static void Prepare ()
		{
			if (current != null)
				throw new Java.Lang.RuntimeException ("Only one Looper may be created per thread");
			current = new Looper (System.Threading.Thread.CurrentThread);
		}

		public static void Loop ()
		{
			var me = current ?? throw new Java.Lang.RuntimeException ("No Looper; Looper.prepare() wasn't called on this thread.");
			while (me.Next () is Action a)
				Dispatch (a);
		}

		internal bool IsCurrentThread => System.Threading.Thread.CurrentThread == Thread;

		internal void Enqueue (Action action, long delayMillis)
		{
			lock (queue) {
				var item = (DateTime.UtcNow.AddMilliseconds (Math.Max (0, delayMillis)), seq++, action);
				int i = queue.FindIndex (q => q.due > item.Item1);
				queue.Insert (i < 0 ? queue.Count : i, item);
				Monitor.PulseAll (queue);
			}
		}

		// True once nothing is due now; used to wait until the queue has run what was posted.
		internal bool IsIdle {
			get {
				lock (queue)
					return busy == 0 && !queue.Any (q => q.due <= DateTime.UtcNow);
			}
		}

		int busy;

		Action Next ()
		{
			lock (queue) {
				busy = 0;
				while (true) {
					if (queue.Count > 0) {
						var wait = queue [0].due - DateTime.UtcNow;
						if (wait <= TimeSpan.Zero) {
							var a = queue [0].action;
							queue.RemoveAt (0);
							busy = 1;
							return a;
						}
						Monitor.Wait (queue, wait);
					} else {
						Monitor.Wait (queue);
					}
				}
			}
		}

		// An exception that escapes a message goes to AndroidEnvironment.UnhandledExceptionRaiser,
		// then to the default uncaught exception handler; with neither, the process ends as on Android.
		static void Dispatch (Action a)
		{
			try {
				a ();
			} catch (Exception e) {
				if (!Android.Runtime.AndroidEnvironment.RaiseUnhandled (e)) {
					var h = Java.Lang.Thread.DefaultUncaughtExceptionHandler;
					if (h == null)
						throw;
					h.UncaughtException (Java.Lang.Thread.CurrentThread (), Java.Lang.Throwable.FromException (e));
				}
			}
		}
	}

	// As on Android, the main thread has a SynchronizationContext that posts to its looper, so work
	// scheduled from it (awaits, TaskScheduler.FromCurrentSynchronizationContext) runs there.
	sealed class LooperSynchronizationContext : SynchronizationContext {
		readonly Looper looper;

		public LooperSynchronizationContext (Looper looper)
		{
			this.looper = looper;
		}

		public override void Post (SendOrPostCallback d, object state) => looper.Enqueue (() => d (state), 0);

		public override void Send (SendOrPostCallback d, object state)
		{
			if (looper.IsCurrentThread) {
				d (state);
				return;
			}
			using var done = new ManualResetEventSlim ();
			looper.Enqueue (() => { try { d (state); } finally { done.Set (); } }, 0);
			done.Wait ();
		}

		public override SynchronizationContext CreateCopy () => this;

		// Async void methods begun on the main thread (an activity's async OnResume) that have not
		// ended yet: a test host waits for none before it drops the app they belong to.
		internal static int Running;

		public override void OperationStarted () => Interlocked.Increment (ref Running);

		public override void OperationCompleted () => Interlocked.Decrement (ref Running);
	}

	public class Handler : Java.Lang.Object {
		readonly Looper looper;

		public Handler () : this (Looper.MyLooper () ?? throw new Java.Lang.RuntimeException ("Can't create handler inside thread that has not called Looper.prepare()"))
		{
		}

		public Handler (Looper looper)
		{
			this.looper = looper;
		}

		public Looper Looper => looper;

		public bool Post (Action action)
		{
			looper.Enqueue (action, 0);
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			looper.Enqueue (action, delayMillis);
			return true;
		}

	}

	public sealed class Bundle : Java.Lang.Object {
		readonly Dictionary<string, object> map = new Dictionary<string, object> ();

		public Bundle ()
		{
		}

		public Bundle (Bundle source)
		{
			if (source != null)
				PutAll (source);
		}

		internal IDictionary<string, object> Map => map;

		public ICollection<string> KeySet () => map.Keys.ToList ();
		public bool ContainsKey (string key) => map.ContainsKey (key);
		public void Remove (string key) => map.Remove (key);

		public void PutAll (Bundle other)
		{
			foreach (var kv in other.map)
				map [kv.Key] = kv.Value;
		}

		T Get<T> (string key, T defaultValue) => key != null && map.TryGetValue (key, out var v) && v is T t ? t : defaultValue;

		// Values come back wrapped as java.lang objects, as a Bundle holds them.
		public Java.Lang.Object Get (string key)
		{
			if (key == null || !map.TryGetValue (key, out var v) || v == null)
				return null;
			switch (v) {
			case Java.Lang.Object o: return o;
			case string s: return new Java.Lang.String (s);
			case int i: return new Java.Lang.Integer (i);
			case long l: return new Java.Lang.Long (l);
			case bool b: return new Java.Lang.Boolean (b);
			case float f: return new Java.Lang.Float (f);
			case double d: return new Java.Lang.Double (d);
			case char c: return new Java.Lang.Character (c);
			default: return new JavaValue (v);
			}
		}

		public void PutString (string key, string value) => map [key] = value;
		public void PutInt (string key, int value) => map [key] = value;
		public void PutLong (string key, long value) => map [key] = value;
		public void PutBoolean (string key, bool value) => map [key] = value;
		public void PutFloat (string key, float value) => map [key] = value;
		public void PutDouble (string key, double value) => map [key] = value;
		public void PutChar (string key, char value) => map [key] = value;
		public void PutBundle (string key, Bundle value) => map [key] = value;
		public void PutStringArray (string key, string[] value) => map [key] = value;
		public void PutIntArray (string key, int[] value) => map [key] = value;
		public void PutFloatArray (string key, float[] value) => map [key] = value;
		public void PutDoubleArray (string key, double[] value) => map [key] = value;
		public void PutCharArray (string key, char[] value) => map [key] = value;
		public void PutBooleanArray (string key, bool[] value) => map [key] = value;

		public string GetString (string key) => Get<string> (key, null);
		public string GetString (string key, string defaultValue) => Get (key, defaultValue);
		public int GetInt (string key) => Get (key, 0);
		public int GetInt (string key, int defaultValue) => Get (key, defaultValue);
		public long GetLong (string key) => Get (key, 0L);
		public long GetLong (string key, long defaultValue) => Get (key, defaultValue);
		public bool GetBoolean (string key) => Get (key, false);
		public bool GetBoolean (string key, bool defaultValue) => Get (key, defaultValue);
	}

	// Wraps a value stored in a Bundle that has no java.lang type of its own, such as an array.
	public sealed class JavaValue : Java.Lang.Object {
		internal JavaValue (object value)
		{
			Value = value;
		}

		internal object Value { get; }

		public override string ToString () => Value?.ToString ();
	}

	public enum ParcelableWriteFlags {
		None = 0,
		ReturnValue = 1,
	}

	public interface IParcelable : IJavaObject {
		int DescribeContents ();
		void WriteToParcel (Parcel dest, ParcelableWriteFlags flags);
	}

	public interface IParcelableCreator : IJavaObject {
		Java.Lang.Object CreateFromParcel (Parcel source);
		Java.Lang.Object[] NewArray (int size);
	}

	public sealed class Parcel : Java.Lang.Object {
		readonly Queue<object> values = new Queue<object> ();

		public void WriteString (string value) => values.Enqueue (value);
		public void WriteInt (int value) => values.Enqueue (value);
		public void WriteLong (long value) => values.Enqueue (value);
		public void WriteDouble (double value) => values.Enqueue (value);

		public string ReadString () => (string) values.Dequeue ();
		public int ReadInt () => (int) values.Dequeue ();
		public long ReadLong () => (long) values.Dequeue ();
		public double ReadDouble () => (double) values.Dequeue ();
	}

	[Flags]
	public enum WakeLockFlags {
		Partial = 1,
		Full = 26,
	}

	public sealed class PowerManager : Java.Lang.Object {
		public WakeLock NewWakeLock (WakeLockFlags levelAndFlags, string tag) => new WakeLock ();

		public sealed class WakeLock : Java.Lang.Object {
			int count;

			public void Acquire () => count++;

			public void Release ()
			{
				if (count == 0)
					throw new Java.Lang.RuntimeException ("WakeLock under-locked");
				count--;
			}
		}
	}

	public class Vibrator : Java.Lang.Object {
		public virtual void Vibrate (long milliseconds)
		{
		}
	}

	public static class Environment {
		public const string DirectoryDownloads = "Download";

		// The external storage root, under the data root as on Android (/data/media/0).
		internal static string ExternalRoot => System.IO.Path.Combine (DataRoot, "media", "0");

		// The data root: $ANDROID_DATA as on Android, else "data" under the program's folder.
		internal static string DataRoot => System.Environment.GetEnvironmentVariable ("ANDROID_DATA")
			?? System.IO.Path.Combine (AppContext.BaseDirectory, "data");

		public static Java.IO.File GetExternalStoragePublicDirectory (string type) => new Java.IO.File (ExternalRoot, type);
	}
}
