// Stands in for the Android host: the device's screen and touch, as plain text. A person at a terminal
// sees the current screen (activity, its views by id name with their text and state, lists, the open
// dialog or popup menu, toasts) and acts on it with one command a line; each command runs on the main
// thread, as a touch would, and the screen is shown again once it has settled.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Host {
	public static class Terminal {
		const string Help = @"commands (a view is its id name or its [number] on the screen):
  tap VIEW              tap a button, check box, image or any view
  tap LIST N VIEW       tap a view inside row N of a list
  type VIEW TEXT        put TEXT in a text field, or pick a date (YYYY-MM-DD) or time (HH:MM)
                        in a date or time picker
  enter VIEW            press the keyboard's action key (Done) in a text field
  row [LIST] N          tap row N of a list (or pick it in a spinner or in the dialog's list)
  hold [LIST] N         long-press row N of a list
  button NAME           press a dialog button by its text, or positive / negative / neutral
  menu [N|TITLE|home]   show the options menu (or the popup menu), or choose an item
  back                  the back key
  wait                  wait until the screen changes (at most a minute)
  scan CODE             the device's barcode reader reads CODE (the camera, while it is open)
  gps LAT LON           the GPS finds the device at LAT LON (decimal degrees)
  photo FILE            the open camera or gallery gives the image FILE (photo alone: cancel)
  draw VIEW             draw a stroke on a view (a signature pad)
  push KEY=VALUE ...    the push service delivers a message to the app's messaging service
                        (keys such as alert, title, custom; a value runs to the next KEY=)
  notifications [N]     the notification shade: list the posted notifications, or tap number N
  open URL              another app opens a link: Android starts what the app's filters match
  (empty line)          show the screen again
  help, quit";

		static readonly List<View> numbered = new List<View> ();
		static int toastsSeen, intentsSeen;
		static readonly Dictionary<string, Func<string, string>> devices = new Dictionary<string, Func<string, string>> ();
		static readonly List<string> shown = new List<string> ();

		// A device's stand-in takes what the person gives in its place by a command (scan, gps,
		// photo): take gets the rest of the line on the main thread and gives a message when it
		// can't take it; null stops. Gives the taker it replaces.
		public static Func<string, string> Take (string command, Func<string, string> take)
		{
			lock (devices) {
				devices.TryGetValue (command, out var before);
				if (take == null)
					devices.Remove (command);
				else
					devices [command] = take;
				return before;
			}
		}

		// What a device shows the person (a camera's prompt, what a printer prints), shown with the screen.
		public static void Show (string text)
		{
			lock (shown)
				shown.Add (text);
		}

		public static void Run (TextReader input, TextWriter output)
		{
			output.WriteLine (Help);
			Settle (output, 10000);
			string line;
			while ((line = input.ReadLine ()) != null) {
				line = line.Trim ();
				if (line == "quit" || line == "exit")
					return;
				string error = null;
				try {
					error = Execute (line, output);
				} catch (Exception e) {
					error = e.Message;
				}
				if (error != null)
					output.WriteLine ("? " + error);
				else if (line != "help")
					Settle (output, line.StartsWith ("wait") ? 0 : 10000, line.StartsWith ("wait"));
			}
		}

		// Runs one command; gives a message when it can't be done.
		static string Execute (string line, TextWriter output)
		{
			var words = line.Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
			string cmd = words.Length > 0 ? words [0] : "", arg = words.Length > 1 ? words [1] : null;
			var dialog = TopDialog ();
			switch (cmd) {
			case "":
				return null;
			case "help":
				output.WriteLine (Help);
				return null;
			case "wait":
				return null;
			case "draw": {
				var v = Find (arg);
				if (v == null)
					return "no view " + arg;
				OnMain (() => {
					// The stroke is always these three points, whatever the view's size, unlike a
					// finger on a device.
					foreach (var (action, x, y) in new[] { (MotionEventActions.Down, 10f, 40f), (MotionEventActions.Move, 60f, 10f), (MotionEventActions.Up, 110f, 40f) })
						v.DispatchTouchEvent (MotionEvent.Obtain (0, 0, action, x, y, 0));
				});
				return null;
			}
			case "tap": {
				var v = words.Length > 2 ? InRow (Find (arg) as AdapterView, words [2]) : Find (arg);
				if (v == null)
					return "no view " + (words.Length > 2 ? arg + " " + words [2] : arg);
				// A tap on a text field gives it the focus, as a touch does.
				OnMain (() => { if (v is EditText) v.RequestFocus (); v.PerformClick (); });
				return null;
			}
			case "type": {
				string value = words.Length > 2 ? words [2] : "";
				var target = Find (arg);
				switch (target) {
				case DatePicker dp: {
					// Days outside the picker's MinDate and MaxDate can't be picked, as on a device.
					var epoch = new DateTime (1970, 1, 1);
					if (!DateTime.TryParseExact (value, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out var date))
						return "not a date (YYYY-MM-DD): " + value;
					if ((dp.MinDate != 0 && date < epoch.AddMilliseconds (dp.MinDate)) || (dp.MaxDate != 0 && date > epoch.AddMilliseconds (dp.MaxDate)))
						return "the picker can't pick " + value;
					OnMain (() => dp.UpdateDate (date.Year, date.Month - 1, date.Day));
					return null;
				}
				case TimePicker tp:
					if (!TimeSpan.TryParseExact (value, "h\\:mm", null, out var time))
						return "not a time (HH:MM): " + value;
					OnMain (() => { tp.Hour = time.Hours; tp.Minute = time.Minutes; });
					return null;
				}
				if (target is not TextView tv)
					return "no text field " + arg;
				OnMain (() => { tv.RequestFocus (); tv.Text = value; });
				return null;
			}
			case "enter": {
				if (Find (arg) is not TextView tv)
					return "no text field " + arg;
				OnMain (() => tv.OnEditorAction (tv.ImeOptions == Android.Views.InputMethods.ImeAction.ImeNull ? Android.Views.InputMethods.ImeAction.Done : tv.ImeOptions));
				return null;
			}
			case "row":
			case "hold": {
				if (words.Length == 2 && dialog is AlertDialog ad && ad.Adapter != null && cmd == "row") {
					if (!int.TryParse (arg, out int which) || which < 1 || which > ad.Adapter.Count)
						return "no row " + arg;
					OnMain (() => ad.ChooseItem (which - 1));
					return null;
				}
				var lists = numbered.OfType<AdapterView> ().ToList ();
				var list = words.Length > 2 ? Find (arg) as AdapterView : lists.Count == 1 ? lists [0] : null;
				if (list == null)
					return words.Length > 2 ? "no list " + arg : "name the list: row LIST N";
				if (!int.TryParse (words [words.Length > 2 ? 2 : 1], out int n) || n < 1 || n > list.Count)
					return "no row " + words [words.Length > 2 ? 2 : 1];
				var row = list.GetChildAt (n - 1);
				long id = list.GetItemIdAtPosition (n - 1);
				// A spinner's row is selected at once, without the dropdown a device opens first.
				if (list is AbsSpinner spinner)
					OnMain (() => spinner.SetSelection (n - 1));
				else if (cmd == "row")
					OnMain (() => list.PerformItemClick (row, n - 1, id));
				else
					OnMain (() => list.PerformItemLongClick (row, n - 1, id));
				return null;
			}
			case "button": {
				if (dialog is not AlertDialog ad)
					return "no dialog with buttons";
				string name = words.Length > 2 ? arg + " " + words [2] : arg;
				var which = ad.ButtonIds.FirstOrDefault (b => string.Equals (((DialogButtonType) b).ToString (), name, StringComparison.OrdinalIgnoreCase)
					|| string.Equals (ad.GetButton (b).Text?.TrimStart ('^'), name, StringComparison.OrdinalIgnoreCase), int.MinValue);
				if (which == int.MinValue)
					return "no button " + name;
				OnMain (() => ad.GetButton (which).PerformClick ());
				return null;
			}
			case "menu": {
				var activity = ActivityThread.Top;
				var popup = PopupMenu.Showing;
				var menu = (Menu) (popup?.Menu ?? activity?.OptionsMenu);
				if (arg == null) {
					if (popup == null && menu != null)
						OnMain (() => activity.OnPrepareOptionsMenu (menu));
					output.WriteLine (menu == null ? "(no menu)" : (popup != null ? "popup menu:" : "menu:") + MenuText (menu));
					return null;
				}
				string title = words.Length > 2 ? arg + " " + words [2] : arg;
				if (popup == null && title == "home") {
					OnMain (() => activity.PerformOptionsItemSelected (new MenuItem { ItemId = Android.Resource.Id.Home }));
					return null;
				}
				var items = menu?.Items.Where (i => i.IsVisible).ToList () ?? new List<MenuItem> ();
				var item = int.TryParse (title, out int k) && k >= 1 && k <= items.Count ? items [k - 1]
					: items.FirstOrDefault (i => string.Equals (i.TitleFormatted, title, StringComparison.OrdinalIgnoreCase) || IdName (i.ItemId) == title);
				if (item == null)
					return "no menu item " + title;
				if (!item.IsEnabled)
					return "the item is disabled";
				if (popup != null)
					OnMain (() => popup.Choose (item));
				else
					OnMain (() => activity.PerformOptionsItemSelected (item));
				return null;
			}
			case "back": {
				var popup = PopupMenu.Showing;
				if (popup != null)
					OnMain (popup.Dismiss);
				else if (dialog != null) {
					if (!dialog.Cancelable)
						return "this dialog can't be cancelled";
					OnMain (dialog.Cancel);
				} else if (ActivityThread.Top is Activity a)
					OnMain (() => {
						a.DispatchKeyEvent (new KeyEvent (KeyEventActions.Down, Keycode.Back));
						a.DispatchKeyEvent (new KeyEvent (KeyEventActions.Up, Keycode.Back));
					});
				return null;
			}
			case "push": {
				// As Firebase does: the app's service for the messaging event gets the data, off the main thread.
				var service = ActivityThread.AppTypes.FirstOrDefault (t => typeof (Service).IsAssignableFrom (t)
					&& t.GetCustomAttributes (typeof (IntentFilterAttribute), false).Cast<IntentFilterAttribute> ().Any (f => f.Actions.Contains ("com.google.firebase.MESSAGING_EVENT")));
				if (service == null)
					return "the app has no messaging service";
				var data = Regex.Split (line.Substring (4).Trim (), @"\s+(?=\w+=)").Where (p => p.Contains ('='))
					.ToDictionary (p => p.Substring (0, p.IndexOf ('=')), p => p.Substring (p.IndexOf ('=') + 1));
				var receive = service.GetMethod ("OnMessageReceived");
				var message = Activator.CreateInstance (receive.GetParameters () [0].ParameterType, (IDictionary<string, string>) data);
				System.Threading.Tasks.Task.Run (() => receive.Invoke (Activator.CreateInstance (service), System.Reflection.BindingFlags.DoNotWrapExceptions, null, new [] { message }, null)).GetAwaiter ().GetResult ();
				return null;
			}
			case "notifications": {
				var manager = (NotificationManager) Application.Context.GetSystemService (Android.Content.Context.NotificationService);
				List<KeyValuePair<int, Notification>> posted;
				lock (manager.Posted)
					posted = manager.Posted.OrderBy (p => p.Key).ToList ();
				if (arg == null) {
					output.WriteLine (posted.Count == 0 ? "(no notifications)" : "notifications:" + string.Concat (posted.Select ((p, k) => "\n    " + (k + 1) + ". " + p.Value.Title + ": " + p.Value.Text + " (" + p.Value.ChannelId + ")")));
					return null;
				}
				if (!int.TryParse (arg, out int n) || n < 1 || n > posted.Count)
					return "no notification " + arg;
				if (posted [n - 1].Value.AutoCancel)
					manager.Cancel (posted [n - 1].Key);
				posted [n - 1].Value.ContentIntent?.Send ();
				return null;
			}
			case "open":
				if (arg == null)
					return "open URL";
				Application.Context.StartActivity (new Android.Content.Intent (Android.Content.Intent.ActionView, Android.Net.Uri.Parse (arg)).AddFlags (Android.Content.ActivityFlags.NewTask));
				return null;
			}
			Func<string, string> take;
			lock (devices)
				devices.TryGetValue (cmd, out take);
			string rest = line.Substring (cmd.Length).Trim (), error = null;
			if (take != null)
				OnMain (() => error = take (rest));
			else if (cmd == "scan" && rest != "" && ActivityThread.Top is Activity top)
				// No reader of the device's own: an external keyboard wedge types the code and Enter.
				OnMain (() => {
					foreach (var c in rest + "\n") {
						top.DispatchKeyEvent (new KeyEvent (KeyEventActions.Down, c, InputDevice.Wedge));
						top.DispatchKeyEvent (new KeyEvent (KeyEventActions.Up, c, InputDevice.Wedge));
					}
				});
			else
				return cmd == "scan" || cmd == "gps" || cmd == "photo" ? "nothing takes " + line + " now" : "unknown command " + cmd + " (help lists them)";
			return error;
		}

		// Shows the screen once it has stopped changing: nothing due on the main thread and the same
		// text for a second. With waitForChange, first waits (at most a minute) for it to change.
		static void Settle (TextWriter output, int maxMillis, bool waitForChange = false)
		{
			var start = DateTime.UtcNow;
			string last = Render ();
			if (waitForChange) {
				while (Render () == last && (DateTime.UtcNow - start).TotalSeconds < 60)
					Thread.Sleep (200);
				start = DateTime.UtcNow;
				last = Render ();
			}
			var stableSince = DateTime.UtcNow;
			while ((DateTime.UtcNow - start).TotalMilliseconds < maxMillis) {
				Thread.Sleep (100);
				var now = Render ();
				if (now != last || !Looper.MainLooper.IsIdle) {
					last = now;
					stableSince = DateTime.UtcNow;
				} else if ((DateTime.UtcNow - stableSince).TotalMilliseconds >= 1000)
					break;
			}
			output.Write (Render (true));
			output.Flush ();
		}

		static void OnMain (Action action)
		{
			using var done = new ManualResetEventSlim ();
			new Handler (Looper.MainLooper).Post (() => {
				try {
					action ();
				} finally {
					done.Set ();
				}
			});
			done.Wait (10000);
		}

		static Dialog TopDialog ()
		{
			lock (WindowManagerGlobal.Dialogs)
				return WindowManagerGlobal.Dialogs.LastOrDefault (d => d.IsShowing);
		}

		// The screen as text; the views printed are numbered for the commands when numbering.
		static string Render (bool number = false)
		{
			for (int attempt = 0; ; attempt++) {
				try {
					return RenderOnce (number);
				} catch (InvalidOperationException) when (attempt < 5) {
					Thread.Sleep (50);
				}
			}
		}

		static string RenderOnce (bool number)
		{
			var views = new List<View> ();
			var sb = new StringBuilder ();
			var activity = ActivityThread.Top;
			if (activity == null)
				sb.AppendLine ("== (no activity: the app has closed)");
			else {
				var title = (activity as Android.Support.V7.App.AppCompatActivity)?.SupportActionBar.Title ?? activity.Title;
				sb.AppendLine ("== " + activity.GetType ().Name + (string.IsNullOrEmpty (title) ? "" : "  \"" + title + "\""));
				Views (activity.Window.DecorView, sb, views, "  ");
				if (activity.OptionsMenu is Menu m && m.Items.Any (i => i.IsVisible))
					sb.AppendLine ("  (menu: type 'menu' to see it)");
			}
			var dialog = TopDialog ();
			if (dialog != null) {
				sb.AppendLine ("-- dialog" + (string.IsNullOrEmpty (dialog.Title) ? "" : ": " + dialog.Title));
				if (dialog is AlertDialog ad) {
					if (!string.IsNullOrEmpty (ad.Message))
						sb.AppendLine ("  " + ad.Message.Replace ("\n", "\n  "));
					if (ad.Adapter != null)
						for (int i = 0; i < ad.Adapter.Count; i++)
							sb.AppendLine ("    " + (i + 1) + ". " + DialogRow (ad.Adapter, i));
				}
				if (dialog.ContentView != null)
					Views (dialog.ContentView, sb, views, "  ");
				if (dialog is AlertDialog withButtons && withButtons.ButtonIds.Any ())
					sb.AppendLine ("  buttons: " + string.Join ("  ", withButtons.ButtonIds.Select (b => "[" + ((DialogButtonType) b).ToString ().ToLowerInvariant () + "] " + withButtons.GetButton (b).Text)));
			}
			if (PopupMenu.Showing is PopupMenu popup)
				sb.AppendLine ("-- popup menu:" + MenuText ((Menu) popup.Menu));
			if (number) {
				lock (WindowManagerGlobal.Toasts)
					foreach (var t in WindowManagerGlobal.Toasts.Skip (toastsSeen))
						sb.AppendLine ("-- toast: " + t.Text);
				toastsSeen = WindowManagerGlobal.Toasts.Count;
				lock (ActivityThread.ExternalIntents)
					foreach (var i in ActivityThread.ExternalIntents.Skip (intentsSeen))
						sb.AppendLine ("-- sent to another app: " + i.Action + " " + i.Data
							+ string.Concat (i.Extras?.Map.Where (e => e.Value is string).Select (e => " " + e.Key + "=" + e.Value) ?? new string [0]));
				intentsSeen = ActivityThread.ExternalIntents.Count;
				lock (shown) {
					foreach (var text in shown)
						sb.AppendLine ("-- " + text.Replace ("\n", "\n   "));
					shown.Clear ();
				}
				numbered.Clear ();
				numbered.AddRange (views);
				return sb.ToString ();
			}
			return sb.ToString ();
		}

		// One line a view that has an id or text; lists show their rows; layouts only their children.
		static void Views (View v, StringBuilder sb, List<View> views, string indent)
		{
			if (v.Visibility != ViewStates.Visible)
				return;
			var name = IdName (v.Id);
			if (v is AdapterView list) {
				views.Add (v);
				sb.AppendLine (indent + "[" + views.Count + "] " + (name == null ? "" : name + " ") + v.GetType ().Name + ", " + list.Count + " rows");
				int selected = (v as AbsSpinner)?.SelectedItemPosition ?? -1;
				for (int i = 0; i < list.ChildCount; i++)
					sb.AppendLine (indent + "    " + (i == selected ? "*" : "") + (i + 1) + ". " + RowText (list.GetChildAt (i), list.GetItemAtPosition (i)));
				if (list.Count == 0 && list is ListView lv && lv.EmptyView != null && lv.EmptyView.Parent == null)
					Views (lv.EmptyView, sb, views, indent + "    ");
				return;
			}
			string text = v switch {
				Android.Webkit.WebView web => Regex.Replace (web.Html ?? "", "<[^>]*>", "").Trim (),
				TextView tv => tv.Text,
				DatePicker dp => dp.DateTime.ToString ("yyyy-MM-dd"),
				TimePicker tp => tp.Hour.ToString ("00") + ":" + tp.Minute.ToString ("00"),
				_ => null,
			};
			if (v is ViewGroup g && text == null) {
				if (v.Clickable) {
					views.Add (v);
					sb.AppendLine (indent + "[" + views.Count + "] " + (name == null ? "" : name + " ") + v.GetType ().Name);
				}
				for (int i = 0; i < g.ChildCount; i++)
					Views (g.GetChildAt (i), sb, views, indent);
				return;
			}
			// A view is left out only when a person can't act on it and it shows nothing.
			if (name == null && string.IsNullOrEmpty (text) && v is not EditText && v is not ImageButton && !v.Clickable)
				return;
			views.Add (v);
			var state = new List<string> ();
			if (v is CompoundButton cb)
				state.Add (cb.Checked ? "checked" : "unchecked");
			if (!v.Enabled)
				state.Add ("disabled");
			if (v.IsFocused)
				state.Add ("focused");
			if (v is TextView t && string.IsNullOrEmpty (t.Text) && !string.IsNullOrEmpty (t.Hint))
				state.Add ("hint \"" + t.Hint + "\"");
			if (v is TextView e && !string.IsNullOrEmpty (e.Error))
				state.Add ("error \"" + e.Error + "\"");
			sb.AppendLine (indent + "[" + views.Count + "] " + (name == null ? "" : name + " ") + v.GetType ().Name
				+ (text == null ? "" : " \"" + text.Replace ("\n", " / ") + "\"") + (state.Count > 0 ? " (" + string.Join (", ", state) + ")" : ""));
		}

		static string RowText (View row, Java.Lang.Object item)
		{
			var texts = new List<string> ();
			void Collect (View v)
			{
				if (v == null || v.Visibility != ViewStates.Visible)
					return;
				if (v is TextView tv && !string.IsNullOrWhiteSpace (tv.Text))
					texts.Add (tv.Text.Replace ("\n", " / "));
				if (v is ViewGroup g)
					for (int i = 0; i < g.ChildCount; i++)
						Collect (g.GetChildAt (i));
			}
			Collect (row);
			return texts.Count > 0 ? string.Join (" | ", texts) : item?.ToString () ?? row?.GetType ().Name;
		}

		static string DialogRow (IListAdapter adapter, int i)
		{
			try {
				return RowText (adapter.GetView (i, null, null), adapter.GetItem (i));
			} catch (Exception) {
				return adapter.GetItem (i)?.ToString ();
			}
		}

		static string MenuText (Menu menu)
		{
			var items = menu.Items.Where (i => i.IsVisible).ToList ();
			return string.Concat (items.Select ((i, k) => "\n    " + (k + 1) + ". " + i.TitleFormatted + (i.IsEnabled ? "" : " (disabled)")));
		}

		// A view on the screen by its number or its id name, in the open dialog first.
		static View Find (string key)
		{
			if (key == null)
				return null;
			if (int.TryParse (key, out int n))
				return n >= 1 && n <= numbered.Count ? numbered [n - 1] : null;
			var roots = new List<View> ();
			if (TopDialog ()?.ContentView is View content)
				roots.Add (content);
			if (ActivityThread.Top is Activity a)
				roots.Add (a.Window.DecorView);
			foreach (var root in roots) {
				var found = All (root).FirstOrDefault (v => IdName (v.Id) == key && v.IsShown)
					?? All (root).FirstOrDefault (v => string.Equals (IdName (v.Id), key, StringComparison.OrdinalIgnoreCase));
				if (found != null)
					return found;
			}
			return null;
		}

		// A view by its id name inside row N of a list ("N VIEW").
		static View InRow (AdapterView list, string rowAndView)
		{
			var parts = rowAndView.Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (list == null || parts.Length < 2 || !int.TryParse (parts [0], out int n) || n < 1 || n > list.ChildCount)
				return null;
			return All (list.GetChildAt (n - 1)).FirstOrDefault (v => IdName (v.Id) == parts [1]);
		}

		static IEnumerable<View> All (View v)
		{
			yield return v;
			if (v is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++)
					foreach (var c in All (g.GetChildAt (i)))
						yield return c;
		}

		// The id's name: the app's resource name, or the framework's (android:...).
		static string IdName (int id)
		{
			if (id == -1 || id == 0)
				return null;
			try {
				return ResourceTable.Name (id).name;
			} catch (Resources.NotFoundException) {
				var f = typeof (Android.Resource.Id).GetFields ().FirstOrDefault (x => x.GetValue (null) is int i && i == id);
				return f == null ? null : "android:" + char.ToLowerInvariant (f.Name [0]) + f.Name.Substring (1);
			}
		}
	}
}
