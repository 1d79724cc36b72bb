// Stands in for the Android host: android.view. Views keep their state and raise their events in
// managed code; LayoutInflater and MenuInflater build them from the app's layout and menu files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views {

	public enum ViewStates {
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Flags]
	public enum SoftInput {
		AdjustResize = 16,
		AdjustPan = 32,
		StateHidden = 2,
		StateAlwaysHidden = 3,
	}

	public class ContextThemeWrapper : ContextWrapper {
		public ContextThemeWrapper () : base (null)
		{
		}

		/// <summary>
		/// The theme is ignored here, whereas Android applies its style to the views built with
		/// this context.
		/// </summary>
		public ContextThemeWrapper (Context baseContext, int themeResId) : base (baseContext)
		{
		}

	}

	public interface IViewParent : IJavaObject {
		void RequestDisallowInterceptTouchEvent (bool disallowIntercept);
	}

	[Flags]
	public enum WindowFeatures {
		NoTitle = 1,
		ActionBar = 8,
	}

	public class View : Java.Lang.Object {
		public interface IOnTouchListener : IJavaObject {
			bool OnTouch (View v, MotionEvent e);
		}

		public class FocusChangeEventArgs : EventArgs {
			public FocusChangeEventArgs (bool handled, bool hasFocus)
			{
				Handled = handled;
				HasFocus = hasFocus;
			}

			public bool Handled { get; set; }
			public bool HasFocus { get; }
		}

		ViewStates visibility;
		bool enabled = true, focused;
		IOnTouchListener touchListener;

		public View (Context context)
		{
			Context = context;
		}

		/// <summary>
		/// The attributes are dropped here, whereas Android's View reads id, visibility, enabled
		/// and the like from them; LayoutInflater.Apply sets those instead.
		/// </summary>
		public View (Context context, IAttributeSet attrs) : this (context)
		{
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context)
		{
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static View Inflate (Context context, int resource, ViewGroup root) => LayoutInflater.From (context).Inflate (resource, root);

		// On screen when it and every parent are visible; the rectangle is not measured.
		public bool GetGlobalVisibleRect (Android.Graphics.Rect r) => IsShown;

		public Context Context { get; }
		public Android.Content.Res.Resources Resources => Context.Resources;
		public virtual int Id { get; set; } = -1;

		static int nextId = 0x00ffffff;

		/// <summary>
		/// Counts down from 0x00ffffff, so the first call gives 0x00fffffe; Android counts up from
		/// 1 and stays under 0x00ffffff.
		/// </summary>
		public static int GenerateViewId () => System.Threading.Interlocked.Decrement (ref nextId);
		public Java.Lang.Object Tag { get; set; }
		public IViewParent Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public bool Clickable { get; set; }
		public bool Focusable { get; set; } = true;
		public bool FocusableInTouchMode { get; set; }
		public bool Selected { get; set; }
		public float Alpha { get; set; } = 1;
		public Drawable Background { get; set; }
		/// <summary>
		/// Always 0 here, since nothing is laid out; on Android these are the measured size in
		/// pixels.
		/// </summary>
		public int Width => 0;
		public int Height => 0;
		public View RootView => Parent is View p ? p.RootView : this;
		/// <summary>
		/// Each view gets a binder of its own here; on Android, views in one window share that
		/// window's token, and a detached view gives null.
		/// </summary>
		public IBinder WindowToken { get; } = new Android.OS.Binder ();

		public virtual ViewStates Visibility {
			get => visibility;
			set => visibility = value;
		}

		public virtual bool Enabled {
			get => enabled;
			set => enabled = value;
		}

		public bool IsFocused => focused;
		public bool HasFocus => FindFocus () != null;
		// A dialog's content is shown while its dialog shows.
		public bool IsShown => Visibility == ViewStates.Visible && (Parent is View p ? p.IsShown : ContentOf?.IsShowing ?? true);
		internal Android.App.Dialog ContentOf;

		public event EventHandler Click;
		public event EventHandler<FocusChangeEventArgs> FocusChange;

		public void SetOnTouchListener (IOnTouchListener l) => touchListener = l;

		/// <summary>
		/// Returns false for a disabled view here; Android's performClick runs the listener whether
		/// or not the view is enabled.
		/// </summary>
		public virtual bool PerformClick ()
		{
			if (!Enabled || Click == null)
				return false;
			Click (this, EventArgs.Empty);
			return true;
		}

		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (touchListener != null && touchListener.OnTouch (this, e))
				return true;
			return OnTouchEvent (e);
		}

		public virtual bool OnTouchEvent (MotionEvent e)
		{
			if (e.Action == MotionEventActions.Up)
				return PerformClick ();
			return false;
		}

		public virtual bool DispatchKeyEvent (KeyEvent e) => false;

		public bool RequestFocus ()
		{
			if (!Focusable || Visibility != ViewStates.Visible)
				return false;
			var old = RootView.FindFocus ();
			if (old == this)
				return true;
			old?.SetFocused (false);
			SetFocused (true);
			return true;
		}

		public void ClearFocus () => SetFocused (false);

		void SetFocused (bool value)
		{
			if (focused == value)
				return;
			focused = value;
			FocusChange?.Invoke (this, new FocusChangeEventArgs (true, value));
		}

		public virtual View FindFocus () => focused ? this : null;

		public View FindViewById (int id) => FindViewTraversal (id);

		public T FindViewById<T> (int id) where T : View => (T) FindViewTraversal (id);

		protected internal virtual View FindViewTraversal (int id) => id == Id ? this : null;

		public View FindViewWithTag (Java.Lang.Object tag) => FindViewWithTagTraversal (tag);

		internal virtual View FindViewWithTagTraversal (Java.Lang.Object tag) => Equals (tag, Tag) ? this : null;

		public void SetBackgroundColor (Android.Graphics.Color color) => Background = new ColorDrawable (color);

		public void SetBackgroundDrawable (Drawable d) => Background = d;

		/// <summary>
		/// Padding is dropped here; Android keeps it for layout and for its getters.
		/// </summary>
		public void SetPadding (int left, int top, int right, int bottom)
		{
		}

		public void SetMinimumHeight (int minHeight)
		{
		}

		public bool Post (Action action) => new Handler (Looper.MainLooper).Post (action);
	}

	public class ViewGroup : View, IViewParent {
		public class LayoutParams : Java.Lang.Object {
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams {
			public MarginLayoutParams (int width, int height) : base (width, height)
			{
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}

		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context)
		{
		}

		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs)
		{
		}

		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Does nothing here; Android hands the request on up the parent chain.
		/// </summary>
		public void RequestDisallowInterceptTouchEvent (bool disallowIntercept)
		{
		}

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public virtual void AddView (View child) => AddView (child, -1);

		public virtual void AddView (View child, int index)
		{
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.Parent = this;
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
		}

		public virtual void AddView (View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			AddView (child);
		}

		public virtual void AddView (View child, int width, int height) => AddView (child, new LayoutParams (width, height));

		public virtual void RemoveView (View view)
		{
			if (children.Remove (view))
				view.Parent = null;
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var c in children)
				c.Parent = null;
			children.Clear ();
		}

		public override View FindFocus () => base.FindFocus () ?? children.Select (c => c.FindFocus ()).FirstOrDefault (f => f != null);

		protected internal override View FindViewTraversal (int id) =>
			base.FindViewTraversal (id) ?? children.Select (c => c.FindViewTraversal (id)).FirstOrDefault (v => v != null);

		internal override View FindViewWithTagTraversal (Java.Lang.Object tag) =>
			base.FindViewWithTagTraversal (tag) ?? children.Select (c => c.FindViewWithTagTraversal (tag)).FirstOrDefault (v => v != null);
	}

	public enum MotionEventActions {
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
	}

	public sealed class MotionEvent : Java.Lang.Object {
		MotionEvent (MotionEventActions action, float x, float y)
		{
			Action = action;
			RawX = x;
			RawY = y;
		}

		/// <summary>
		/// The times and meta state are dropped, and GetX and GetY give the raw screen position,
		/// whereas Android gives them relative to the view.
		/// </summary>
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent (action, x, y);

		public MotionEventActions Action { get; }
		public float RawX { get; }
		public float RawY { get; }
		public float GetX () => RawX;
		public float GetY () => RawY;
	}

	public enum Keycode {
		Unknown = 0,
		Back = 4,
		Num0 = 7,
		Num1 = 8,
		Num2 = 9,
		Num3 = 10,
		Num4 = 11,
		Num5 = 12,
		Num6 = 13,
		Num7 = 14,
		Num8 = 15,
		Num9 = 16,
		A = 29,
		Z = 54,
		Tab = 61,
		Enter = 66,
		Del = 67,
		Menu = 82,
	}

	public enum KeyEventActions {
		Down = 0,
		Up = 1,
		Multiple = 2,
	}

	public class KeyEvent : Java.Lang.Object {
		readonly char? character;

		public KeyEvent (KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		// A key that types the given character (a new line is Enter), as a hardware keyboard or a
		// scanner wedge sends it.
		internal KeyEvent (KeyEventActions action, char c, int deviceId) : this (action, c == '\n' ? Keycode.Enter : Keycode.Unknown)
		{
			character = c;
			DeviceId = deviceId;
		}

		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
		/// <summary>
		/// Always null here, unlike Android, which looks the device up by DeviceId.
		/// </summary>
		public InputDevice Device => null;
		public int DeviceId { get; } = -1;

		public int UnicodeChar => character ?? KeyCode switch {
			>= Keycode.Num0 and <= Keycode.Num9 => '0' + (KeyCode - Keycode.Num0),
			>= Keycode.A and <= Keycode.Z => 'a' + (KeyCode - Keycode.A),
			Keycode.Enter => '\n',
			_ => 0,
		};

		public bool IsPrintingKey => UnicodeChar != 0 && !char.IsControl ((char) UnicodeChar);
	}

	public sealed class InputDevice : Java.Lang.Object {
		// The host's input devices: its virtual keyboard, and an external keyboard-wedge barcode
		// reader (id 1) that types the codes of the terminal's scan command.
		internal const int Wedge = 1;
		bool wedge;

		public string Name => wedge ? "Barcode wedge" : null;
		public bool IsExternal => wedge;
		public bool IsVirtual => !wedge;

		/// <summary>
		/// Any id gives a device here, whereas Android gives null for an id it doesn't know; only
		/// id 1 is the wedge.
		/// </summary>
		public static InputDevice GetDevice (int id) => new InputDevice { wedge = id == Wedge };
	}

	public class GestureDetector : Java.Lang.Object {
		public interface IOnGestureListener : IJavaObject {
			bool OnDown (MotionEvent e);
			bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
			void OnLongPress (MotionEvent e);
			bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
			void OnShowPress (MotionEvent e);
			bool OnSingleTapUp (MotionEvent e);
		}

		readonly IOnGestureListener listener;
		MotionEvent down;

		public GestureDetector (IOnGestureListener listener)
		{
			this.listener = listener;
		}

		public GestureDetector (Context context, IOnGestureListener listener) : this (listener)
		{
		}

		// A down then an up far enough apart is a fling: speed is the distance over a tenth of a second.
		public bool OnTouchEvent (MotionEvent e)
		{
			switch (e.Action) {
			case MotionEventActions.Down:
				down = e;
				return listener.OnDown (e);
			case MotionEventActions.Up when down != null:
				var d = down;
				down = null;
				float dx = e.RawX - d.RawX, dy = e.RawY - d.RawY;
				if (Math.Abs (dx) < 1 && Math.Abs (dy) < 1)
					return listener.OnSingleTapUp (e);
				return listener.OnFling (d, e, dx * 10, dy * 10);
			}
			return false;
		}
	}

	public interface IMenuItem : IJavaObject {
		int ItemId { get; }
		string TitleFormatted { get; }
		bool IsVisible { get; }
		bool IsEnabled { get; }
		IMenuItem SetTitle (string title);
		IMenuItem SetVisible (bool visible);
		IMenuItem SetEnabled (bool enabled);
		IMenuItem SetIcon (int iconRes);
		IMenuItem SetIcon (Drawable icon);
	}

	public interface IMenu : IJavaObject {
		int Size ();
		IMenuItem GetItem (int index);
		IMenuItem FindItem (int id);
		IMenuItem Add (string title);
		IMenuItem Add (int groupId, int itemId, int order, string title);
		void RemoveItem (int id);
		void Clear ();
		bool HasVisibleItems { get; }
	}

	public interface ISubMenu : IMenu {
	}

	sealed class MenuItem : Java.Lang.Object, IMenuItem {
		public int ItemId { get; set; }
		public int GroupId { get; set; }
		public string TitleFormatted { get; set; }
		public bool IsVisible { get; set; } = true;
		public bool IsEnabled { get; set; } = true;
		public Menu Sub { get; set; }

		public IMenuItem SetTitle (string title) { TitleFormatted = title; return this; }
		public IMenuItem SetVisible (bool visible) { IsVisible = visible; return this; }
		public IMenuItem SetEnabled (bool enabled) { IsEnabled = enabled; return this; }
		/// <summary>
		/// Icons are ignored here.
		/// </summary>
		public IMenuItem SetIcon (int iconRes) => this;
		public IMenuItem SetIcon (Drawable icon) => this;
		public override string ToString () => TitleFormatted;
	}

	sealed class Menu : Java.Lang.Object, ISubMenu {
		internal readonly List<MenuItem> Items = new List<MenuItem> ();

		public Menu (Context context)
		{
			Context = context;
		}

		public Context Context { get; }
		public int Size () => Items.Count;
		public IMenuItem GetItem (int index) => Items [index];
		public IMenuItem FindItem (int id) => Items.FirstOrDefault (i => i.ItemId == id) ?? Items.Where (i => i.Sub != null).Select (i => i.Sub.FindItem (id)).FirstOrDefault (i => i != null);
		public IMenuItem Add (string title) => Add (0, 0, 0, title);

		/// <summary>
		/// The order is ignored here, so items stay in the order they were added; Android sorts by
		/// it.
		/// </summary>
		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var item = new MenuItem { GroupId = groupId, ItemId = itemId, TitleFormatted = title };
			Items.Add (item);
			return item;
		}

		public void RemoveItem (int id) => Items.RemoveAll (i => i.ItemId == id);
		public bool HasVisibleItems => Items.Any (i => i.IsVisible);
		public void Clear () => Items.Clear ();
	}

	public class MenuInflater : Java.Lang.Object {
		readonly Context context;

		public MenuInflater (Context context)
		{
			this.context = context;
		}

		static readonly XNamespace android = LayoutInflater.AndroidNs;

		public void Inflate (int menuRes, IMenu menu)
		{
			var (type, name) = ResourceTable.Name (menuRes);
			var path = ResourceTable.FilePath (type, name) ?? throw new Resources.NotFoundException ("Resource ID #0x" + menuRes.ToString ("x"));
			Add (XDocument.Load (path).Root, (Menu) menu, 0);
		}

		void Add (XElement menuElement, Menu menu, int group)
		{
			foreach (var e in menuElement.Elements ()) {
				if (e.Name.LocalName == "group") {
					Add (e, menu, LayoutInflater.IdOf ((string) e.Attribute (android + "id")));
					continue;
				}
				if (e.Name.LocalName != "item")
					continue;
				var item = (MenuItem) menu.Add (group, LayoutInflater.IdOf ((string) e.Attribute (android + "id")), 0, LayoutInflater.Text (context, (string) e.Attribute (android + "title")));
				item.IsVisible = (string) e.Attribute (android + "visible") != "false";
				item.IsEnabled = (string) e.Attribute (android + "enabled") != "false";
				if (e.Element ("menu") is XElement sub) {
					item.Sub = new Menu (context);
					Add (sub, item.Sub, 0);
				}
			}
		}
	}

	sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet {
		readonly List<XAttribute> attributes;

		public XmlAttributeSet (XElement element)
		{
			attributes = element.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToList ();
		}

		public int AttributeCount => attributes.Count;
		public string GetAttributeName (int index) => attributes [index].Name.LocalName;
		public string GetAttributeValue (int index) => attributes [index].Value;
		public string GetAttributeValue (string namespaceUri, string name) => (string) attributes.FirstOrDefault (a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri));
	}

	public class LayoutInflater : Java.Lang.Object {
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		static readonly XNamespace android = AndroidNs;

		public LayoutInflater (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public static LayoutInflater FromContext (Context context) => From (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Framework (resource) ?? Build (Load (resource), root);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		static XElement Load (int resource)
		{
			var (type, name) = ResourceTable.Name (resource);
			var path = ResourceTable.FilePath (type, name) ?? throw new Resources.NotFoundException ("Resource ID #0x" + resource.ToString ("x"));
			return XDocument.Load (path).Root;
		}

		// The framework's own list row layouts: a text view with the id text1.
		View Framework (int resource)
		{
			if (resource == Android.Resource.Layout.SimpleListItemSingleChoice)
				return new CheckedTextView (Context) { Id = Android.Resource.Id.Text1 };
			if (resource == Android.Resource.Layout.SimpleListItem1 || resource == Android.Resource.Layout.SimpleSpinnerItem || resource == Android.Resource.Layout.SimpleSpinnerDropDownItem)
				return new TextView (Context) { Id = Android.Resource.Id.Text1 };
			return null;
		}

		View Build (XElement e, ViewGroup mergeInto)
		{
			if (e.Name.LocalName == "merge") {
				foreach (var c in e.Elements ())
					mergeInto.AddView (Build (c, mergeInto));
				return mergeInto;
			}
			if (e.Name.LocalName == "include") {
				var name = ((string) e.Attribute ("layout")).Split ('/') [1];
				var included = Build (Load (ResourceTable.Id ("layout", name)), mergeInto);
				if ((string) e.Attribute (android + "id") is string iid)
					included.Id = IdOf (iid);
				return included;
			}
			var view = Create (e);
			Apply (view, e);
			if (view is ViewGroup g)
				foreach (var c in e.Elements ())
					g.AddView (Build (c, g));
			return view;
		}

		View Create (XElement e)
		{
			var tag = e.Name.LocalName == "view" ? (string) e.Attribute ("class") : e.Name.LocalName;
			var type = ViewType (tag) ?? throw new Android.Views.InflateException ("Binary XML file: Error inflating class " + tag);
			var attrs = new XmlAttributeSet (e);
			var withAttrs = type.GetConstructor (new [] { typeof (Context), typeof (IAttributeSet) });
			if (withAttrs != null)
				return (View) withAttrs.Invoke (new object [] { Context, attrs });
			return (View) Activator.CreateInstance (type, Context);
		}

		static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type> ();

		// A plain tag names a framework widget; a dotted one names a Java class (by its Register
		// name) or a managed view class by its full name, in any case.
		static Type ViewType (string tag)
		{
			lock (viewTypes) {
				if (viewTypes.TryGetValue (tag, out var t))
					return t;
				var candidates = AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic)
					.SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException x) { return x.Types.Where (y => y != null); } })
					.Where (y => typeof (View).IsAssignableFrom (y) && !y.IsAbstract);
				if (!tag.Contains ('.'))
					t = new [] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select (ns => typeof (View).Assembly.GetType (ns + tag)).FirstOrDefault (x => x != null);
				else
					t = candidates.FirstOrDefault (y => y.GetCustomAttribute<RegisterAttribute> ()?.Name.Replace ('/', '.') == tag)
						?? candidates.FirstOrDefault (y => string.Equals (y.FullName, tag, StringComparison.OrdinalIgnoreCase));
				return viewTypes [tag] = t;
			}
		}

		internal static int IdOf (string value)
		{
			if (string.IsNullOrEmpty (value))
				return -1;
			var name = value.Substring (value.IndexOf ('/') + 1);
			if (value.StartsWith ("@android:id/"))
				return (int) (typeof (Android.Resource.Id).GetField (char.ToUpperInvariant (name [0]) + name.Substring (1))?.GetValue (null) ?? -1);
			return ResourceTable.Id ("id", name);
		}

		internal static string Text (Context context, string value)
		{
			if (value != null && value.StartsWith ("@string/"))
				return context.Resources.GetString (ResourceTable.Id ("string", value.Substring (8)));
			return value;
		}

		/// <summary>
		/// Only the attributes read below take effect; Android applies every attribute the view
		/// class declares.
		/// </summary>
		void Apply (View view, XElement e)
		{
			if ((string) e.Attribute (android + "id") is string id)
				view.Id = IdOf (id);
			switch ((string) e.Attribute (android + "visibility")) {
			case "gone": view.Visibility = ViewStates.Gone; break;
			case "invisible": view.Visibility = ViewStates.Invisible; break;
			}
			if ((string) e.Attribute (android + "enabled") == "false")
				view.Enabled = false;
			// Every view gets margin layout parameters here, whereas Android asks the parent for
			// its own kind.
			view.LayoutParameters = new ViewGroup.MarginLayoutParams (Size (e, "layout_width"), Size (e, "layout_height"));
			if (view is AbsListView list && (string) e.Attribute (android + "choiceMode") == "singleChoice")
				list.ChoiceMode = ChoiceMode.Single;
			if (view is TextView tv) {
				if ((string) e.Attribute (android + "text") is string text)
					tv.Text = Text (Context, text);
				if ((string) e.Attribute (android + "hint") is string hint)
					tv.Hint = Text (Context, hint);
			}
			if (view is CompoundButton cb && (string) e.Attribute (android + "checked") == "true")
				cb.Checked = true;
			if (view is LinearLayout ll && (string) e.Attribute (android + "orientation") == "vertical")
				ll.Orientation = Android.Widget.Orientation.Vertical;
		}

		// A size as the layout files give it: match_parent, wrap_content or so many dp.
		int Size (XElement e, string name) => (string) e.Attribute (android + name) switch {
			"match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
			string dp when dp.EndsWith ("dp") => (int) TypedValue.ApplyDimension (ComplexUnitType.Dip, float.Parse (dp [..^2], CultureInfo.InvariantCulture), Context.Resources.DisplayMetrics),
			_ => ViewGroup.LayoutParams.WrapContent,
		};
	}

	public class InflateException : Java.Lang.RuntimeException {
		public InflateException (string message) : base (message)
		{
		}
	}
}

namespace Android.Views.InputMethods {
	public enum ImeAction {
		ImeNull = 0,
		None = 1,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6,
	}

	[Flags]
	public enum HideSoftInputFlags {
		None = 0,
		ImplicitOnly = 1,
	}

	// There is no on-screen keyboard; asking to show or hide one is answered as done.
	public class InputMethodManager : Java.Lang.Object {
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags) => true;

	}
}

namespace Android.Views.Animations {
	public class Animation : Java.Lang.Object {
	}

}
