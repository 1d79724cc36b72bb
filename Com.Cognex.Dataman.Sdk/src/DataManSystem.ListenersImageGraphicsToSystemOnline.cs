/*
 * The rest of DataManSystem's listener plumbing: the EventArgs and Implementor classes behind the
 * ImageGraphicsArrived, OffProtocolByteReceived, ReadStringArrived, StatusEventArrived,
 * SystemWentOffline and SystemWentOnline events, the body of IOnImageGraphicsArrivedListenerInvoker
 * (own _members for its own Java interface, constructor and the call in both directions) and the
 * fields IOnTrainingResultArrivedListenerInvoker reads.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk {

	public partial class DataManSystem {
		public partial class ImageGraphicsArrivedEventArgs : global::System.EventArgs {

			/// <summary>
			/// Stores the three callback values exactly as passed, with no checks. Only getters are
			/// exposed, so an instance cannot change after it is built and one instance can go to
			/// every subscriber of a single callback.
			/// </summary>
			public ImageGraphicsArrivedEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem dms, int resultId, string imageGraphics)
			{
				this.dms = dms;
				this.resultId = resultId;
				this.imageGraphics = imageGraphics;
			}

			global::Com.Cognex.Dataman.Sdk.DataManSystem dms;
			public global::Com.Cognex.Dataman.Sdk.DataManSystem Dms {
				get { return dms; }
			}

			int resultId;
			public int ResultId {
				get { return resultId; }
			}

			string imageGraphics;
			public string ImageGraphics {
				get { return imageGraphics; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnImageGraphicsArrivedListenerImplementor")]
		internal sealed partial class IOnImageGraphicsArrivedListenerImplementor : global::Java.Lang.Object, IOnImageGraphicsArrivedListener {

			/// <summary>
			/// The object passed as the first argument to Handler. It is fixed when the implementor
			/// is built, so it can be a different object from the DataManSystem that later arrives
			/// as the callback's first parameter.
			/// </summary>
			object sender;

			/// <summary>
			/// Builds the Java peer in two steps. StartCreateInstance creates an instance of the
			/// registered Java class for the no-argument constructor "()V". The base constructor
			/// takes over that local reference through TransferLocalRef. FinishCreateInstance then
			/// runs the Java constructor on the Handle, which is already bound to this object.
			/// </summary>
			public IOnImageGraphicsArrivedListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnImageGraphicsArrivedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// sender is set after the Java side exists. A callback arriving in between would
				// still see it as null.
				this.sender = sender;
			}

			/// <summary>
			/// A public multicast field, so the owner adds and removes delegates with
			/// Delegate.Combine and Remove. When the last delegate is removed it becomes null, and
			/// __IsEmpty then reports true.
			/// </summary>
			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.ImageGraphicsArrivedEventArgs> Handler;

			public void OnImageGraphicsArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem dms, int resultId, string imageGraphics)
			{
				// The local copy matters because the field can be set to null after the null
				// check. Without the copy, another thread doing that between the check and the
				// call would cause a NullReferenceException. Each call that has subscribers builds
				// one new EventArgs.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.ImageGraphicsArrivedEventArgs (dms, resultId, imageGraphics));
			}

			/// <summary>
			/// Returns true when no delegate is left. The owner can use this to tell that the
			/// implementor no longer serves anyone. value must not be null, because it is
			/// dereferenced without a check.
			/// </summary>
			internal static bool __IsEmpty (IOnImageGraphicsArrivedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		public partial class OffProtocolByteReceivedEventArgs : global::System.EventArgs {

			/// <summary>
			/// p1 keeps the Java byte's signed range of -128 to 127. For example, a received 0xFF
			/// arrives here as -1, and a caller wanting 255 must mask it with p1 &amp; 0xFF.
			/// </summary>
			public OffProtocolByteReceivedEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, sbyte p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::Com.Cognex.Dataman.Sdk.DataManSystem p0;
			public global::Com.Cognex.Dataman.Sdk.DataManSystem P0 {
				get { return p0; }
			}

			sbyte p1;
			public sbyte P1 {
				get { return p1; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnOffProtocolByteReceivedListenerImplementor")]
		internal sealed partial class IOnOffProtocolByteReceivedListenerImplementor : global::Java.Lang.Object, IOnOffProtocolByteReceivedListener {

			object sender;

			/// <summary>
			/// Uses the same two-step peer construction as the image-graphics implementor, but with
			/// this class's registered Java name.
			/// </summary>
			public IOnOffProtocolByteReceivedListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnOffProtocolByteReceivedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.OffProtocolByteReceivedEventArgs> Handler;

			/// <summary>
			/// Each call carries exactly one byte and raises at most one event. A run of bytes
			/// therefore produces one EventArgs allocation per byte when there are subscribers.
			/// </summary>
			public void OnOffProtocolByteReceived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, sbyte p1)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.OffProtocolByteReceivedEventArgs (p0, p1));
			}

			/// <summary>
			/// Returns true once every delegate has been removed from Handler. It throws if value
			/// is null.
			/// </summary>
			internal static bool __IsEmpty (IOnOffProtocolByteReceivedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		public partial class ReadStringArrivedEventArgs : global::System.EventArgs {

			/// <summary>
			/// Same shape as the image-graphics arguments. The string and id are stored unchanged,
			/// and resultId is a plain int copied from the callback.
			/// </summary>
			public ReadStringArrivedEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem dms, int resultId, string readString)
			{
				this.dms = dms;
				this.resultId = resultId;
				this.readString = readString;
			}

			global::Com.Cognex.Dataman.Sdk.DataManSystem dms;
			public global::Com.Cognex.Dataman.Sdk.DataManSystem Dms {
				get { return dms; }
			}

			int resultId;
			public int ResultId {
				get { return resultId; }
			}

			string readString;
			public string ReadString {
				get { return readString; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnReadStringArrivedListenerImplementor")]
		internal sealed partial class IOnReadStringArrivedListenerImplementor : global::Java.Lang.Object, IOnReadStringArrivedListener {

			object sender;

			/// <summary>
			/// Uses the same two-step construction. The registered Java class name must match the
			/// Register attribute above, or the peer cannot be created.
			/// </summary>
			public IOnReadStringArrivedListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnReadStringArrivedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.ReadStringArrivedEventArgs> Handler;

			/// <summary>
			/// Reads Handler once into a local so the null check and the call see the same
			/// delegate.
			/// </summary>
			public void OnReadStringArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem dms, int resultId, string readString)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.ReadStringArrivedEventArgs (dms, resultId, readString));
			}

			internal static bool __IsEmpty (IOnReadStringArrivedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		public partial class StatusEventArrivedEventArgs : global::System.EventArgs {

			/// <summary>
			/// Wraps the system and the status text exactly as the callback delivered them. p1 is
			/// not parsed or checked here.
			/// </summary>
			public StatusEventArrivedEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::Com.Cognex.Dataman.Sdk.DataManSystem p0;
			public global::Com.Cognex.Dataman.Sdk.DataManSystem P0 {
				get { return p0; }
			}

			string p1;
			public string P1 {
				get { return p1; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnStatusEventArrivedListenerImplementor")]
		internal sealed partial class IOnStatusEventArrivedListenerImplementor : global::Java.Lang.Object, IOnStatusEventArrivedListener {

			object sender;

			/// <summary>
			/// Uses the same two-step Java peer construction with this class's registered name.
			/// </summary>
			public IOnStatusEventArrivedListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnStatusEventArrivedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.StatusEventArrivedEventArgs> Handler;

			/// <summary>
			/// Raises one event per Java callback, with sender rather than p0 as the event's
			/// sender.
			/// </summary>
			public void OnStatusEventArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string p1)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.StatusEventArrivedEventArgs (p0, p1));
			}

			internal static bool __IsEmpty (IOnStatusEventArrivedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		public partial class SystemWentOfflineEventArgs : global::System.EventArgs {

			/// <summary>
			/// Carries only the system. Subscribers learn which DataManSystem went offline through
			/// P0, not through the sender argument.
			/// </summary>
			public SystemWentOfflineEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem p0)
			{
				this.p0 = p0;
			}

			global::Com.Cognex.Dataman.Sdk.DataManSystem p0;
			public global::Com.Cognex.Dataman.Sdk.DataManSystem P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnSystemWentOfflineListenerImplementor")]
		internal sealed partial class IOnSystemWentOfflineListenerImplementor : global::Java.Lang.Object, IOnSystemWentOfflineListener {

			object sender;

			/// <summary>
			/// Uses the same two-step Java peer construction with the offline listener's registered
			/// name.
			/// </summary>
			public IOnSystemWentOfflineListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnSystemWentOfflineListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.SystemWentOfflineEventArgs> Handler;

			/// <summary>
			/// No event is raised and nothing is allocated when Handler is null.
			/// </summary>
			public void OnSystemWentOffline (global::Com.Cognex.Dataman.Sdk.DataManSystem p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.SystemWentOfflineEventArgs (p0));
			}

			internal static bool __IsEmpty (IOnSystemWentOfflineListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		public partial class SystemWentOnlineEventArgs : global::System.EventArgs {

			/// <summary>
			/// Carries only the system, the same as the offline arguments.
			/// </summary>
			public SystemWentOnlineEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem p0)
			{
				this.p0 = p0;
			}

			global::Com.Cognex.Dataman.Sdk.DataManSystem p0;
			public global::Com.Cognex.Dataman.Sdk.DataManSystem P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnSystemWentOnlineListenerImplementor")]
		internal sealed partial class IOnSystemWentOnlineListenerImplementor : global::Java.Lang.Object, IOnSystemWentOnlineListener {

			object sender;

			/// <summary>
			/// Uses the same two-step Java peer construction with the online listener's registered
			/// name.
			/// </summary>
			public IOnSystemWentOnlineListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnSystemWentOnlineListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.SystemWentOnlineEventArgs> Handler;

			/// <summary>
			/// Copies Handler before testing it, as every implementor here does.
			/// </summary>
			public void OnSystemWentOnline (global::Com.Cognex.Dataman.Sdk.DataManSystem p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.SystemWentOnlineEventArgs (p0));
			}

			internal static bool __IsEmpty (IOnSystemWentOnlineListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		internal partial class IOnImageGraphicsArrivedListenerInvoker {

			/// <summary>
			/// A single static binding between this invoker type and the Java interface name. It is
			/// shared by every instance and created once, when the type is first initialized.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/DataManSystem$OnImageGraphicsArrivedListener", typeof (IOnImageGraphicsArrivedListenerInvoker));

			/// <summary>
			/// Runs inside the base(...) argument, so it executes before the base constructor takes
			/// ownership of the handle. A handle whose Java object does not implement the interface
			/// is rejected with InvalidCastException, and the message names both types. A valid
			/// handle is returned unchanged.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.cognex.dataman.sdk.DataManSystem.OnImageGraphicsArrivedListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference before the base object is disposed. Setting
			/// class_ref to zero means a second Dispose call skips DeleteGlobalRef instead of
			/// freeing the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Looks up the class of the concrete Java object, not the interface. JNI local
			/// references stop being valid once the current native frame ends, so the class is
			/// promoted to a global reference, kept in class_ref, and the temporary local reference
			/// is freed at once.
			/// </summary>
			public IOnImageGraphicsArrivedListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

#pragma warning disable 0169
			/// <summary>
			/// Lazily creates the marshalling delegate and caches it in a static field, so later
			/// lookups reuse it. There is no lock, so concurrent first calls may each create a
			/// delegate, and the last assignment is the one kept.
			/// </summary>
			static Delegate GetOnImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_Handler ()
			{
				if (cb_onImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_ == null)
					cb_onImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_);
				return cb_onImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_;
			}

			/// <summary>
			/// Handles the Java-to-managed direction. Every handle is wrapped with DoNotTransfer
			/// because the JNI caller still owns those references. The wrapper for native__this is
			/// then cast to the listener interface and called with the converted values. resultId
			/// passes straight through as an int.
			/// </summary>
			static void n_OnImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dms, int resultId, IntPtr native_imageGraphics)
			{
				global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListener __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Cognex.Dataman.Sdk.DataManSystem dms = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (native_dms, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string imageGraphics = JNIEnv.GetString (native_imageGraphics, JniHandleOwnership.DoNotTransfer);
				__this.OnImageGraphicsArrived (dms, resultId, imageGraphics);
			}
#pragma warning restore 0169

			/// <summary>
			/// Handles the managed-to-Java direction. The method ID is looked up on class_ref, the
			/// object's own class, and cached in an instance field after the first call, so later
			/// calls skip the lookup.
			/// </summary>
			public unsafe void OnImageGraphicsArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem dms, int resultId, string imageGraphics)
			{
				if (id_onImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_ == IntPtr.Zero)
					id_onImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onImageGraphicsArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;ILjava/lang/String;)V");
				// The managed string becomes a new Java string with a local reference. That
				// reference is freed right after the call.
				IntPtr native_imageGraphics = JNIEnv.NewString (imageGraphics);
				// The three JValues must follow the order of the JNI signature: the system, then
				// the int, then the String. A different order would pass values into the wrong
				// parameters.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (dms);
				__args [1] = new JValue (resultId);
				__args [2] = new JValue (native_imageGraphics);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_imageGraphics);
			}
		}

		internal partial class IOnTrainingResultArrivedListenerInvoker {

			/// <summary>
			/// Returns the handle of the Java type bound by _members. It does not create a new
			/// reference, so the handle belongs to that peer type and not to the caller.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Exposes the shared static _members to the Java.Interop base. It is hidden from the
			/// debugger and from editor completion.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the base the class of this specific Java object rather than the interface's
			/// class. After Dispose it returns zero.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// A per-instance global reference, set in the constructor and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// A static delegate cache shared by all instances. It stays null until the handler
			/// getter first runs.
			/// </summary>
			static Delegate cb_onTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_;

			/// <summary>
			/// The JNI method ID for the Java callback. It is zero until the first outgoing call
			/// looks it up, and it is cached separately for each instance.
			/// </summary>
			IntPtr id_onTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_;
		}
	}
}
