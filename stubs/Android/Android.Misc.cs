// Stands in for the Android host: android.text, .util, .net, .webkit, .telephony, .media,
// .provider, .hardware.usb, the framework's R and Manifest, and the support libraries the app uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android {
	// The framework's own resource ids, as android.R gives them.
	public static class Resource {
		public static class Id {
			public const int Home = 0x0102002c;
			public const int Text1 = 0x01020014;
			public const int Content = 0x01020002;
		}

		public static class Layout {
			public const int SimpleListItem1 = 0x01090003;
			public const int SimpleSpinnerItem = 0x01090008;
			public const int SimpleSpinnerDropDownItem = 0x01090009;
			public const int SimpleListItemSingleChoice = 0x01090010;
		}
	}

	public static class Manifest {
		public static class Permission {
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string CallPhone = "android.permission.CALL_PHONE";
			public const string Camera = "android.permission.CAMERA";
			public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}

namespace Android.Text {
	[Flags]
	public enum InputTypes {
		Null = 0,
		ClassText = 1,
		ClassNumber = 2,
		NumberFlagSigned = 4096,
		NumberFlagDecimal = 8192,
		TextVariationPassword = 128,
	}

	public enum FromHtmlOptions {
		ModeLegacy = 0,
		ModeCompact = 63,
	}

	public interface IEditable : Java.Lang.ICharSequence {
	}

	public interface ISpanned : Java.Lang.ICharSequence {
	}

	sealed class Editable : Java.Lang.Object, IEditable, ISpanned {
		readonly string value;

		public Editable (string value)
		{
			this.value = value ?? "";
		}

		// The URL of the text's link (its URLSpan), if it has one.
		internal string Url { get; init; }

		public int Length () => value.Length;
		public char CharAt (int index) => value [index];
		public Java.Lang.ICharSequence SubSequenceFormatted (int start, int end) => new Editable (value.Substring (start, end - start));
		public IEnumerator<char> GetEnumerator () => value.GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => value.GetEnumerator ();
		public override string ToString () => value;
	}

	public class TextChangedEventArgs : EventArgs {
		public TextChangedEventArgs (IEnumerable<char> text, int start, int beforeCount, int afterCount)
		{
			Text = text;
			Start = start;
			BeforeCount = beforeCount;
			AfterCount = afterCount;
		}

		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class AfterTextChangedEventArgs : EventArgs {
		public AfterTextChangedEventArgs (IEditable editable)
		{
			Editable = editable;
		}

		public IEditable Editable { get; }
	}

	// The text of the HTML, tags left out and entities decoded; <br> and </p> end a line; an
	// <a href> keeps its link.
	public static class Html {
		public static ISpanned FromHtml (string source) => FromHtml (source, FromHtmlOptions.ModeLegacy);

		/// <summary>
		/// The flags are ignored, so compact and legacy modes give the same text; Android's legacy
		/// mode puts a blank line between paragraphs, and compact mode a single line break.
		/// </summary>
		public static ISpanned FromHtml (string source, FromHtmlOptions flags)
		{
			var s = Regex.Replace (source ?? "", @"<\s*br\s*/?>|</\s*p\s*>", "\n", RegexOptions.IgnoreCase);
			// Only the first link's URL is kept; Android gives each <a href> its own URLSpan.
			var link = Regex.Match (s, @"<a\s[^>]*href\s*=\s*[""']([^""']*)[""']", RegexOptions.IgnoreCase);
			s = Regex.Replace (s, "<[^>]*>", "");
			return new Editable (System.Net.WebUtility.HtmlDecode (s)) { Url = link.Success ? System.Net.WebUtility.HtmlDecode (link.Groups [1].Value) : null };
		}
	}
}

namespace Android.Text.Method {
	public interface IMovementMethod : IJavaObject {
	}

	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod {
		public static IMovementMethod Instance { get; } = new LinkMovementMethod ();
	}
}

namespace Android.Text.Style {
	public class StyleSpan : Java.Lang.Object {
		public StyleSpan (Android.Graphics.TypefaceStyle style)
		{
		}
	}
}

namespace Android.Util {
	public interface IAttributeSet : IJavaObject {
		int AttributeCount { get; }
		string GetAttributeName (int index);
		string GetAttributeValue (int index);
		string GetAttributeValue (string namespaceUri, string name);
	}

	public static class Log {
		/// <summary>
		/// Returns 0, where Android's Log returns the number of bytes written.
		/// </summary>
		public static int Error (string tag, string msg)
		{
			Console.Error.WriteLine ("E/" + tag + ": " + msg);
			return 0;
		}

		public static int Warn (string tag, string msg)
		{
			Console.Error.WriteLine ("W/" + tag + ": " + msg);
			return 0;
		}
	}

	public enum ComplexUnitType {
		Px = 0,
		Dip = 1,
		Sp = 2,
	}

	public class DisplayMetrics : Java.Lang.Object {
		public float Density { get; set; } = 2;
		public float ScaledDensity { get; set; } = 2;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
	}

	public class TypedValue : Java.Lang.Object {
		public int ResourceId { get; set; }
		public Java.Lang.ICharSequence String { get; set; }

		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch {
			ComplexUnitType.Dip => value * metrics.Density,
			ComplexUnitType.Sp => value * metrics.ScaledDensity,
			_ => value,
		};
	}
}

namespace Android.Net {
	public class Uri : Java.Lang.Object {
		readonly string text;
		readonly System.Uri uri;

		Uri (string text)
		{
			this.text = text;
			System.Uri.TryCreate (text, UriKind.Absolute, out uri);
		}

		public static Uri Parse (string uriString) => new Uri (uriString);

		public string Scheme => uri?.Scheme ?? (text.Contains (':') ? text.Substring (0, text.IndexOf (':')) : null);
		// Keeps the host's case, as Android does (System.Uri lower-cases it).
		public string Host => uri == null ? null : text.Substring (text.IndexOf (uri.Host, uri.Scheme.Length + 1, StringComparison.OrdinalIgnoreCase), uri.Host.Length);
		/// <summary>
		/// AbsolutePath keeps percent escapes, while Android's getPath decodes them.
		/// </summary>
		public string Path => uri?.AbsolutePath;
		public override string ToString () => text;
	}

	public enum ConnectivityType {
		Mobile = 0,
		Wifi = 1,
	}

	public class NetworkInfo : Java.Lang.Object {
		internal NetworkInfo (ConnectivityType type, bool connected)
		{
			Type = type;
			IsConnected = connected;
		}

		public ConnectivityType Type { get; }
		public bool IsConnected { get; }
		public bool IsRoaming => false;
	}

	// The host's network is reported as Wi-Fi: up when the machine has a network interface up.
	public class ConnectivityManager : Java.Lang.Object {
		static bool Up => System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces ().Any (n =>
			n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
			&& n.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback);

		public NetworkInfo ActiveNetworkInfo => Up ? new NetworkInfo (ConnectivityType.Wifi, true) : null;

		public NetworkInfo GetNetworkInfo (ConnectivityType networkType) =>
			new NetworkInfo (networkType, networkType == ConnectivityType.Wifi && Up);
	}
}

namespace Android.Net.Wifi {
	public class WifiManager : Java.Lang.Object {
	}
}

namespace Android.Webkit {
	public class WebView : ViewGroup {
		public WebView (Context context) : base (context)
		{
		}

		public WebView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		internal string Html { get; private set; }

		/// <summary>
		/// Only the data is kept; the base URL, MIME type, encoding and history URL are ignored,
		/// and nothing is rendered.
		/// </summary>
		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) => Html = data;

	}

}

namespace Android.Telephony {
	// A device with no SIM: no line number, no operator, not roaming.
	public class TelephonyManager : Java.Lang.Object {
		public string DeviceId => null;
		public string SimSerialNumber => null;
	}
}

namespace Android.Media {
	public class MediaPlayer : Java.Lang.Object {
		/// <summary>
		/// Always a new player, whatever the resource id; Android's MediaPlayer.create returns null
		/// when creation fails.
		/// </summary>
		public static MediaPlayer Create (Context context, int resid) => new MediaPlayer ();

		// There is no speaker: nothing is heard.
		public void Start ()
		{
		}

		public void Release ()
		{
		}
	}
}

namespace Android.Provider {
	public static class Settings {
		public static class Secure {
			public const string AndroidId = "android_id";

			// The android_id of this device: made once and kept with the app's data.
			public static string GetString (ContentResolver resolver, string name)
			{
				if (name != AndroidId)
					return null;
				var prefs = Application.Context.GetSharedPreferences ("android_settings_secure", FileCreationMode.Private);
				var id = prefs.GetString (name, null);
				if (id == null) {
					id = Guid.NewGuid ().ToString ("N").Substring (0, 16);
					prefs.Edit ().PutString (name, id).Commit ();
				}
				return id;
			}
		}
	}
}

namespace Android.Hardware.Usb {
	public class UsbDevice : Java.Lang.Object {
	}

	public class UsbAccessory : Java.Lang.Object {
	}

	// No USB device or accessory is ever attached.
	public class UsbManager : Java.Lang.Object {
		public const string ActionUsbDeviceAttached = "android.hardware.usb.action.USB_DEVICE_ATTACHED";
		public const string ActionUsbDeviceDetached = "android.hardware.usb.action.USB_DEVICE_DETACHED";
		public const string ActionUsbAccessoryAttached = "android.hardware.usb.action.USB_ACCESSORY_ATTACHED";
		public const string ExtraPermissionGranted = "permission";
		public const string ExtraDevice = "device";
		public const string ExtraAccessory = "accessory";

		/// <summary>
		/// Permission is always granted, and RequestPermission never sends its PendingIntent,
		/// unlike Android, which answers a request through it.
		/// </summary>
		public bool HasPermission (UsbDevice device) => true;

		public bool HasPermission (UsbAccessory accessory) => true;

		public void RequestPermission (UsbDevice device, PendingIntent pi)
		{
		}

		public void RequestPermission (UsbAccessory accessory, PendingIntent pi)
		{
		}
	}
}

namespace Android.Support.V4.Content {
	public static class ContextCompat {
		public static Permission CheckSelfPermission (Context context, string permission) => context.CheckSelfPermission (permission);

		public static int GetColor (Context context, int id) => context.Resources.GetColor (id).ToArgb ();

		public static Drawable GetDrawable (Context context, int id) => Android.Content.Res.ResourceTable.Drawable (id);
	}

	/// <summary>
	/// GetUriForFile always puts the path under a files segment and never checks it against
	/// configured paths; the support library's FileProvider takes the name and root from its path
	/// XML and throws for a file outside them.
	/// </summary>
	public class FileProvider : ContentProvider {
		// content://<authority>/<path>, as FileProvider gives out for a file it shares.
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file) =>
			Android.Net.Uri.Parse ("content://" + authority + "/files" + file.AbsolutePath);
	}

	public class ContentProvider : Java.Lang.Object {
	}
}

namespace Android.Support.V4.Content.Res {
	public static class ResourcesCompat {
		public static Drawable GetDrawable (Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => Android.Content.Res.ResourceTable.Drawable (id);
	}
}

namespace Android.Content.Res {
	public partial class Resources {
		public class Theme : Java.Lang.Object {
		}
	}
}

namespace Android.Support.V4.App {
	public static class ActivityCompat {
		public static void RequestPermissions (Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions (permissions, requestCode);

		public static void FinishAffinity (Activity activity) => activity.FinishAffinity ();
	}

	public class NotificationCompat : Java.Lang.Object {
		public class Builder : Java.Lang.Object {
			readonly Context context;
			readonly Notification n = new Notification ();

			public Builder (Context context)
			{
				this.context = context;
			}

			public Builder (Context context, string channelId) : this (context)
			{
				n.ChannelId = channelId;
			}

			public Builder SetContentTitle (string title) { n.Title = title; return this; }
			public Builder SetContentText (string text) { n.Text = text; return this; }
			public Builder SetContentIntent (PendingIntent intent) { n.ContentIntent = intent; return this; }
			public Builder SetChannelId (string channelId) { n.ChannelId = channelId; return this; }
			/// <summary>
			/// The small icon, large icon, ticker and style are dropped.
			/// </summary>
			public Builder SetSmallIcon (int icon) => this;
			public Builder SetLargeIcon (Android.Graphics.Bitmap icon) => this;
			public Builder SetAutoCancel (bool autoCancel) { n.AutoCancel = autoCancel; return this; }
			public Builder SetTicker (string tickerText) => this;
			public Builder SetStyle (Style style) => this;
			/// <summary>
			/// Every call returns the same Notification object, so later setter calls still change
			/// one already built; the support library builds a new one each time.
			/// </summary>
			public Notification Build () => n;
		}

		public class Style : Java.Lang.Object {
		}

	}
}

namespace Android.Support.V4.Widget {
	[Register ("android/support/v4/widget/DrawerLayout", DoNotGenerateAcw = true)]
	public class DrawerLayout : ViewGroup {
		public DrawerLayout (Context context) : base (context)
		{
		}

		public DrawerLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}
}

namespace Android.Support.V7.App {
	public class ActionBar : Java.Lang.Object {
		public bool IsShowing { get; private set; } = true;
		public string Title { get; set; }

		public void Hide () => IsShowing = false;
		public void Show () => IsShowing = true;
		public void SetIcon (int resId) { }
		public void SetIcon (Drawable icon) { }
		public void SetHomeButtonEnabled (bool enabled) { }
		public void SetDisplayShowTitleEnabled (bool showTitle) { }
	}

	public class AppCompatActivity : Android.Support.V4.App.FragmentActivity {
		public ActionBar SupportActionBar { get; } = new ActionBar ();

	}
}

namespace Android.Support.V4.App {
	public class FragmentActivity : Activity {
	}
}

namespace Android.Support.V7.Widget {
	[Register ("android/support/v7/widget/Toolbar", DoNotGenerateAcw = true)]
	public class Toolbar : ViewGroup {
		public Toolbar (Context context) : base (context)
		{
		}

		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public string Title { get; set; }
	}
}

namespace Android.Support.Constraints {
	[Register ("android/support/constraint/ConstraintLayout", DoNotGenerateAcw = true)]
	public class ConstraintLayout : ViewGroup {
		public ConstraintLayout (Context context) : base (context)
		{
		}

		public ConstraintLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}
}

namespace Android.Bluetooth {
	public class BluetoothAdapter : Java.Lang.Object {
		// The device has Bluetooth, switched off until asked.
		public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter ();

		public bool IsEnabled { get; private set; }

		/// <summary>
		/// Enabling is immediate here; in Android, enable only starts turning Bluetooth on, and
		/// IsEnabled stays false until that finishes.
		/// </summary>
		public bool Enable () => IsEnabled = true;
	}
}

namespace Android.Locations {
	public class Location : Java.Lang.Object {
	}

	// The host has no geocoding service: nothing is present and no address is found.
	public sealed class Geocoder : Java.Lang.Object {
		public Geocoder (Context context)
		{
		}

		public static bool IsPresent => false;

		public System.Threading.Tasks.Task<IList<Address>> GetFromLocationAsync (double latitude, double longitude, int maxResults)
			=> System.Threading.Tasks.Task.FromResult<IList<Address>> (new List<Address> ());
	}

	public sealed class Address : Java.Lang.Object {
		readonly List<string> lines = new List<string> ();

		public int MaxAddressLineIndex => lines.Count - 1;

		public string GetAddressLine (int index) => index >= 0 && index < lines.Count ? lines [index] : null;
	}
}

namespace Android.Print {
	public class PrintManager : Java.Lang.Object {
	}
}

namespace Android.Preferences {
	public static class PreferenceManager {
	}
}

namespace Android.Database {
	public class SQLException : Java.Lang.RuntimeException {
		public SQLException (string message) : base (message)
		{
		}
	}
}

namespace Android.Database.Sqlite {
	public class SQLiteException : Android.Database.SQLException {
		public SQLiteException (string message) : base (message)
		{
		}
	}
}
