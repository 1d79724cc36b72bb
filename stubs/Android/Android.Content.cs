// Stands in for the Android host: android.content (Context, Intent, broadcasts, dialogs' callback
// types, SharedPreferences kept as an XML file under the app's data folder), .pm and .res.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content {

	[Flags]
	public enum ActivityFlags {
		GrantReadUriPermission = 0x00000001,
		NoHistory = 0x40000000,
		SingleTop = 0x20000000,
		NewTask = 0x10000000,
		ClearTop = 0x04000000,
		ClearTask = 0x00008000,
	}

	public enum FileCreationMode {
		Private = 0,
	}

	public abstract class Context : Java.Lang.Object {
		public const string ActivityService = "activity";
		public const string AlarmService = "alarm";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string NotificationService = "notification";
		public const string PowerService = "power";
		public const string TelephonyService = "phone";
		public const string UsbService = "usb";
		public const string VibratorService = "vibrator";

		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();
		static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences> ();

		public virtual Context ApplicationContext => Application.Context;
		public virtual string PackageName => ApplicationInfo.PackageName;
		public virtual PackageManager PackageManager => PackageManager.Instance;
		public virtual Resources Resources => Resources.Instance;
		public virtual AssetManager Assets => AssetManager.Instance;
		public virtual ContentResolver ContentResolver => ContentResolver.Instance;

		internal static string DataDir => Path.Combine (Android.OS.Environment.DataRoot, "data", ApplicationInfo.PackageName);

		public virtual Java.IO.File FilesDir => Dir (Path.Combine (DataDir, "files"));

		static Java.IO.File Dir (string path)
		{
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			lock (services) {
				if (!services.TryGetValue (name, out var s)) {
					s = name switch {
						ActivityService => new ActivityManager (),
						AlarmService => new AlarmManager (),
						ConnectivityService => new Android.Net.ConnectivityManager (),
						InputMethodService => new Android.Views.InputMethods.InputMethodManager (),
						NotificationService => new NotificationManager (),
						PowerService => new PowerManager (),
						TelephonyService => new Android.Telephony.TelephonyManager (),
						UsbService => new Android.Hardware.Usb.UsbManager (),
						VibratorService => new Vibrator (),
						_ => null,
					};
					services [name] = s;
				}
				return s;
			}
		}

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			lock (preferences) {
				if (!preferences.TryGetValue (name, out var p))
					preferences [name] = p = new SharedPreferences (Path.Combine (DataDir, "shared_prefs", name + ".xml"));
				return p;
			}
		}

		public string GetString (int resId) => Resources.GetString (resId);

		public string GetString (int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString (resId, formatArgs);

		public virtual void StartActivity (Intent intent) => ActivityThread.StartActivity (this, intent, -1);

		public virtual void SendBroadcast (Intent intent) => BroadcastHub.Send (this, intent);

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			BroadcastHub.Register (this, receiver, filter);
			// This stub keeps no sticky broadcasts, so it always returns null. Android returns the
			// most recent sticky broadcast that matches the filter, when there is one.
			return null;
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver) => BroadcastHub.Unregister (receiver);

		// Every permission the app asks for is held.
		public virtual Permission CheckSelfPermission (string permission) => Permission.Granted;
	}

	/// <summary>
	/// In this stub the base context is only stored, and every member comes from Context itself, as
	/// for any other context. Android's ContextWrapper forwards each call to its base context.
	/// </summary>
	public class ContextWrapper : Context {
		public ContextWrapper (Context baseContext)
		{
			BaseContext = baseContext;
		}

		public Context BaseContext { get; }
	}

	public class ActivityNotFoundException : Java.Lang.RuntimeException {
		public ActivityNotFoundException (string message) : base (message)
		{
		}
	}

	public class ComponentName : Java.Lang.Object {
		public ComponentName (Context context, Type cls)
		{
			PackageName = context.PackageName;
			Type = cls;
		}

		public string PackageName { get; }
		internal Type Type { get; }
		public string ClassName => ActivityThread.JavaName (Type);
	}

	public class Intent : Java.Lang.Object, IParcelable {
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionCall = "android.intent.action.CALL";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string ExtraShortcutName = "android.intent.extra.shortcut.NAME";
		public const string ExtraShortcutIntent = "android.intent.extra.shortcut.INTENT";
		public const string ExtraShortcutIconResource = "android.intent.extra.shortcut.ICON_RESOURCE";

		Bundle extras;
		readonly List<string> categories = new List<string> ();

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent (Context packageContext, Type type)
		{
			Component = new ComponentName (packageContext, type);
		}

		public Intent (Intent o)
		{
			Action = o.Action;
			Data = o.Data;
			Type = o.Type;
			Flags = o.Flags;
			Component = o.Component;
			categories.AddRange (o.categories);
			if (o.extras != null)
				extras = new Bundle (o.extras);
		}

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string DataString => Data?.ToString ();
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		public ComponentName Component { get; set; }
		public ICollection<string> Categories => categories;
		public Bundle Extras => extras == null ? null : new Bundle (extras);

		Bundle Put (string name, object value)
		{
			extras ??= new Bundle ();
			extras.Map [name] = value;
			return extras;
		}

		T Get<T> (string name, T defaultValue) => extras != null && extras.Map.TryGetValue (name, out var v) && v is T t ? t : defaultValue;

		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetDataAndType (Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent AddCategory (string category) { categories.Add (category); return this; }
		public Intent SetClass (Context packageContext, Type type) { Component = new ComponentName (packageContext, type); return this; }

		public Intent PutExtra (string name, string value) { Put (name, value); return this; }
		public Intent PutExtra (string name, int value) { Put (name, value); return this; }
		public Intent PutExtra (string name, long value) { Put (name, value); return this; }
		public Intent PutExtra (string name, bool value) { Put (name, value); return this; }
		public Intent PutExtra (string name, float value) { Put (name, value); return this; }
		public Intent PutExtra (string name, double value) { Put (name, value); return this; }
		public Intent PutExtra (string name, char value) { Put (name, value); return this; }
		public Intent PutExtra (string name, Bundle value) { Put (name, value); return this; }
		public Intent PutExtra (string name, IParcelable value) { Put (name, value); return this; }
		public Intent PutExtra (string name, string[] value) { Put (name, value); return this; }
		public Intent PutExtra (string name, int[] value) { Put (name, value); return this; }
		public Intent PutExtra (string name, bool[] value) { Put (name, value); return this; }
		public Intent PutExtra (string name, float[] value) { Put (name, value); return this; }
		public Intent PutExtra (string name, double[] value) { Put (name, value); return this; }
		public Intent PutExtra (string name, char[] value) { Put (name, value); return this; }
		public Intent PutStringArrayListExtra (string name, IList<string> value) { Put (name, value); return this; }
		public Intent PutParcelableArrayListExtra (string name, IList<IParcelable> value) { Put (name, value); return this; }

		public Intent PutExtras (Bundle bundle)
		{
			if (bundle != null)
				(extras ??= new Bundle ()).PutAll (bundle);
			return this;
		}

		public Intent PutExtras (Intent src) => PutExtras (src.extras);

		public bool HasExtra (string name) => extras != null && extras.Map.ContainsKey (name);

		public string GetStringExtra (string name) => Get<string> (name, null);
		public long GetLongExtra (string name, long defaultValue) => Get (name, defaultValue);
		public bool GetBooleanExtra (string name, bool defaultValue) => Get (name, defaultValue);
		public Java.Lang.Object GetParcelableExtra (string name) => Get<Java.Lang.Object> (name, null);
		public IList<string> GetStringArrayListExtra (string name) => Get<IList<string>> (name, null);
		public IList<IParcelable> GetParcelableArrayListExtra (string name) => Get<IList<IParcelable>> (name, null);

		public int DescribeContents () => 0;

		/// <summary>
		/// This stub writes only the action. Android writes the whole intent: its data, type,
		/// flags, component, categories and extras.
		/// </summary>
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) => dest.WriteString (Action);

		public sealed class ShortcutIconResource : Java.Lang.Object, IParcelable {
			public string PackageName { get; set; }
			public string ResourceName { get; set; }

			public static ShortcutIconResource FromContext (Context context, int resourceId) => new ShortcutIconResource {
				PackageName = context.PackageName,
				ResourceName = context.Resources.GetResourceName (resourceId),
			};

			public int DescribeContents () => 0;

			public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags)
			{
				dest.WriteString (PackageName);
				dest.WriteString (ResourceName);
			}
		}
	}

	public class IntentFilter : Java.Lang.Object {
		readonly List<string> actions = new List<string> ();

		public IntentFilter ()
		{
		}

		public IntentFilter (string action)
		{
			actions.Add (action);
		}

		/// <summary>
		/// This stub drops the category, so BroadcastHub matches a broadcast by action alone.
		/// Android keeps each category and matches an intent only when every one of its categories
		/// is in the filter.
		/// </summary>
		public void AddCategory (string category)
		{
		}

		public bool HasAction (string action) => actions.Contains (action);
	}

	public abstract class BroadcastReceiver : Java.Lang.Object {
		public abstract void OnReceive (Context context, Intent intent);
	}

	// Receivers registered at run time, and those the app declares with [BroadcastReceiver] and
	// [IntentFilter]; a broadcast reaches each one that matches on the main thread.
	static class BroadcastHub {
		static readonly List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> registered = new List<(Context, BroadcastReceiver, IntentFilter)> ();

		public static void Register (Context context, BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (registered)
				registered.Add ((context, receiver, filter));
		}

		public static void Unregister (BroadcastReceiver receiver)
		{
			lock (registered) {
				if (registered.RemoveAll (r => r.receiver == receiver) == 0)
					throw new Java.Lang.IllegalArgumentException ("Receiver not registered: " + receiver);
			}
		}

		public static void Send (Context context, Intent intent)
		{
			var targets = new List<(Context, BroadcastReceiver)> ();
			if (intent.Component != null) {
				targets.Add ((Application.Context, (BroadcastReceiver) Activator.CreateInstance (intent.Component.Type)));
			} else if (intent.Action != null) {
				lock (registered)
					targets.AddRange (registered.Where (r => r.filter.HasAction (intent.Action)).Select (r => (r.context, r.receiver)));
				foreach (var t in ActivityThread.AppTypes.Where (t => typeof (BroadcastReceiver).IsAssignableFrom (t)
						&& t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.Actions.Contains (intent.Action))))
					targets.Add ((Application.Context, (BroadcastReceiver) Activator.CreateInstance (t)));
			}
			var copy = new Intent (intent);
			// No receiver of the app takes it: another app (the home screen) does; none is here.
			if (targets.Count == 0)
				lock (ActivityThread.ExternalIntents)
					ActivityThread.ExternalIntents.Add (copy);
			foreach (var (c, r) in targets)
				new Handler (Looper.MainLooper).Post (() => r.OnReceive (c, copy));
		}
	}

	public interface IDialogInterface : IJavaObject {
		void Cancel ();
		void Dismiss ();
	}

	public interface IDialogInterfaceOnClickListener : IJavaObject {
		void OnClick (IDialogInterface dialog, int which);
	}

	public interface IDialogInterfaceOnDismissListener : IJavaObject {
		void OnDismiss (IDialogInterface dialog);
	}

	public interface IDialogInterfaceOnCancelListener : IJavaObject {
		void OnCancel (IDialogInterface dialog);
	}

	public class DialogClickEventArgs : EventArgs {
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; }
	}

	public interface ISharedPreferencesEditor : IJavaObject {
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutFloat (string key, float value);
		ISharedPreferencesEditor Remove (string key);
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		void Apply ();
	}

	public interface ISharedPreferences : IJavaObject {
		IDictionary<string, object> All { get; }
		bool Contains (string key);
		string GetString (string key, string defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		bool GetBoolean (string key, bool defValue);
		float GetFloat (string key, float defValue);
		ISharedPreferencesEditor Edit ();
	}

	// Kept in the same XML form Android writes: <map> of <string>, <int>, <long>, <boolean>, <float>.
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences {
		readonly string path;
		readonly Dictionary<string, object> map = new Dictionary<string, object> ();

		public SharedPreferences (string path)
		{
			this.path = path;
			if (!System.IO.File.Exists (path))
				return;
			foreach (var e in XDocument.Load (path).Root.Elements ()) {
				string key = (string) e.Attribute ("name"), v = (string) e.Attribute ("value");
				map [key] = e.Name.LocalName switch {
					"string" => e.Value,
					"int" => int.Parse (v, CultureInfo.InvariantCulture),
					"long" => long.Parse (v, CultureInfo.InvariantCulture),
					"boolean" => bool.Parse (v),
					"float" => float.Parse (v, CultureInfo.InvariantCulture),
					_ => (object) e.Value,
				};
			}
		}

		T Get<T> (string key, T defValue)
		{
			lock (map)
				return map.TryGetValue (key, out var v) && v is T t ? t : defValue;
		}

		public IDictionary<string, object> All {
			get {
				lock (map)
					return new Dictionary<string, object> (map);
			}
		}

		public bool Contains (string key)
		{
			lock (map)
				return map.ContainsKey (key);
		}

		public string GetString (string key, string defValue) => Get (key, defValue);
		public int GetInt (string key, int defValue) => Get (key, defValue);
		public long GetLong (string key, long defValue) => Get (key, defValue);
		public bool GetBoolean (string key, bool defValue) => Get (key, defValue);
		public float GetFloat (string key, float defValue) => Get (key, defValue);
		public ISharedPreferencesEditor Edit () => new Editor (this);

		void Write ()
		{
			var root = new XElement ("map");
			foreach (var kv in map) {
				var name = new XAttribute ("name", kv.Key);
				root.Add (kv.Value switch {
					string s => new XElement ("string", name, s),
					int i => new XElement ("int", name, new XAttribute ("value", i)),
					long l => new XElement ("long", name, new XAttribute ("value", l)),
					bool b => new XElement ("boolean", name, new XAttribute ("value", b ? "true" : "false")),
					float f => new XElement ("float", name, new XAttribute ("value", f.ToString (CultureInfo.InvariantCulture))),
					_ => null,
				});
			}
			Directory.CreateDirectory (System.IO.Path.GetDirectoryName (path));
			new XDocument (new XDeclaration ("1.0", "utf-8", "yes"), root).Save (path);
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor {
			readonly SharedPreferences owner;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();
			bool clear;

			public Editor (SharedPreferences owner)
			{
				this.owner = owner;
			}

			ISharedPreferencesEditor Set (string key, object value)
			{
				changes [key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutString (string key, string value) => Set (key, value);
			public ISharedPreferencesEditor PutInt (string key, int value) => Set (key, value);
			public ISharedPreferencesEditor PutLong (string key, long value) => Set (key, value);
			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Set (key, value);
			public ISharedPreferencesEditor PutFloat (string key, float value) => Set (key, value);
			public ISharedPreferencesEditor Remove (string key) => Set (key, null);

			public ISharedPreferencesEditor Clear ()
			{
				clear = true;
				return this;
			}

			public bool Commit ()
			{
				lock (owner.map) {
					if (clear)
						owner.map.Clear ();
					foreach (var kv in changes) {
						if (kv.Value == null)
							owner.map.Remove (kv.Key);
						else
							owner.map [kv.Key] = kv.Value;
					}
					owner.Write ();
				}
				changes.Clear ();
				clear = false;
				// This stub always returns true, and a failed write throws out of Write instead.
				// Android's commit returns false when the write to storage fails.
				return true;
			}

			/// <summary>
			/// Here the changes are written to the file before Apply returns. Android's apply
			/// updates memory at once and writes to disk in the background.
			/// </summary>
			public void Apply () => Commit ();
		}
	}

	public class ContentResolver : Java.Lang.Object {
		internal static readonly ContentResolver Instance = new ContentResolver ();
	}
}

namespace Android.Content.PM {
	public enum Permission {
		Denied = -1,
		Granted = 0,
	}

	[Flags]
	public enum ConfigChanges {
		Orientation = 0x80,
		KeyboardHidden = 0x20,
		ScreenSize = 0x400,
	}

	public enum LaunchMode {
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3,
	}

	[Flags]
	public enum PackageInfoFlags {
		Activities = 1,
		MetaData = 128,
	}

	public class PackageInfo : Java.Lang.Object {
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
	}

	public class PackageManager : Java.Lang.Object {
		internal static readonly PackageManager Instance = new PackageManager ();

		public class NameNotFoundException : Java.Lang.Exception {
			public NameNotFoundException (string name) : base (name)
			{
			}
		}

		public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			// This stub knows only the app's own package, so any other name throws
			// NameNotFoundException. Android finds any installed package.
			if (packageName != ApplicationInfo.PackageName)
				throw new NameNotFoundException (packageName);
			return new PackageInfo {
				PackageName = packageName,
				VersionName = ApplicationInfo.VersionName,
				VersionCode = ApplicationInfo.VersionCode,
			};
		}

		public virtual Intent GetLaunchIntentForPackage (string packageName)
		{
			var main = ActivityThread.MainLauncher;
			// For any other package this stub gives null. Android builds a launch intent for any
			// installed package that has a launcher activity.
			if (packageName != ApplicationInfo.PackageName || main == null)
				return null;
			return new Intent (Intent.ActionMain).AddCategory (Intent.CategoryLauncher).SetClass (Application.Context, main).SetFlags (ActivityFlags.NewTask);
		}
	}

	// What the manifest says of the app: package, version; read from AndroidManifest.xml beside the
	// program when there is one, else from the entry assembly.
	public class ApplicationInfo : Java.Lang.Object {
		static readonly XElement manifest = LoadManifest ();
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		static XElement LoadManifest ()
		{
			var path = Path.Combine (AppContext.BaseDirectory, "AndroidManifest.xml");
			return System.IO.File.Exists (path) ? XDocument.Load (path).Root : null;
		}

		internal static string PackageName => (string) manifest?.Attribute ("package")
			?? Assembly.GetEntryAssembly ()?.GetName ().Name ?? "app";

		internal static string VersionName => (string) manifest?.Attribute (android + "versionName")
			?? Assembly.GetEntryAssembly ()?.GetName ().Version?.ToString (3) ?? "1.0";

		internal static int VersionCode => (int?) manifest?.Attribute (android + "versionCode") ?? 1;
	}
}

namespace Android.Content.Res {
	public enum Orientation {
		Undefined = 0,
		Portrait = 1,
		Landscape = 2,
	}

	public class Configuration : Java.Lang.Object {
		/// <summary>
		/// This stub reports Portrait until the property is set. Android reports the device's
		/// current orientation.
		/// </summary>
		public Orientation Orientation { get; set; } = Orientation.Portrait;
	}

	public class AssetManager : Java.Lang.Object {
		internal static readonly AssetManager Instance = new AssetManager ();

		static string Root => Path.Combine (AppContext.BaseDirectory, "Assets");

		public Stream Open (string fileName)
		{
			var path = Path.Combine (Root, fileName);
			if (!System.IO.File.Exists (path))
				throw new Java.IO.IOException (fileName);
			return System.IO.File.OpenRead (path);
		}

	}

	public partial class Resources : Java.Lang.Object {
		internal static readonly Resources Instance = new Resources ();

		public class NotFoundException : Java.Lang.RuntimeException {
			public NotFoundException (string message) : base (message)
			{
			}
		}

		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();
		public Configuration Configuration { get; } = new Configuration ();

		public string GetResourceName (int id)
		{
			var (type, name) = ResourceTable.Name (id);
			return ApplicationInfo.PackageName + ":" + type + "/" + name;
		}

		public string GetString (int id) => ResourceTable.Value (id, "string");

		public string GetString (int id, params Java.Lang.Object[] formatArgs) =>
			Java.Lang.String.Format (GetString (id), formatArgs);

		public string GetText (int id) => GetString (id);

		public Android.Graphics.Color GetColor (int id) => Android.Graphics.Color.ParseColor (ResourceTable.Value (id, "color"));

		public void GetValue (int id, Android.Util.TypedValue outValue, bool resolveRefs)
		{
			var (type, name) = ResourceTable.Name (id);
			outValue.ResourceId = id;
			// This stub fills in only ResourceId and String, and resolveRefs is not read. Android
			// also sets the value's type, data and other fields.
			outValue.String = new Java.Lang.String (ResourceTable.FilePath (type, name) ?? ResourceTable.Value (id, type));
		}

	}

	// The app's resources: ids come from its Resource class (named by [assembly: ResourceDesigner]);
	// values and files from the Resources folder beside the program, laid out as in the project
	// (values/*.xml, layout/, menu/, drawable/, raw/ ...).
	static class ResourceTable {
		static Dictionary<int, (string type, string name)> names;
		static Dictionary<(string, string), int> ids;
		static Dictionary<(string, string), XElement> values;

		internal static string Root => Path.Combine (AppContext.BaseDirectory, "Resources");

		// The Resource class's names for the kinds whose folder or tag is named otherwise.
		static readonly Dictionary<string, string> KindNames = new Dictionary<string, string> {
			["Animation"] = "anim", ["Attribute"] = "attr", ["Boolean"] = "bool", ["Dimension"] = "dimen",
		};

		static void Load ()
		{
			if (names != null)
				return;
			var n = new Dictionary<int, (string, string)> ();
			var i = new Dictionary<(string, string), int> ();
			foreach (var type in DesignerTypes ()) {
				foreach (var nested in type.GetNestedTypes ()) {
					string kind = KindNames.TryGetValue (nested.Name, out var k) ? k : char.ToLowerInvariant (nested.Name [0]) + nested.Name.Substring (1);
					foreach (var f in nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int))) {
						int id = (int) f.GetValue (null);
						n.TryAdd (id, (kind, f.Name));
						i.TryAdd ((kind, f.Name), id);
					}
				}
			}
			var v = new Dictionary<(string, string), XElement> ();
			var dir = Path.Combine (Root, "values");
			if (Directory.Exists (dir))
				foreach (var file in Directory.EnumerateFiles (dir, "*.xml"))
					foreach (var e in XDocument.Load (file).Root.Elements ()) {
						string kind = e.Name.LocalName == "item" ? (string) e.Attribute ("type") : e.Name.LocalName;
						if (kind == "string-array" || kind == "integer-array")
							kind = "array";
						v [(kind, (string) e.Attribute ("name"))] = e;
					}
			values = v;
			ids = i;
			names = n;
		}

		static IEnumerable<Type> DesignerTypes ()
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies ())
				foreach (var d in a.GetCustomAttributes<ResourceDesignerAttribute> ())
					if (a.GetType (d.FullName) is Type t)
						yield return t;
		}

		public static (string type, string name) Name (int id)
		{
			Load ();
			return names.TryGetValue (id, out var n) ? n : throw new Resources.NotFoundException ("Resource ID #0x" + id.ToString ("x"));
		}

		public static int Id (string type, string name)
		{
			Load ();
			return ids.TryGetValue ((type, name), out var id) ? id : 0;
		}

		static XElement Element (int id, string type)
		{
			var (_, name) = Name (id);
			return values.TryGetValue ((type, name), out var e) ? e : throw new Resources.NotFoundException ("String resource ID #0x" + id.ToString ("x"));
		}

		public static string Value (int id, string type)
		{
			var v = Element (id, type).Value;
			// A value that refers to another resource, such as @string/name, is followed.
			if (v.StartsWith ("@") && v.IndexOf ('/') > 0) {
				var parts = v.Substring (1).Split ('/');
				return Value (Id (parts [0], parts [1]), parts [0]);
			}
			return v;
		}

		// A drawable: a layer-list file gives its layers by id, anything else a blank bitmap.
		public static Android.Graphics.Drawables.Drawable Drawable (int id)
		{
			var (type, name) = Name (id);
			var path = FilePath (type, name);
			if (path == null || !path.EndsWith (".xml") || XDocument.Load (path).Root is not XElement root || root.Name.LocalName != "layer-list")
				return new Android.Graphics.Drawables.BitmapDrawable ();
			var layer = new Android.Graphics.Drawables.LayerDrawable (new Android.Graphics.Drawables.Drawable [0]);
			foreach (var item in root.Elements ("item"))
				if ((string) item.Attribute (Android.Views.LayoutInflater.AndroidNs + "id") is string layerId)
					layer.SetDrawableByLayerId (Android.Views.LayoutInflater.IdOf (layerId), new Android.Graphics.Drawables.BitmapDrawable ());
			return layer;
		}

		// A resource kept as a file of its own, such as a layout, a menu, a drawable or a raw sound.
		public static string FilePath (string type, string name)
		{
			if (!Directory.Exists (Root))
				return null;
			return Directory.EnumerateDirectories (Root, type + "*")
				.SelectMany (d => Directory.EnumerateFiles (d))
				.FirstOrDefault (f => string.Equals (Path.GetFileNameWithoutExtension (f), name, StringComparison.OrdinalIgnoreCase));
		}
	}
}
