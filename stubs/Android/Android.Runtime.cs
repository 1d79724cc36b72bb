// Stands in for the Android host: Android.Runtime (JNI glue). There is no JVM: JNI calls do nothing,
// fail nothing and hand back empty handles.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime {

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }

		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Gives back the same delegate, whereas Xamarin.Android wraps it so that an exception
		/// thrown in it goes to AndroidEnvironment.UnhandledExceptionRaiser.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public struct JValue {
		public IntPtr Value { get; }

		public JValue (bool value) { Value = value ? (IntPtr) 1 : IntPtr.Zero; }
		public JValue (int value) { Value = (IntPtr) value; }
		public JValue (long value) { Value = (IntPtr) value; }
		public JValue (IntPtr value) { Value = value; }
		public JValue (IJavaObject value) { Value = value == null ? IntPtr.Zero : value.Handle; }
	}

	/// <summary>
	/// Each call here does nothing and gives a zero handle, null, false or 0, whereas
	/// Xamarin.Android sends these calls over JNI to the Java VM.
	/// </summary>
	public static class JNIEnv {
		public static IntPtr NewString (string text) => IntPtr.Zero;
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => null;
		public static void DeleteLocalRef (IntPtr handle) { }
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
		public static string GetJniName (Type type)
		{
			foreach (RegisterAttribute r in type.GetCustomAttributes (typeof (RegisterAttribute), false))
				return r.Name;
			return type.FullName.Replace ('.', '/');
		}
		/// <summary>
		/// Gives back the handle it is passed, whereas JNI makes a new global reference.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		public static void DeleteGlobalRef (IntPtr handle) { }
		public static IntPtr GetObjectClass (IntPtr handle) => IntPtr.Zero;
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static bool IsInstanceOf (IntPtr handle, IntPtr kls) => false;
		public static string GetClassNameFromInstance (IntPtr handle) => null;
		public static unsafe void CallVoidMethod (IntPtr handle, IntPtr method, JValue* args) { }
		public static bool CallBooleanMethod (IntPtr handle, IntPtr method) => false;
		public static int CallIntMethod (IntPtr handle, IntPtr method) => 0;
		public static IntPtr CallObjectMethod (IntPtr handle, IntPtr method) => IntPtr.Zero;
		public static unsafe IntPtr CallObjectMethod (IntPtr handle, IntPtr method, JValue* args) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] args) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] args) { }
		public static IntPtr NewArray (byte[] array) => IntPtr.Zero;
		public static Array GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType) => null;
		public static void CopyArray (IntPtr src, byte[] dest) { }
		public static void CopyArray (byte[] src, IntPtr dest) { }
	}

	// A .NET object handed to Java, as adapters hand out their items; NETCast reads Instance.
	public sealed class JavaObject : Java.Lang.Object {
		public JavaObject (object instance)
		{
			Instance = instance;
		}

		public object Instance { get; }

		public override string ToString () => Instance.ToString ();
	}

	/// <summary>
	/// Here this is a plain List; in Xamarin.Android this type is a Java object backed by a
	/// java.util.ArrayList.
	/// </summary>
	public class JavaList<T> : List<T> {
		public JavaList ()
		{
		}

		public JavaList (IEnumerable<T> items) : base (items)
		{
		}

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T> items) => IntPtr.Zero;
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class GeneratedEnumAttribute : Attribute {
	}

	// Names the app's Resource class (as the build writes it), through which resources are found by id.
	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute {
		public ResourceDesignerAttribute (string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	public class RaiseThrowableEventArgs : EventArgs {
		public RaiseThrowableEventArgs (Exception e)
		{
			Exception = e;
		}

		public Exception Exception { get; }
		public bool Handled { get; set; }
	}

	public static class AndroidEnvironment {
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		// Returns true when a handler marked the exception handled.
		internal static bool RaiseUnhandled (Exception e)
		{
			var h = UnhandledExceptionRaiser;
			if (h == null)
				return false;
			var args = new RaiseThrowableEventArgs (e);
			h (null, args);
			return args.Handled;
		}
	}

	public class JavaDictionary<K, V> : Dictionary<K, V> {
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
	}
}
