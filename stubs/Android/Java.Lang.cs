// Stands in for the Android host: java.lang. Peers live in a managed table keyed by a made-up
// handle, so GetObject finds the managed object for a handle without a JVM.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	static class PeerTable {
		static readonly Dictionary<IntPtr, WeakReference> peers = new Dictionary<IntPtr, WeakReference> ();
		static long next;

		public static IntPtr Add (IntPtr handle, object peer)
		{
			lock (peers) {
				if (handle == IntPtr.Zero)
					handle = (IntPtr) (++next);
				peers [handle] = new WeakReference (peer);
				return handle;
			}
		}

		public static void Remove (IntPtr handle)
		{
			lock (peers)
				peers.Remove (handle);
		}

		public static object Get (IntPtr handle)
		{
			lock (peers)
				return handle != IntPtr.Zero && peers.TryGetValue (handle, out var r) ? r.Target : null;
		}
	}

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		public Object ()
		{
			SetHandle (IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
		}

		protected Object (IntPtr javaReference, JniHandleOwnership transfer)
		{
			SetHandle (javaReference, transfer);
		}

		public IntPtr Handle => handle;

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType ();

		/// <summary>
		/// The transfer argument is ignored; in .NET for Android it decides whether the incoming
		/// JNI reference is released once a global reference has been made.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				PeerTable.Remove (handle);
			handle = PeerTable.Add (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		/// <summary>
		/// Empty here, so disposing keeps both the handle and its table entry; in .NET for Android
		/// disposing releases the Java reference and Handle becomes zero.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
		}

		/// <summary>
		/// Gives null for a handle with no live registered peer, or with a peer that is not a T,
		/// where .NET for Android would create a new managed wrapper for the Java object.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return PeerTable.Get (handle) as T;
		}

		public static implicit operator Object (string value) => value == null ? null : new String (value);
		public static implicit operator Object (int value) => new Integer (value);
		public static implicit operator Object (bool value) => new Boolean (value);
		public static implicit operator Object (long value) => new Long (value);
		public static implicit operator Object (double value) => new Double (value);
		public static implicit operator Object (float value) => new Float (value);
		public static implicit operator Object (char value) => new Character (value);
		public static explicit operator string (Object value) => value?.ToString ();
		public static explicit operator int (Object value) => value is Integer i ? (int) i : Convert.ToInt32 ((value as Android.OS.JavaValue)?.Value ?? throw new InvalidCastException ());
		public static explicit operator long (Object value) => value is Long l ? (long) l : value is Integer i ? (int) i : throw new InvalidCastException ();
		public static explicit operator bool (Object value) => value is Boolean b ? (bool) b : throw new InvalidCastException ();
		public static explicit operator double (Object value) => value is Double d ? (double) d : value is Float f ? (float) f : throw new InvalidCastException ();

		public Class Class => new Class (GetType ());
		/// <summary>
		/// Always null here; .NET for Android converts a Java array object to a managed array.
		/// </summary>
		public static explicit operator Object[] (Object value) => null;

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return PeerTable.Get (handle) as T;
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable {
		public static Throwable FromException (System.Exception e) => e as Throwable ?? new Throwable (e.ToString ());

		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		IntPtr handle;

		public Throwable ()
		{
			SetHandle (IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
		}

		public Throwable (string message) : base (message)
		{
			SetHandle (IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
		}

		protected Throwable (IntPtr javaReference, JniHandleOwnership transfer)
		{
			SetHandle (javaReference, transfer);
		}

		public IntPtr Handle => handle;

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType ();

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				PeerTable.Remove (handle);
			handle = PeerTable.Add (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}

		/// <summary>
		/// Writes the .NET exception's ToString, with its managed stack trace, to standard error
		/// instead of a Java stack trace.
		/// </summary>
		public void PrintStackTrace () => Console.Error.WriteLine (ToString ());
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable {
		public Exception ()
		{
		}

		public Exception (string message) : base (message)
		{
		}

		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception {
		public RuntimeException ()
		{
		}

		public RuntimeException (string message) : base (message)
		{
		}

		protected RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public sealed class Class : Object {
		readonly Type type;

		internal Class (Type type)
		{
			this.type = type;
		}

		// The Java name: the one [Activity(Name)] or [Register] gives, else the managed full name.
		public string Name => type.GetCustomAttributes (typeof (Android.App.ActivityAttribute), false) is Android.App.ActivityAttribute[] a && a.Length > 0 && a [0].Name != null
			? a [0].Name
			: type.GetCustomAttributes (typeof (RegisterAttribute), false) is RegisterAttribute[] r && r.Length > 0 ? r [0].Name.Replace ('/', '.') : type.FullName;

		public string SimpleName => Name.Substring (Name.LastIndexOf ('.') + 1);

	}

	public class Error : Throwable {
		public Error ()
		{
		}

		public Error (string message) : base (message)
		{
		}
	}

	public class IllegalArgumentException : RuntimeException {
		public IllegalArgumentException (string message) : base (message)
		{
		}
	}

	public class IllegalStateException : RuntimeException {
		public IllegalStateException (string message) : base (message)
		{
		}
	}

	public class OutOfMemoryError : Error {
	}

	public class ClassCastException : RuntimeException {
		public ClassCastException ()
		{
		}

		public ClassCastException (string message) : base (message)
		{
		}
	}

	public interface ICharSequence : IJavaObject, IEnumerable<char> {
		int Length ();
		char CharAt (int index);
		ICharSequence SubSequenceFormatted (int start, int end);
	}

	public sealed class String : Object, ICharSequence {
		readonly string value;

		public String (string value)
		{
			this.value = value ?? "";
		}

		public int Length () => value.Length;
		public char CharAt (int index) => value [index];
		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.Substring (start, end - start));
		public IEnumerator<char> GetEnumerator () => value.GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => value.GetEnumerator ();
		public override string ToString () => value;
		public override bool Equals (object obj) => obj is String s && s.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator string (String value) => value?.value;

		// Java's format: %s, %d and %1$s style places, each taking the next (or the numbered) argument.
		public static string Format (string format, params Object[] args)
		{
			int next = 0;
			// Only s, d, f and %% with an optional position match, so flags, width or precision
			// such as %.2f stay in the text unchanged, and %f prints the argument's own ToString
			// rather than six decimals as Java does.
			return System.Text.RegularExpressions.Regex.Replace (format, @"%(?:(\d+)\$)?([sdf%])", m => {
				if (m.Groups [2].Value == "%")
					return "%";
				int i = m.Groups [1].Success ? int.Parse (m.Groups [1].Value) - 1 : next++;
				return args [i]?.ToString () ?? "null";
			});
		}
	}

	public sealed class Integer : Object {
		readonly int value;
		public Integer (int value) { this.value = value; }
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
		public override bool Equals (object obj) => obj is Integer o && o.value == value;
		public override int GetHashCode () => value;
		public static explicit operator int (Integer value) => value.value;
		public static explicit operator Integer[] (Integer value) => null;
	}

	public sealed class Long : Object {
		readonly long value;
		public Long (long value) { this.value = value; }
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
		public override bool Equals (object obj) => obj is Long o && o.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator long (Long value) => value.value;
	}

	public sealed class Boolean : Object {
		readonly bool value;
		public Boolean (bool value) { this.value = value; }
		public override string ToString () => value ? "true" : "false";
		public override bool Equals (object obj) => obj is Boolean o && o.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator bool (Boolean value) => value.value;
	}

	public sealed class Float : Object {
		readonly float value;
		public Float (float value) { this.value = value; }
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
		public override bool Equals (object obj) => obj is Float o && o.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator float (Float value) => value.value;
	}

	public sealed class Double : Object {
		readonly double value;
		public Double (double value) { this.value = value; }
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
		public override bool Equals (object obj) => obj is Double o && o.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator double (Double value) => value.value;
	}

	public sealed class Character : Object {
		readonly char value;
		public Character (char value) { this.value = value; }
		public override string ToString () => value.ToString ();
		public override bool Equals (object obj) => obj is Character o && o.value == value;
		public override int GetHashCode () => value;
		public static explicit operator char (Character value) => value.value;
	}

	public class Thread : Object {
		[ThreadStatic] static Thread current;
		readonly System.Threading.Thread thread;

		public interface IUncaughtExceptionHandler : IJavaObject {
			void UncaughtException (Thread t, Throwable e);
		}

		Thread (System.Threading.Thread thread)
		{
			this.thread = thread;
		}

		/// <summary>
		/// Only stored: nothing here calls it, while Java calls it when a thread ends with an
		/// uncaught exception.
		/// </summary>
		public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler { get; set; }

		public static Thread CurrentThread () => current ??= new Thread (System.Threading.Thread.CurrentThread);

		public static void Sleep (long millis) => System.Threading.Thread.Sleep ((int) millis);

	}

	public static class JavaSystem {
		public static long CurrentTimeMillis () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();

		public static void Exit (int status) => System.Environment.Exit (status);
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object {
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
