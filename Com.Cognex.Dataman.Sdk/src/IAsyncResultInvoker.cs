/*
 * Wraps any Java object that implements the AsyncResult interface so C# code can call it through
 * IAsyncResult. The constructor first checks the object's type, then keeps a global reference to
 * its actual Java class. Method IDs for isCompleted, get() and get(long) are looked up against
 * that class on first use and cached per instance, and Dispose releases the class reference. The
 * static n_ methods carry Java-side calls back into a managed IAsyncResult implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk
{
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/AsyncResult", DoNotGenerateAcw=true)]
	internal class IAsyncResultInvoker : global::Java.Lang.Object, IAsyncResult {
		/// <summary>
		/// The java_class_ref taken from this table is the interface that Validate checks each
		/// incoming object against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/AsyncResult", typeof (IAsyncResultInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Unlike the class wrapper, the threshold class here is the object's own runtime class
			// stored by the constructor, not the interface.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Converts a raw JNI handle to IAsyncResult through the runtime's object lookup; transfer
		/// decides who owns the handle afterwards.
		/// </summary>
		public static IAsyncResult? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAsyncResult> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so a wrong object fails with an
			// InvalidCastException that names its Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.cognex.dataman.sdk.AsyncResult'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose finds nothing to delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAsyncResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is held as a global reference because local references expire when the
			// current JNI call returns; the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_isCompleted;
#pragma warning disable 0169
		static Delegate GetIsCompletedHandler ()
		{
			if (cb_isCompleted is null)
				cb_isCompleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCompleted);
			return cb_isCompleted!;
		}

		static bool n_IsCompleted (IntPtr jnienv, IntPtr native__this)
		{
			var @this = global::Java.Lang.Object.GetObject<IAsyncResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return @this.IsCompleted;
		}
#pragma warning restore 0169

		IntPtr id_isCompleted;
		public bool IsCompleted {
			get {
				// Cached per instance, so the lookup happens only on the first call.
				if (id_isCompleted == IntPtr.Zero)
					id_isCompleted = JNIEnv.GetMethodID (class_ref, "isCompleted", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isCompleted);
			}
		}

		static Delegate? cb_get;
#pragma warning disable 0169
		static Delegate GetGetHandler ()
		{
			if (cb_get is null)
				cb_get = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get);
			return cb_get!;
		}

		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed implementation behind the Java object and forwards the call; the
			// result goes back to Java as a new local reference.
			var @this = global::Java.Lang.Object.GetObject<IAsyncResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (@this.Get ());
		}
#pragma warning restore 0169

		IntPtr id_get;
		public global::Java.Lang.Object? Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/lang/Object;");
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_get), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_get_J;
#pragma warning disable 0169
		static Delegate GetGet_JHandler ()
		{
			if (cb_get_J is null)
				cb_get_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Get_J);
			return cb_get_J!;
		}

		static IntPtr n_Get_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var @this = global::Java.Lang.Object.GetObject<IAsyncResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (@this.Get (p0));
		}
#pragma warning restore 0169

		IntPtr id_get_J;
		public unsafe global::Java.Lang.Object Get (long p0)
		{
			if (id_get_J == IntPtr.Zero)
				id_get_J = JNIEnv.GetMethodID (class_ref, "get", "(J)Ljava/lang/Object;");
			// The timeout is passed as a single Java long argument in a stack-allocated JValue
			// array that lives only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef makes the wrapper own the returned reference, so nothing is left
			// for the caller to release.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_get_J, __args), JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
