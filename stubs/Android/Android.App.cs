// Stands in for the Android host: android.app. ActivityThread keeps the back stack and runs each
// lifecycle step on the main looper; dialogs and toasts are kept in a list of shown windows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App {

	public enum Result {
		Canceled = 0,
		FirstUser = 1,
		Ok = -1,
	}

	public enum DialogButtonType {
		Negative = -2,
		Neutral = -3,
		Positive = -1,
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute {
		public string Name { get; set; }
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public bool ClearTaskOnLaunch { get; set; }
		public string Theme { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute {
		public string Name { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute {
		public string Name { get; set; }
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute {
		public IntentFilterAttribute (string[] actions)
		{
			Actions = actions;
		}

		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class MetaDataAttribute : Attribute {
		public MetaDataAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
		public string Resource { get; set; }
		public string Value { get; set; }
	}

	public class Application : ContextWrapper {
		static Application instance;

		public Application () : base (null)
		{
		}

		// The app's process: its personal folder ($HOME, and SpecialFolder.Personal, which .NET
		// takes from XDG_DOCUMENTS_DIR) is the app's files folder, as on Android.
		public static Context Context {
			get {
				if (instance == null) {
					instance = new Application ();
					string files = System.IO.Path.Combine (DataDir, "files");
					System.Environment.SetEnvironmentVariable ("HOME", files);
					System.Environment.SetEnvironmentVariable ("XDG_DOCUMENTS_DIR", files);
				}
				return instance;
			}
		}
	}

	public abstract class Service : ContextWrapper {
		protected Service () : base (null)
		{
		}
	}

	// Drives the activities: the back stack, and each lifecycle step, run on the main looper.
	static class ActivityThread {
		internal static readonly List<Activity> Stack = new List<Activity> ();
		internal static readonly List<Intent> ExternalIntents = new List<Intent> ();

		internal static Handler Main => new Handler (Looper.MainLooper);

		internal static IEnumerable<Type> AppTypes => AppDomain.CurrentDomain.GetAssemblies ()
			.Where (a => !a.IsDynamic && a != typeof (ActivityThread).Assembly && !a.GetName ().Name.StartsWith ("System") && !a.GetName ().Name.StartsWith ("Microsoft"))
			.SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null); } });

		internal static Type MainLauncher => AppTypes.FirstOrDefault (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);

		internal static string JavaName (Type t) => t.GetCustomAttribute<ActivityAttribute> ()?.Name ?? t.FullName;

		internal static Activity Top => Stack.Count > 0 ? Stack [Stack.Count - 1] : null;

		// Finds the activity an implicit intent names by its [IntentFilter]: action and data scheme/host.
		static Type Resolve (Intent intent)
		{
			if (intent.Component != null)
				return intent.Component.Type;
			return AppTypes.FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && t.GetCustomAttributes<IntentFilterAttribute> ().Any (f =>
				f.Actions.Contains (intent.Action)
				&& (f.DataScheme == null || f.DataScheme == intent.Data?.Scheme)
				&& (f.DataHost == null || f.DataHost == intent.Data?.Host)));
		}

		internal static void StartActivity (Context from, Intent intent, int requestCode)
		{
			var type = Resolve (intent);
			// Nothing is thrown here: the intent is only recorded, whereas Android throws
			// ActivityNotFoundException when nothing on the device can handle it.
			if (type == null) {
				// Another app on the device (browser, dialer, store, settings) takes it; none is here.
				lock (ExternalIntents)
					ExternalIntents.Add (new Intent (intent));
				return;
			}
			var caller = from as Activity;
			var copy = new Intent (intent);
			Main.Post (() => Launch (type, copy, caller, requestCode));
		}

		static void Launch (Type type, Intent intent, Activity caller, int requestCode)
		{
			var mode = type.GetCustomAttribute<ActivityAttribute> ()?.LaunchMode ?? LaunchMode.Multiple;
			if (intent.Flags.HasFlag (ActivityFlags.NewTask) && intent.Flags.HasFlag (ActivityFlags.ClearTask)) {
				foreach (var a in Stack.ToArray ().Reverse ())
					Destroy (a);
			}
			var existing = Stack.LastOrDefault (a => a.GetType () == type);
			bool reuse = existing != null && (mode == LaunchMode.SingleTask || mode == LaunchMode.SingleInstance
				|| intent.Flags.HasFlag (ActivityFlags.ClearTop)
				|| ((mode == LaunchMode.SingleTop || intent.Flags.HasFlag (ActivityFlags.SingleTop)) && existing == Top));
			if (reuse) {
				foreach (var a in Stack.Skip (Stack.IndexOf (existing) + 1).Reverse ().ToArray ())
					Destroy (a);
				bool newInstance = intent.Flags.HasFlag (ActivityFlags.ClearTop) && mode == LaunchMode.Multiple && !intent.Flags.HasFlag (ActivityFlags.SingleTop);
				if (!newInstance) {
					existing.PerformPause ();
					existing.PerformNewIntent (intent);
					existing.PerformResume ();
					return;
				}
				Destroy (existing);
			}
			var previous = Top;
			previous?.PerformPause ();
			var activity = (Activity) Activator.CreateInstance (type);
			activity.Intent = intent;
			activity.Caller = caller;
			activity.RequestCode = requestCode;
			Stack.Add (activity);
			activity.PerformCreate ();
			if (activity.IsFinishing)
				return;
			activity.PerformStart ();
			activity.PerformResume ();
			if (previous != null && Stack.Contains (previous)) {
				previous.PerformStop ();
				if (previous.GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true)
					Finish (previous);
			}
		}

		static void Destroy (Activity a)
		{
			a.PerformPause ();
			a.PerformStop ();
			a.PerformDestroy ();
			Stack.Remove (a);
		}

		internal static void Finish (Activity a)
		{
			Main.Post (() => {
				if (!Stack.Contains (a))
					return;
				bool wasTop = a == Top;
				a.PerformPause ();
				Stack.Remove (a);
				if (wasTop && Top is Activity next) {
					if (a.RequestCode >= 0 && a.Caller == next)
						next.PerformActivityResult (a.RequestCode, a.ResultCode, a.ResultData);
					next.PerformRestart ();
				}
				a.PerformStop ();
				a.PerformDestroy ();
			});
		}
	}

	// The host's entry points, under the names of Android's own: start an activity and wait for it,
	// run code on the main thread, wait until the main thread has nothing left to do.
	public class Instrumentation : Java.Lang.Object {
		public Activity StartActivitySync (Intent intent)
		{
			ActivityThread.StartActivity (Application.Context, intent.AddFlags (ActivityFlags.NewTask), -1);
			WaitForIdleSync ();
			Activity top = null;
			RunOnMainSync (() => top = ActivityThread.Top);
			return top;
		}

		public void RunOnMainSync (Action action)
		{
			var looper = Looper.MainLooper;
			if (looper.IsCurrentThread) {
				action ();
				return;
			}
			using var done = new ManualResetEventSlim ();
			System.Exception error = null;
			new Handler (looper).Post (() => {
				try {
					action ();
				} catch (System.Exception e) {
					error = e;
				} finally {
					done.Set ();
				}
			});
			done.Wait ();
			if (error != null)
				throw error;
		}

		public void WaitForIdleSync ()
		{
			var looper = Looper.MainLooper;
			do {
				RunOnMainSync (() => { });
			} while (!looper.IsIdle);
		}
	}

	public class Activity : ContextThemeWrapper {
		readonly Dictionary<string, object> state = new Dictionary<string, object> ();
		View content;
		bool created, resumed, started, destroyed;

		public Activity ()
		{
			Window = new Window (this);
			FragmentManager = new FragmentManager (this);
		}

		internal Activity Caller { get; set; }
		internal int RequestCode { get; set; } = -1;
		internal Result ResultCode { get; private set; } = Result.Canceled;
		internal Intent ResultData { get; private set; }

		public virtual Intent Intent { get; set; }
		string title;
		// As on Android, the title starts as the activity's label.
		public string Title { get => title ?? GetType ().GetCustomAttribute<ActivityAttribute> ()?.Label ?? ""; set => title = value; }
		public virtual bool IsFinishing { get; private set; }
		public Application Application => (Application) Application.Context;
		public Window Window { get; }
		public Android.Content.Res.Resources.Theme Theme { get; } = new Android.Content.Res.Resources.Theme ();
		public FragmentManager FragmentManager { get; }
		public bool IsTaskRoot => ActivityThread.Stack.FirstOrDefault () == this;
		public virtual LayoutInflater LayoutInflater => new LayoutInflater (this);
		public virtual MenuInflater MenuInflater => new MenuInflater (this);
		public View CurrentFocus => content?.FindFocus ();
		internal View Content => content;
		internal IMenu OptionsMenu { get; private set; }

		public void SetTitle (int titleId) => Title = Resources.GetString (titleId);

		public virtual void SetContentView (int layoutResID) => SetContentView (LayoutInflater.Inflate (layoutResID, null));

		public virtual void SetContentView (View view)
		{
			content = view;
			Window.SetContent (view);
			InvalidateOptionsMenu ();
		}

		public View FindViewById (int id) => Window.DecorView.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => Window.DecorView.FindViewById<T> (id);

		public void RunOnUiThread (Action action)
		{
			var main = Looper.MainLooper;
			if (main.IsCurrentThread)
				action ();
			else
				new Handler (main).Post (action);
		}

		public void StartActivity (Type type) => StartActivity (new Intent (this, type));

		public virtual void StartActivityForResult (Intent intent, int requestCode) => ActivityThread.StartActivity (this, intent, requestCode);

		public void SetResult (Result resultCode) => SetResult (resultCode, null);

		public void SetResult (Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			ActivityThread.Finish (this);
		}

		public virtual void FinishAffinity ()
		{
			foreach (var a in ActivityThread.Stack.ToArray ())
				a.Finish ();
		}

		void InvalidateOptionsMenu ()
		{
			if (!created)
				return;
			var menu = new Menu (this);
			// As on Android, no menu shows when OnCreateOptionsMenu returns false.
			bool show = OnCreateOptionsMenu (menu);
			if (show)
				OnPrepareOptionsMenu (menu);
			OptionsMenu = show ? menu : null;
		}

		// Called when the user picks an item of the options menu.
		internal bool PerformOptionsItemSelected (IMenuItem item) => OnOptionsItemSelected (item);

		/// <summary>
		/// Results come straight from CheckSelfPermission with no prompt; Android asks the user for
		/// dangerous permissions that are not yet granted.
		/// </summary>
		public void RequestPermissions (string[] permissions, int requestCode)
		{
			var results = permissions.Select (p => CheckSelfPermission (p)).ToArray ();
			ActivityThread.Main.Post (() => OnRequestPermissionsResult (requestCode, permissions, results));
		}

		internal void PerformCreate ()
		{
			// The bundle is always null: this stub never calls OnSaveInstanceState or recreates an
			// activity, while Android passes the saved bundle when it recreates one.
			OnCreate (null);
			created = true;
			InvalidateOptionsMenu ();
		}

		internal void PerformStart ()
		{
			if (started)
				return;
			started = true;
			OnStart ();
		}

		internal void PerformRestart ()
		{
			if (!started) {
				OnRestart ();
				PerformStart ();
			}
			PerformResume ();
		}

		internal void PerformResume ()
		{
			if (resumed)
				return;
			resumed = true;
			OnResume ();
		}

		internal void PerformPause ()
		{
			if (!resumed)
				return;
			resumed = false;
			OnPause ();
		}

		internal void PerformStop ()
		{
			if (!started)
				return;
			started = false;
			OnStop ();
		}

		internal void PerformDestroy ()
		{
			if (destroyed)
				return;
			destroyed = true;
			IsFinishing = true;
			OnDestroy ();
			Dialog.CloseAll (this);
		}

		internal void PerformNewIntent (Intent intent) => OnNewIntent (intent);

		internal void PerformActivityResult (int requestCode, Result resultCode, Intent data) => OnActivityResult (requestCode, resultCode, data);

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnRestart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		protected virtual void OnNewIntent (Intent intent)
		{
		}

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}

		protected virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		public virtual void OnBackPressed () => Finish ();

		public virtual void OnUserInteraction ()
		{
		}

		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, Permission[] grantResults)
		{
		}

		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;

		public virtual bool OnPrepareOptionsMenu (IMenu menu) => true;

		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		public virtual bool DispatchKeyEvent (KeyEvent e)
		{
			OnUserInteraction ();
			if (e.KeyCode == Keycode.Back && e.Action == KeyEventActions.Up) {
				OnBackPressed ();
				return true;
			}
			return CurrentFocus?.DispatchKeyEvent (e) ?? false;
		}

		public virtual bool DispatchTouchEvent (MotionEvent ev)
		{
			OnUserInteraction ();
			return OnTouchEvent (ev);
		}

		public virtual bool OnTouchEvent (MotionEvent e) => false;
	}

	public class Window : Java.Lang.Object {
		readonly FrameLayout decor;

		internal Window (Context context)
		{
			decor = new FrameLayout (context) { Id = Android.Resource.Id.Content };
		}

		// The window's root; the content view is its only child.
		public View DecorView => decor;

		internal void SetContent (View view)
		{
			decor.RemoveAllViews ();
			if (view != null)
				decor.AddView (view);
		}

		/// <summary>
		/// Returns true and changes nothing, so a requested feature such as no title has no effect,
		/// unlike Android, which applies it to the window.
		/// </summary>
		public bool RequestFeature (WindowFeatures featureId) => true;

	}

	// The dialogs and toasts on screen, newest last.
	static class WindowManagerGlobal {
		internal static readonly List<Dialog> Dialogs = new List<Dialog> ();
		internal static readonly List<Toast> Toasts = new List<Toast> ();
	}

	public class Dialog : Java.Lang.Object, IDialogInterface {
		IDialogInterfaceOnDismissListener dismissListener;
		IDialogInterfaceOnCancelListener cancelListener;

		public Dialog (Context context)
		{
			Context = context;
		}

		public Context Context { get; }
		public LayoutInflater LayoutInflater => LayoutInflater.From (Context);
		public bool IsShowing { get; private set; }
		internal bool Cancelable { get; private set; } = true;
		internal string Title { get; private set; }
		internal View ContentView { get; private set; }

		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;

		public virtual void SetTitle (string title) => Title = title;

		public void SetCancelable (bool flag) => Cancelable = flag;

		/// <summary>
		/// Ignored here; on Android a touch outside then cancels the dialog.
		/// </summary>
		public void SetCanceledOnTouchOutside (bool cancel)
		{
		}

		public void SetContentView (View view)
		{
			ContentView = view;
			if (view != null)
				view.ContentOf = this;
		}

		public void SetContentView (int layoutResID) => SetContentView (new LayoutInflater (Context).Inflate (layoutResID, null));

		public View CurrentFocus => ContentView?.FindFocus ();

		public View FindViewById (int id) => ContentView?.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => ContentView?.FindViewById<T> (id);

		public void SetOnDismissListener (IDialogInterfaceOnDismissListener listener) => dismissListener = listener;

		public void SetOnCancelListener (IDialogInterfaceOnCancelListener listener) => cancelListener = listener;

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		bool createdOnce;

		public virtual void Show ()
		{
			if (IsShowing)
				return;
			if (!createdOnce) {
				createdOnce = true;
				OnCreate (null);
			}
			IsShowing = true;
			lock (WindowManagerGlobal.Dialogs)
				WindowManagerGlobal.Dialogs.Add (this);
		}

		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			lock (WindowManagerGlobal.Dialogs)
				WindowManagerGlobal.Dialogs.Remove (this);
			dismissListener?.OnDismiss (this);
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		/// <summary>
		/// Hide dismisses here: the dialog leaves the shown list and the dismiss listener runs.
		/// Android's hide only hides the window, keeps the dialog and calls no dismiss listener.
		/// </summary>
		public virtual void Hide () => Dismiss ();

		// A destroyed activity's windows go with it (Android logs them as leaked), with no dismiss callback.
		internal static void CloseAll (Context context)
		{
			lock (WindowManagerGlobal.Dialogs) {
				foreach (var dialog in WindowManagerGlobal.Dialogs.Where (d => d.Context == context).ToList ()) {
					dialog.IsShowing = false;
					WindowManagerGlobal.Dialogs.Remove (dialog);
				}
			}
		}

		public virtual void Cancel ()
		{
			cancelListener?.OnCancel (this);
			CancelEvent?.Invoke (this, EventArgs.Empty);
			Dismiss ();
		}
	}

	public class AlertDialog : Dialog {
		readonly Dictionary<int, (string text, EventHandler<DialogClickEventArgs> handler)> buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)> ();
		readonly Dictionary<int, Button> views = new Dictionary<int, Button> ();

		protected AlertDialog (Context context) : base (context)
		{
		}

		internal string Message { get; private set; }
		internal IListAdapter Adapter { get; set; }
		internal EventHandler<DialogClickEventArgs> ItemHandler { get; set; }
		internal View View { get; private set; }

		public void SetMessage (string message) => Message = message;

		// The view is the dialog's content: FindViewById on the dialog finds its views.
		public void SetView (View view)
		{
			View = view;
			SetContentView (view);
		}

		public void SetIcon (int iconId)
		{
		}

		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => buttons [whichButton] = (text, handler);

		public void SetButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton ((int) DialogButtonType.Positive, text, handler);

		public void SetButton2 (string text, EventHandler<DialogClickEventArgs> handler) => SetButton ((int) DialogButtonType.Negative, text, handler);

		// A press runs the button's callback, then closes the dialog, as Android does.
		public Button GetButton (int whichButton)
		{
			// A button is given as soon as it is set, even before Show; Android's getButton gives
			// null until the dialog has been created.
			if (!buttons.TryGetValue (whichButton, out var b))
				return null;
			if (!views.TryGetValue (whichButton, out var v)) {
				views [whichButton] = v = new Button (Context) { Text = b.text };
				v.Click += (s, e) => {
					b.handler?.Invoke (this, new DialogClickEventArgs (whichButton));
					Dismiss ();
				};
			}
			return v;
		}

		internal IEnumerable<int> ButtonIds => buttons.Keys;

		// Choosing a row of a list dialog.
		internal void ChooseItem (int which)
		{
			ItemHandler?.Invoke (this, new DialogClickEventArgs (which));
			Dismiss ();
		}

		public class Builder : Java.Lang.Object {
			readonly Context context;
			string title, message;
			View view;
			bool cancelable = true;
			IListAdapter adapter;
			EventHandler<DialogClickEventArgs> itemHandler;
			EventHandler dismissHandler;
			readonly List<(int which, string text, EventHandler<DialogClickEventArgs> handler)> buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)> ();

			public Builder (Context context)
			{
				this.context = context;
			}

			/// <summary>
			/// The theme is ignored.
			/// </summary>
			public Builder (Context context, int themeResId) : this (context)
			{
			}

			public Context Context => context;

			public Builder SetTitle (string title) { this.title = title; return this; }
			public Builder SetMessage (string message) { this.message = message; return this; }
			public Builder SetView (View view) { this.view = view; return this; }
			public Builder SetCancelable (bool cancelable) { this.cancelable = cancelable; return this; }
			public Builder SetIcon (int iconId) => this;

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add (((int) DialogButtonType.Positive, text, handler)); return this; }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add (((int) DialogButtonType.Negative, text, handler)); return this; }
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add (((int) DialogButtonType.Neutral, text, handler)); return this; }

			public Builder SetAdapter (IListAdapter adapter, EventHandler<DialogClickEventArgs> handler)
			{
				this.adapter = adapter;
				itemHandler = handler;
				return this;
			}

			public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler) =>
				SetAdapter (new ArrayAdapter<string> (context, Android.Resource.Layout.SimpleListItem1, items), handler);

			public Builder SetOnDismissListener (IDialogInterfaceOnDismissListener listener)
			{
				dismissHandler = (s, e) => listener.OnDismiss ((IDialogInterface) s);
				return this;
			}

			public virtual AlertDialog Create ()
			{
				var d = new AlertDialog (context);
				d.SetTitle (title);
				d.SetMessage (message);
				d.SetView (view);
				d.SetCancelable (cancelable);
				d.Adapter = adapter;
				d.ItemHandler = itemHandler;
				if (dismissHandler != null)
					d.DismissEvent += dismissHandler;
				foreach (var b in buttons)
					d.SetButton (b.which, b.text, b.handler);
				return d;
			}

			public AlertDialog Show ()
			{
				var d = Create ();
				d.Show ();
				return d;
			}
		}
	}

	public class ProgressDialog : AlertDialog {
		public ProgressDialog (Context context) : base (context)
		{
		}

		public static ProgressDialog Show (Context context, string title, string message)
		{
			var d = new ProgressDialog (context);
			d.SetTitle (title);
			d.SetMessage (message);
			d.Show ();
			return d;
		}
	}

	public class DatePickerDialog : AlertDialog {
		readonly EventHandler<DateSetEventArgs> callback;

		public DatePickerDialog (Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base (context)
		{
			callback = callBack;
			DatePicker = new DatePicker (context);
			DatePicker.UpdateDate (year, monthOfYear, dayOfMonth);
			SetView (DatePicker);
			// As on a device, the date-set listener gets the picker view.
			SetButton ((int) DialogButtonType.Positive, "OK", (s, e) =>
				callback?.Invoke (DatePicker, new DateSetEventArgs (DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth)));
			SetButton ((int) DialogButtonType.Negative, "Cancel", null);
		}

		public DatePicker DatePicker { get; }

		public void UpdateDate (int year, int monthOfYear, int dayOfMonth) => DatePicker.UpdateDate (year, monthOfYear, dayOfMonth);

		public class DateSetEventArgs : EventArgs {
			public DateSetEventArgs (int year, int monthOfYear, int dayOfMonth)
			{
				Year = year;
				Month = monthOfYear;
				DayOfMonth = dayOfMonth;
			}

			public int Year { get; }
			public int Month { get; }
			public int DayOfMonth { get; }
			// Month counts from 0, as in Java; Date counts it from 1.
			public DateTime Date => new DateTime (Year, Month + 1, DayOfMonth);
		}
	}

	public class TimePickerDialog : AlertDialog {
		readonly EventHandler<TimeSetEventArgs> callback;
		readonly TimePicker picker;

		public TimePickerDialog (Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base (context)
		{
			callback = callBack;
			// is24HourView is ignored; only the hour and minute are kept.
			picker = new TimePicker (context) { Hour = hourOfDay, Minute = minute };
			SetView (picker);
			SetButton ((int) DialogButtonType.Positive, "OK", (s, e) =>
				callback?.Invoke (picker, new TimeSetEventArgs (picker.Hour, picker.Minute)));
			SetButton ((int) DialogButtonType.Negative, "Cancel", null);
		}

		public class TimeSetEventArgs : EventArgs {
			public TimeSetEventArgs (int hourOfDay, int minute)
			{
				HourOfDay = hourOfDay;
				Minute = minute;
			}

			public int HourOfDay { get; }
			public int Minute { get; }
		}
	}

	[Flags]
	public enum PendingIntentFlags {
		OneShot = 0x40000000,
		CancelCurrent = 0x10000000,
		UpdateCurrent = 0x08000000,
		Immutable = 0x04000000,
	}

	public sealed class PendingIntent : Java.Lang.Object {
		readonly Context context;
		readonly Intent intent;
		readonly bool broadcast;

		PendingIntent (Context context, Intent intent, bool broadcast)
		{
			this.context = context;
			this.intent = new Intent (intent);
			this.broadcast = broadcast;
		}

		/// <summary>
		/// requestCode and flags are ignored and every call makes a new PendingIntent. On Android
		/// they decide whether a matching existing one is reused, updated or cancelled.
		/// </summary>
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, intent, false);

		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, intent, true);

		public void Send ()
		{
			if (broadcast)
				context.SendBroadcast (intent);
			else
				ActivityThread.StartActivity (context, intent, -1);
		}
	}

	public enum AlarmType {
		RtcWakeup = 0,
		Rtc = 1,
	}

	public class AlarmManager : Java.Lang.Object {
		// Fires the intent at the wall-clock time given in ms since the epoch, if the process lives.
		public void Set (AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			long delay = triggerAtMillis - Java.Lang.JavaSystem.CurrentTimeMillis ();
			// The alarm type is ignored, and the post lives only in this process's looper. Android
			// keeps the alarm in the system, and RtcWakeup wakes the device.
			ActivityThread.Main.PostDelayed (operation.Send, Math.Max (0, delay));
		}
	}

	public class ActivityManager : Java.Lang.Object {
		public class RunningTaskInfo : Java.Lang.Object {
			public int NumActivities { get; set; }
			public ComponentName BaseActivity { get; set; }
			public ComponentName TopActivity { get; set; }
		}

		// The app's one task: its back stack, bottom to top.
		public IList<RunningTaskInfo> GetRunningTasks (int maxNum)
		{
			var stack = ActivityThread.Stack.ToList ();
			if (stack.Count == 0)
				return new List<RunningTaskInfo> ();
			return new List<RunningTaskInfo> {
				new RunningTaskInfo {
					NumActivities = stack.Count,
					BaseActivity = new ComponentName (stack [0], stack [0].GetType ()),
					TopActivity = new ComponentName (stack [stack.Count - 1], stack [stack.Count - 1].GetType ()),
				}
			};
		}
	}

	public class Fragment : Java.Lang.Object {
		public Activity Activity { get; internal set; }
		public View View { get; internal set; }
		public string Tag { get; internal set; }
		public Bundle Arguments { get; set; }

		public virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

		public virtual void OnResume ()
		{
		}

		public virtual void OnPause ()
		{
		}

	}

	public class FragmentManager : Java.Lang.Object {
		readonly Activity activity;
		internal readonly List<(int container, Fragment fragment)> Added = new List<(int, Fragment)> ();

		internal FragmentManager (Activity activity)
		{
			this.activity = activity;
		}

		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);

		// Puts the fragment's view in the container, in place of the fragments there before.
		internal void Replace (int containerViewId, Fragment fragment, string tag)
		{
			var container = activity.FindViewById<ViewGroup> (containerViewId)
				?? throw new Java.Lang.IllegalArgumentException ("No view found for id 0x" + containerViewId.ToString ("x") + " for fragment " + fragment);
			foreach (var old in Added.Where (a => a.container == containerViewId).ToList ()) {
				// The old fragment only gets OnPause and is detached. Android also stops and
				// destroys it and drops its view, and this stub's Fragment has no such callbacks.
				old.fragment.OnPause ();
				old.fragment.Activity = null;
				Added.Remove (old);
			}
			container.RemoveAllViews ();
			fragment.Activity = activity;
			fragment.Tag = tag;
			Added.Add ((containerViewId, fragment));
			fragment.OnCreate (null);
			fragment.View = fragment.OnCreateView (activity.LayoutInflater, container, null);
			if (fragment.View != null) {
				container.AddView (fragment.View);
			}
			// The fragment is resumed at once even if the activity is paused or stopped. Android
			// resumes a fragment only while its activity is resumed.
			fragment.OnResume ();
		}
	}

	public class FragmentTransaction : Java.Lang.Object {
		readonly FragmentManager manager;
		readonly List<Action> ops = new List<Action> ();

		internal FragmentTransaction (FragmentManager manager)
		{
			this.manager = manager;
		}

		/// <summary>
		/// The animations are ignored.
		/// </summary>
		public FragmentTransaction SetCustomAnimations (int enter, int exit) => this;

		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag)
		{
			ops.Add (() => manager.Replace (containerViewId, fragment, tag));
			return this;
		}

		public FragmentTransaction Replace (int containerViewId, Fragment fragment) => Replace (containerViewId, fragment, null);

		// Runs after the current message on the main thread, as Android does.
		public int Commit ()
		{
			var todo = ops.ToList ();
			ActivityThread.Main.Post (() => todo.ForEach (o => o ()));
			return 0;
		}

		public int CommitAllowingStateLoss () => Commit ();
	}

	public enum NotificationImportance {
		Default = 3,
		High = 4,
	}

	public class NotificationChannel : Java.Lang.Object {
		/// <summary>
		/// The importance is not stored.
		/// </summary>
		public NotificationChannel (string id, string name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
		}

		public string Id { get; }
		public string Name { get; }
		public string Description { get; set; }
	}

	public class Notification : Java.Lang.Object {
		internal string Title, Text, ChannelId;
		internal PendingIntent ContentIntent;
		internal bool AutoCancel;
	}

	// Notifications posted and not yet cancelled, by id.
	public class NotificationManager : Java.Lang.Object {
		internal readonly Dictionary<int, Notification> Posted = new Dictionary<int, Notification> ();
		readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel> ();

		public void CreateNotificationChannel (NotificationChannel channel) => channels [channel.Id] = channel;

		public void Notify (int id, Notification notification)
		{
			lock (Posted)
				Posted [id] = notification;
		}

		public void Cancel (int id)
		{
			lock (Posted)
				Posted.Remove (id);
		}
	}
}
