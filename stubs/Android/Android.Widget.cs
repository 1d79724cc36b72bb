// Stands in for the Android host: android.widget. Each widget keeps its state (text, checked,
// selection, adapter rows) and raises its events when that state changes or it is used.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget {

	public enum Orientation {
		Horizontal = 0,
		Vertical = 1,
	}

	public enum ToastLength {
		Short = 0,
		Long = 1,
	}

	public enum ChoiceMode {
		None = 0,
		Single = 1,
		Multiple = 2,
	}

	public class TextView : View {
		public enum BufferType {
			Normal = 0,
			Spannable = 1,
			Editable = 2,
		}

		public class EditorActionEventArgs : EventArgs {
			public EditorActionEventArgs (bool handled, ImeAction actionId, KeyEvent e)
			{
				Handled = handled;
				ActionId = actionId;
				Event = e;
			}

			public bool Handled { get; set; }
			public ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}

		string text = "", url;

		public TextView (Context context) : base (context)
		{
		}

		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs)
		{
		}

		public TextView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
		public event EventHandler<EditorActionEventArgs> EditorAction;

		public string Text {
			get => text;
			set => SetText (value);
		}

		public ICharSequence TextFormatted {
			get => new Java.Lang.String (text);
			set {
				SetText (value?.ToString ());
				url = (value as Editable)?.Url;
			}
		}

		public string Hint { get; set; }
		public string Error { get; private set; }
		public float TextSize { get; set; } = 14;
		public InputTypes InputType { get; set; }
		public ImeAction ImeOptions { get; set; }
		public Typeface Typeface { get; private set; }
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public PaintFlags PaintFlags { get; set; }

		public void SetText (string value)
		{
			url = null;
			value ??= "";
			var old = text;
			BeforeTextChanged?.Invoke (this, new TextChangedEventArgs (old, 0, old.Length, value.Length));
			text = value;
			TextChanged?.Invoke (this, new TextChangedEventArgs (value, 0, old.Length, value.Length));
			AfterTextChanged?.Invoke (this, new AfterTextChangedEventArgs (new Editable (value)));
		}

		public void SetText (string value, BufferType type) => SetText (value);

		// A tap on a link of a text with LinkMovementMethod opens its URL, as the link's span does.
		public override bool PerformClick ()
		{
			if (!Enabled || url == null || MovementMethod is not Android.Text.Method.LinkMovementMethod)
				return base.PerformClick ();
			Context.StartActivity (new Intent (Intent.ActionView, Android.Net.Uri.Parse (url)));
			return true;
		}

		public void SetText (ICharSequence value, BufferType type) => SetText (value?.ToString ());

		public void SetText (int resid) => SetText (Context.Resources.GetString (resid));

		public void Append (string value) => SetText (text + value);

		public virtual void SetError (string error) => Error = error;

		public virtual void SetError (ICharSequence error, Drawable icon) => Error = error?.ToString ();

		public void SetError (string error, Drawable icon) => SetError (error == null ? null : new Java.Lang.String (error), icon);

		/// <summary>
		/// In this stub the color is ignored. On Android, SetTextColor changes the color the text
		/// is drawn in, and SetLinkTextColor does the same for links.
		/// </summary>
		public void SetTextColor (Color color)
		{
		}

		public void SetLinkTextColor (Color color)
		{
		}

		/// <summary>
		/// The unit is ignored here, so the size is stored as given. Android converts the size by
		/// the unit, so sp, dp and px values of the same number give different sizes there.
		/// </summary>
		public void SetTextSize (ComplexUnitType unit, float size) => TextSize = size;

		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = tf;

		/// <summary>
		/// SetLines, SetSingleLine, SetMinHeight and both SetCompoundDrawablesWithIntrinsicBounds
		/// overloads do nothing in this stub. On Android they change the view's line count, height
		/// and side drawables.
		/// </summary>
		public void SetLines (int lines)
		{
		}

		public void SetSingleLine ()
		{
		}

		public void SetMinHeight (int minHeight)
		{
		}

		public void SetCompoundDrawablesWithIntrinsicBounds (int left, int top, int right, int bottom)
		{
		}

		public void SetCompoundDrawablesWithIntrinsicBounds (Drawable left, Drawable top, Drawable right, Drawable bottom)
		{
		}

		// The editor action key (Done, Next...) pressed on this field.
		public void OnEditorAction (ImeAction actionCode)
		{
			if (EditorAction != null)
				EditorAction (this, new EditorActionEventArgs (true, actionCode, null));
		}

		// Typing from a keyboard: a printable key adds its character; Enter runs the editor action.
		public override bool DispatchKeyEvent (KeyEvent e)
		{
			if (base.DispatchKeyEvent (e))
				return true;
			if (e.Action != KeyEventActions.Down || this is not EditText || !Enabled)
				return false;
			if (e.KeyCode == Keycode.Enter) {
				OnEditorAction (ImeOptions == ImeAction.ImeNull ? ImeAction.Done : ImeOptions);
				return true;
			}
			// Delete always removes the last character, and a printable key is always appended at
			// the end. Android's EditText edits at the cursor or selection instead.
			if (e.KeyCode == Keycode.Del) {
				if (text.Length > 0)
					SetText (text.Substring (0, text.Length - 1));
				return true;
			}
			if (e.UnicodeChar != 0) {
				Append (((char) e.UnicodeChar).ToString ());
				return true;
			}
			return false;
		}
	}

	public class EditText : TextView {
		public EditText (Context context) : base (context)
		{
			Focusable = true;
		}

		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs)
		{
		}

		public EditText (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Focusable = true;
		}

		/// <summary>
		/// This does nothing in the stub, so there is no cursor position. On Android, SetSelection
		/// moves the cursor to the index.
		/// </summary>
		public void SetSelection (int index)
		{
		}
	}

	public class Button : TextView {
		public Button (Context context) : base (context)
		{
			Clickable = true;
		}

		public Button (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Clickable = true;
		}
	}

	public abstract class CompoundButton : Button {
		public class CheckedChangeEventArgs : EventArgs {
			public CheckedChangeEventArgs (bool isChecked)
			{
				IsChecked = isChecked;
			}

			public bool IsChecked { get; }
		}

		bool isChecked;

		protected CompoundButton (Context context) : base (context)
		{
		}

		protected CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public virtual void Toggle () => Checked = !Checked;

		// A tap toggles the button, then runs its click listeners.
		public override bool PerformClick ()
		{
			if (!Enabled)
				return false;
			Toggle ();
			base.PerformClick ();
			return true;
		}
	}

	public class CheckBox : CompoundButton {
		public CheckBox (Context context) : base (context)
		{
		}

		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class Switch : CompoundButton {
		public Switch (Context context) : base (context)
		{
		}

		public Switch (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public string TextOn { get; set; }
		public string TextOff { get; set; }
	}

	public class RadioButton : CompoundButton {
		public RadioButton (Context context) : base (context)
		{
		}

		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		// A radio button is checked by a tap, never unchecked by one.
		public override void Toggle ()
		{
			if (!Checked)
				Checked = true;
		}
	}

	public class CheckedTextView : TextView {
		public CheckedTextView (Context context) : base (context)
		{
		}

		public CheckedTextView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public bool Checked { get; set; }
	}

	public class ImageView : View {
		public ImageView (Context context) : base (context)
		{
		}

		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public Drawable Drawable { get; private set; }
		internal int ImageResource { get; private set; }

		/// <summary>
		/// Only the resource id is kept, and the drawable is an empty BitmapDrawable. Android loads
		/// the resource's actual image. The SetColorFilter below is ignored, unlike Android, which
		/// tints the image.
		/// </summary>
		public void SetImageResource (int resId)
		{
			ImageResource = resId;
			Drawable = new BitmapDrawable ();
		}

		public void SetImageBitmap (Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable (Context.Resources, bm);

		public void SetColorFilter (Color color)
		{
		}
	}

	public class ImageButton : ImageView {
		public ImageButton (Context context) : base (context)
		{
			Clickable = true;
		}

		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Clickable = true;
		}
	}

	public class ProgressBar : View {
		public ProgressBar (Context context) : base (context)
		{
		}

		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class FrameLayout : ViewGroup {
		public FrameLayout (Context context) : base (context)
		{
		}

		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class ScrollView : FrameLayout {
		public ScrollView (Context context) : base (context)
		{
		}

		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class LinearLayout : ViewGroup {
		public new class LayoutParams : ViewGroup.MarginLayoutParams {
			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			/// <summary>
			/// The weight is dropped in this stub. Android's LinearLayout.LayoutParams stores it as
			/// Weight and shares extra space by it.
			/// </summary>
			public LayoutParams (int width, int height, float weight) : base (width, height)
			{
			}
		}

		public LinearLayout (Context context) : base (context)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs)
		{
		}

		public Orientation Orientation { get; set; }
		public ShowDividers ShowDividers { get; set; }
	}

	[Flags]
	public enum ShowDividers {
		None = 0,
		Beginning = 1,
		Middle = 2,
		End = 4,
	}

	public class TableRow : LinearLayout {
		public new class LayoutParams : LinearLayout.LayoutParams {
			public LayoutParams () : base (MatchParent, WrapContent)
			{
			}

			public LayoutParams (int width, int height) : base (width, height)
			{
			}
		}

		public TableRow (Context context) : base (context)
		{
		}

		public TableRow (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class RelativeLayout : ViewGroup {
		public new class LayoutParams : ViewGroup.MarginLayoutParams {
			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public LayoutParams (ViewGroup.LayoutParams source) : base (source.Width, source.Height)
			{
			}
		}

		public RelativeLayout (Context context) : base (context)
		{
		}

		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class RadioGroup : LinearLayout {
		public class CheckedChangeEventArgs : EventArgs {
			public CheckedChangeEventArgs (int checkedId)
			{
				CheckedId = checkedId;
			}

			public int CheckedId { get; }
		}

		int checkedId = -1;

		public RadioGroup (Context context) : base (context)
		{
		}

		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public override void AddView (View child, int index)
		{
			base.AddView (child, index);
			if (child is RadioButton rb) {
				if (rb.Id == -1)
					rb.Id = View.GenerateViewId ();
				rb.CheckedChange += (s, e) => {
					if (e.IsChecked)
						SetChecked (rb.Id);
				};
				if (rb.Checked)
					SetChecked (rb.Id);
			}
		}

		IEnumerable<RadioButton> Buttons => Enumerable.Range (0, ChildCount).Select (GetChildAt).OfType<RadioButton> ();

		void SetChecked (int id)
		{
			if (checkedId == id)
				return;
			checkedId = id;
			foreach (var b in Buttons)
				if (b.Id != id && b.Checked)
					b.Checked = false;
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (id));
		}

		public void Check (int id)
		{
			if (id == -1) {
				ClearCheck ();
				return;
			}
			var b = Buttons.FirstOrDefault (x => x.Id == id);
			if (b != null)
				b.Checked = true;
			else
				SetChecked (id);
		}

		public void ClearCheck ()
		{
			foreach (var b in Buttons)
				b.Checked = false;
			if (checkedId != -1) {
				checkedId = -1;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (-1));
			}
		}
	}

	public class DatePicker : FrameLayout {
		DateTime date = DateTime.Today;

		public DatePicker (Context context) : base (context)
		{
		}

		public DatePicker (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public int Year => date.Year;
		// Counts from 0, as in Java.
		public int Month => date.Month - 1;
		public int DayOfMonth => date.Day;
		public DateTime DateTime {
			get => date;
			set => date = value.Date;
		}

		public bool SpinnersShown { get; set; } = true;
		public bool CalendarViewShown { get; set; } = true;

		public interface IOnDateChangedListener : IJavaObject {
			void OnDateChanged (DatePicker view, int year, int monthOfYear, int dayOfMonth);
		}

		/// <summary>
		/// The listener is ignored in this stub. On Android, Init stores it and calls it when the
		/// user changes the date.
		/// </summary>
		public void Init (int year, int monthOfYear, int dayOfMonth, IOnDateChangedListener onDateChangedListener) => UpdateDate (year, monthOfYear, dayOfMonth);

		public long MinDate { get; set; }
		public long MaxDate { get; set; }

		/// <summary>
		/// MinDate and MaxDate are not enforced here, and no listener is called. Android clamps the
		/// date to that range. In this stub, a date that DateTime rejects throws.
		/// </summary>
		public void UpdateDate (int year, int month, int dayOfMonth) => date = new DateTime (year, month + 1, dayOfMonth);
	}

	public class TimePicker : FrameLayout {
		public TimePicker (Context context) : base (context)
		{
		}

		public TimePicker (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public int Hour { get; set; }
		public int Minute { get; set; }

		public Java.Lang.Integer CurrentHour {
			get => new Java.Lang.Integer (Hour);
			set => Hour = (int) value;
		}

		public Java.Lang.Integer CurrentMinute {
			get => new Java.Lang.Integer (Minute);
			set => Minute = (int) value;
		}

		public void SetIs24HourView (Java.Lang.Boolean is24HourView)
		{
		}
	}

	public interface IAdapter : IJavaObject {
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter {
	}

	public interface ISpinnerAdapter : IAdapter {
		View GetDropDownView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter {
		internal event Action Changed;

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public virtual View GetDropDownView (int position, View convertView, ViewGroup parent) => GetView (position, convertView, parent);
		public virtual bool IsEnabled (int position) => true;
		public virtual void NotifyDataSetChanged () => Changed?.Invoke ();
	}

	public abstract class BaseAdapter<T> : BaseAdapter {
		public abstract T this [int position] { get; }

		public override Java.Lang.Object GetItem (int position) => this [position] switch { null => null, Java.Lang.Object o => o, var o => new Android.Runtime.JavaObject (o) };
	}

	public class ArrayAdapter : BaseAdapter {
		readonly int resource;
		int dropDownResource;
		protected readonly List<object> Items;

		public ArrayAdapter (Context context, int textViewResourceId, System.Collections.IList objects)
		{
			Context = context;
			resource = dropDownResource = textViewResourceId;
			Items = objects == null ? new List<object> () : objects.Cast<object> ().ToList ();
		}

		public Context Context { get; }
		public override int Count => Items.Count;
		public override Java.Lang.Object GetItem (int position) => Items [position] as Java.Lang.Object ?? Items [position]?.ToString ();
		public override long GetItemId (int position) => position;

		public void Clear ()
		{
			Items.Clear ();
			NotifyDataSetChanged ();
		}

		View Row (int res, int position, View convertView, ViewGroup parent)
		{
			var view = convertView ?? LayoutInflater.From (Context).Inflate (res, parent, false);
			var tv = view as TextView ?? view.FindViewById<TextView> (Android.Resource.Id.Text1);
			tv.Text = Items [position]?.ToString ();
			return view;
		}

		public override View GetView (int position, View convertView, ViewGroup parent) => Row (resource, position, convertView, parent);
		public override View GetDropDownView (int position, View convertView, ViewGroup parent) => Row (dropDownResource, position, convertView, parent);
	}

	public class ArrayAdapter<T> : ArrayAdapter {
		public ArrayAdapter (Context context, int textViewResourceId) : base (context, textViewResourceId, new List<T> ())
		{
		}

		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects) : base (context, textViewResourceId, objects.ToList ())
		{
		}

		public ArrayAdapter (Context context, int textViewResourceId, T[] objects) : base (context, textViewResourceId, objects)
		{
		}

		public new T GetItem (int position) => (T) Items [position];

		public int GetPosition (T item) => Items.IndexOf (item);

		public void Add (T item)
		{
			Items.Add (item);
			NotifyDataSetChanged ();
		}
	}

	public abstract class AdapterView : ViewGroup {
		public class ItemClickEventArgs : EventArgs {
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class ItemLongClickEventArgs : ItemClickEventArgs {
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id) : base (parent, view, position, id)
			{
				Handled = handled;
			}

			public bool Handled { get; set; }
		}

		public class ItemSelectedEventArgs : ItemClickEventArgs {
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id) : base (parent, view, position, id)
			{
			}
		}

		public const int InvalidPosition = -1;

		protected AdapterView (Context context) : base (context)
		{
		}

		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		internal abstract IAdapter RawAdapter { get; }
		public int Count => RawAdapter?.Count ?? 0;
		public Java.Lang.Object GetItemAtPosition (int position) => RawAdapter?.GetItem (position);
		public long GetItemIdAtPosition (int position) => RawAdapter?.GetItemId (position) ?? -1;

		// A tap on a row.
		public bool PerformItemClick (View view, int position, long id)
		{
			// As on Android, a list with a choice mode checks the tapped row before its listener runs.
			(this as AbsListView)?.SetItemChecked (position, true);
			if (ItemClick == null)
				return false;
			ItemClick (this, new ItemClickEventArgs (this, view, position, id));
			return true;
		}

		// A long press on a row.
		public bool PerformItemLongClick (View view, int position, long id)
		{
			if (ItemLongClick == null)
				return false;
			var e = new ItemLongClickEventArgs (true, this, view, position, id);
			ItemLongClick (this, e);
			return e.Handled;
		}

		internal void RaiseItemSelected (int position)
		{
			if (position >= 0)
				ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, GetChildAt (position), position, GetItemIdAtPosition (position)));
		}

		// The rows are built again from the adapter whenever its data changes.
		internal void Rebuild ()
		{
			RemoveAllViews ();
			var a = RawAdapter;
			if (a == null)
				return;
			// Every row is built at once, and no old view is passed for reuse. Android builds only
			// the visible rows and recycles views as the list scrolls.
			for (int i = 0; i < a.Count; i++)
				AddView (a.GetView (i, null, this));
		}
	}

	public abstract class AdapterView<T> : AdapterView where T : class, IAdapter {
		T adapter;

		protected AdapterView (Context context) : base (context)
		{
		}

		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal override IAdapter RawAdapter => adapter;

		public virtual T Adapter {
			get => adapter;
			set {
				if (adapter is BaseAdapter old)
					old.Changed -= OnChanged;
				adapter = value;
				if (adapter is BaseAdapter b)
					b.Changed += OnChanged;
				OnChanged ();
			}
		}

		internal virtual void OnChanged () => Rebuild ();
	}

	public abstract class AbsListView : AdapterView<IListAdapter> {
		readonly HashSet<int> checkedItems = new HashSet<int> ();

		protected AbsListView (Context context) : base (context)
		{
		}

		protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public ChoiceMode ChoiceMode { get; set; }
		/// <summary>
		/// This is always 0 in the stub. On Android it is the first row on screen, which changes as
		/// the list scrolls.
		/// </summary>
		public int FirstVisiblePosition => 0;
		public bool TextFilterEnabled { get; set; }
		public int CheckedItemPosition => ChoiceMode == ChoiceMode.Single && checkedItems.Count > 0 ? checkedItems.First () : InvalidPosition;

		public void SetItemChecked (int position, bool value)
		{
			if (ChoiceMode == ChoiceMode.None)
				return;
			if (value && ChoiceMode == ChoiceMode.Single)
				checkedItems.Clear ();
			if (value)
				checkedItems.Add (position);
			else
				checkedItems.Remove (position);
		}

		public void ClearChoices () => checkedItems.Clear ();
	}

	public class ListView : AbsListView {
		public ListView (Context context) : base (context)
		{
		}

		public ListView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public ListView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs)
		{
		}

		protected ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		View emptyView;

		// Shown in place of the list while the adapter has no rows, and hidden while it has some.
		public View EmptyView {
			get => emptyView;
			set {
				emptyView = value;
				ShowEmptyView ();
			}
		}

		internal override void OnChanged ()
		{
			base.OnChanged ();
			ShowEmptyView ();
		}

		void ShowEmptyView ()
		{
			if (emptyView != null)
				emptyView.Visibility = Count == 0 ? ViewStates.Visible : ViewStates.Gone;
		}

		/// <summary>
		/// This does nothing here. Android's ListView.SetSelection selects the row and scrolls to
		/// it.
		/// </summary>
		public void SetSelection (int position)
		{
		}
	}

	public abstract class AbsSpinner : AdapterView<ISpinnerAdapter> {
		int selected = InvalidPosition;

		protected AbsSpinner (Context context) : base (context)
		{
		}

		protected AbsSpinner (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public int SelectedItemPosition => selected;
		public Java.Lang.Object SelectedItem => selected >= 0 && selected < Count ? GetItemAtPosition (selected) : null;

		// A new selection is reported once, after the current message, as on Android.
		public void SetSelection (int position)
		{
			if (position == selected)
				return;
			selected = position;
			new Handler (Looper.MainLooper).Post (() => {
				if (selected == position)
					RaiseItemSelected (position);
			});
		}

		public void SetSelection (int position, bool animate) => SetSelection (position);

		internal override void OnChanged ()
		{
			base.OnChanged ();
			if (Count == 0)
				SetSelection (InvalidPosition);
			else if (selected < 0 || selected >= Count)
				SetSelection (0);
		}
	}

	public class Spinner : AbsSpinner {
		public Spinner (Context context) : base (context)
		{
		}

		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class PopupMenu : Java.Lang.Object {
		public class MenuItemClickEventArgs : EventArgs {
			public MenuItemClickEventArgs (bool handled, IMenuItem item)
			{
				Handled = handled;
				Item = item;
			}

			public bool Handled { get; set; }
			public IMenuItem Item { get; }
		}

		readonly Context context;

		public PopupMenu (Context context, View anchor)
		{
			this.context = context;
			Menu = new Android.Views.Menu (context);
		}

		internal static PopupMenu Showing { get; private set; }

		public IMenu Menu { get; }
		public MenuInflater MenuInflater => new MenuInflater (context);

		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
		public event EventHandler DismissEvent;

		public void Inflate (int menuRes) => MenuInflater.Inflate (menuRes, Menu);

		/// <summary>
		/// Nothing is drawn, and the anchor is ignored. The stub only records this menu as the one
		/// showing, while Android pops the menu up next to its anchor.
		/// </summary>
		public void Show () => Showing = this;

		public void Dismiss ()
		{
			if (Showing == this)
				Showing = null;
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		// Choosing an item: its callback runs, then the menu closes.
		internal bool Choose (IMenuItem item)
		{
			var e = new MenuItemClickEventArgs (true, item);
			MenuItemClick?.Invoke (this, e);
			Dismiss ();
			return e.Handled;
		}
	}

	public class Toast : Java.Lang.Object {
		Toast (Context context, string text, ToastLength duration)
		{
			Context = context;
			Text = text;
			Duration = duration;
		}

		public Context Context { get; }
		internal string Text { get; private set; }
		public ToastLength Duration { get; set; }

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (context, text, duration);

		public static Toast MakeText (Context context, int resId, ToastLength duration) => new Toast (context, context.Resources.GetString (resId), duration);

		public void SetText (string s) => Text = s;

		// Shown toasts are kept, newest last, and written to the error stream as they appear.
		public void Show ()
		{
			// Unlike Android, where a toast is removed by itself once its Duration has passed, a
			// toast here stays in the list until Cancel is called.
			lock (WindowManagerGlobal.Toasts)
				WindowManagerGlobal.Toasts.Add (this);
			Console.Error.WriteLine ("Toast: " + Text);
		}

		public void Cancel ()
		{
			lock (WindowManagerGlobal.Toasts)
				WindowManagerGlobal.Toasts.Remove (this);
		}
	}
}
