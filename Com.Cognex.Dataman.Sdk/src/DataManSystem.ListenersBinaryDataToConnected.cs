/*
 * Lets managed code and the Java DataManSystem listener interfaces call each other. Each Invoker
 * wraps a Java object that implements a listener, so managed code can call it through JNI. The
 * static n_ methods carry calls made from Java into the managed implementation of the same
 * interface. Each Implementor is a managed object with a Java peer: it turns each listener
 * callback into an EventArgs instance and raises a plain EventHandler with the DataManSystem as
 * sender. The public events create one Implementor when first needed, register it through the
 * matching SetOn...Listener call, and unregister it once its last handler is removed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk {
	public partial class DataManSystem : global::Java.Lang.Object {


		/// <summary>
		/// Caches the Java class lookup and member IDs for DataManSystem; the Type argument ties
		/// that Java class to this managed type, so instances arriving from Java are wrapped as
		/// DataManSystem.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/DataManSystem", typeof (DataManSystem));
		/// <summary>
		/// Wraps an existing Java object that implements OnBinaryDataTransferProgressListener so
		/// managed code can call it through the interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/cognex/dataman/sdk/DataManSystem$OnBinaryDataTransferProgressListener", DoNotGenerateAcw=true)]
		internal class IOnBinaryDataTransferProgressListenerInvoker : global::Java.Lang.Object, IOnBinaryDataTransferProgressListener {

			/// <summary>
			/// Lookups for the listener interface itself; java_class_ref uses it only for the
			/// instance-of check in Validate, while method calls go through the per-instance
			/// class_ref.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/DataManSystem$OnBinaryDataTransferProgressListener", typeof (IOnBinaryDataTransferProgressListenerInvoker));

			/// <summary>
			/// Reads the interface's class handle from the shared peer members on each access
			/// instead of holding a reference of its own.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, which may be any class
			/// implementing the interface. It must be global because a local reference is valid
			/// only until the current JNI call returns; the constructor creates it and Dispose
			/// releases it.
			/// </summary>
			IntPtr class_ref;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The base Java.Lang.Object uses ThresholdClass and ThresholdType when resolving
			/// members; here they point at the wrapped object's actual class and at this invoker
			/// type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed peer already registered for handle, or wraps the handle in a new
			/// one; transfer says whether the caller's reference is handed over. A zero handle
			/// yields null, and the ! only hides that from nullable analysis.
			/// </summary>
			public static IOnBinaryDataTransferProgressListener?
					GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnBinaryDataTransferProgressListener> (handle, transfer)!;
			}

			/// <summary>
			/// Runs before the base constructor takes ownership of handle. An object that does not
			/// implement the listener is therefore rejected with InvalidCastException instead of
			/// being wrapped and failing at its first method call.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.cognex.dataman.sdk.DataManSystem.OnBinaryDataTransferProgressListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class global reference and zeroes the field, so a second Dispose does
			/// not delete the same reference twice; base disposal then releases the object handle
			/// itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference. Promoting it to a global one and deleting
			/// the local keeps a single long-lived reference without adding to the JNI local
			/// reference table.
			/// </summary>
			public IOnBinaryDataTransferProgressListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Marshaling delegate shared by all instances, built on the first request and reused
			/// for every later one.
			/// </summary>
			static Delegate? cb_onBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_II;
#pragma warning disable 0169
			/// <summary>
			/// Wraps n_ with the runtime's handling for calls that arrive from native code. The
			/// delegate type matches n_: env and this pointers, two object references and two ints,
			/// with a void return.
			/// </summary>
			static Delegate GetOnBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_IIHandler ()
			{
				if (cb_onBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_II is null)
					cb_onBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLII_V) n_OnBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_II);
				return cb_onBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_II;
			}

			/// <summary>
			/// Entry point when Java calls onBinaryDataTransferProgress on an object whose
			/// implementation is managed. It finds the managed peer for native__this and forwards
			/// the converted arguments. DoNotTransfer is used because these references belong to
			/// the Java caller's frame, and a null Java argument arrives here as null.
			/// </summary>
			static void n_OnBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3)
			{
				global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListener __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Cognex.Dataman.Sdk.DataManSystem? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Cognex.Dataman.Sdk.TransferDirection? p1 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.TransferDirection> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnBinaryDataTransferProgress (p0!, p1!, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Resolved on the first call against this instance's class_ref and kept per instance;
			/// zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_onBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_II;
			public unsafe void OnBinaryDataTransferProgress (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, global::Com.Cognex.Dataman.Sdk.TransferDirection p1, int p2, int p3)
			{
				if (id_onBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_II == IntPtr.Zero)
					id_onBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_II = JNIEnv.GetMethodID (class_ref, "onBinaryDataTransferProgress", "(Lcom/cognex/dataman/sdk/DataManSystem;Lcom/cognex/dataman/sdk/TransferDirection;II)V");
				// The signature
				// (Lcom/cognex/dataman/sdk/DataManSystem;Lcom/cognex/dataman/sdk/TransferDirection;II)V
				// reads as two object parameters, then two ints, then a void return. __args
				// therefore needs four slots in exactly that order. The stack buffer only has to
				// live for the duration of CallVoidMethod.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// A virtual JNI call, so the implementing class's own onBinaryDataTransferProgress
				// runs.
				JNIEnv.CallVoidMethod  (Handle, id_onBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_II, __args);
			}

		}

		// event args

		public class BinaryDataTransferProgressEventArgs : global::System.EventArgs
		{
			/// <summary>
			/// The four callback values are stored exactly as received and never change after
			/// construction.
			/// </summary>
			private global::Com.Cognex.Dataman.Sdk.DataManSystem p0;

			private global::Com.Cognex.Dataman.Sdk.TransferDirection p1;

			private int p2;

			private int p3;

			public BinaryDataTransferProgressEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, global::Com.Cognex.Dataman.Sdk.TransferDirection p1, int p2, int p3)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
				this.p3 = p3;
			}

			public global::Com.Cognex.Dataman.Sdk.DataManSystem P0 {
				get { return p0; }
			}

			public global::Com.Cognex.Dataman.Sdk.TransferDirection P1 {
				get { return p1; }
			}

			public int P2 {
				get { return p2; }
			}

			public int P3 {
				get { return p3; }
			}
		}

		/// <summary>
		/// Managed object with a Java peer of the registered class, so it can be handed to the Java
		/// SDK as an OnBinaryDataTransferProgressListener; every callback it receives is raised on
		/// Handler.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnBinaryDataTransferProgressListenerImplementor")]
		internal sealed class IOnBinaryDataTransferProgressListenerImplementor : global::Java.Lang.Object, IOnBinaryDataTransferProgressListener {
			/// <summary>
			/// Reported as sender to every handler; the event accessors pass the owning
			/// DataManSystem here.
			/// </summary>
			object sender;


			/// <summary>
			/// StartCreateInstance allocates the Java object, and the base constructor takes over
			/// its local reference (TransferLocalRef). FinishCreateInstance runs the no-argument
			/// Java constructor only after this managed peer is registered, so the Java side can
			/// already reach it during construction.
			/// </summary>
			public IOnBinaryDataTransferProgressListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnBinaryDataTransferProgressListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler is copied to a local before the null check, so a handler removed on another
			/// thread between the check and the call cannot make the call hit null. With no
			/// handlers, the callback is dropped and no EventArgs is allocated. Handlers run on
			/// whichever thread the Java SDK calls from.
			/// </summary>
			public void OnBinaryDataTransferProgress (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, global::Com.Cognex.Dataman.Sdk.TransferDirection p1, int p2, int p3)
#pragma warning restore 0169
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.BinaryDataTransferProgressEventArgs (p0, p1, p2, p3));
			}


			/// <summary>
			/// RemoveEventHandler calls this after each removal; it becomes true once the last
			/// handler is gone, and that triggers unregistering the listener from Java.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListenerImplementor value)
			{
				return value.Handler is null;
			}

			/// <summary>
			/// Multicast delegate combining every subscriber of the public event; the event
			/// accessors change it with += and -=.
			/// </summary>
			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.BinaryDataTransferProgressEventArgs> Handler;
		}

		/// <summary>
		/// Same wrapper shape for OnCodeQualityDataArrivedListener; its second argument is a Java
		/// string, which needs its own reference handling on the outgoing call.
		/// </summary>
		[global::Android.Runtime.Register ("com/cognex/dataman/sdk/DataManSystem$OnCodeQualityDataArrivedListener", DoNotGenerateAcw=true)]
		internal class IOnCodeQualityDataArrivedListenerInvoker : global::Java.Lang.Object, IOnCodeQualityDataArrivedListener {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/DataManSystem$OnCodeQualityDataArrivedListener", typeof (IOnCodeQualityDataArrivedListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			IntPtr class_ref;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IOnCodeQualityDataArrivedListener?
					GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnCodeQualityDataArrivedListener> (handle, transfer)!;
			}

			/// <summary>
			/// The exception message names both the actual Java class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.cognex.dataman.sdk.DataManSystem.OnCodeQualityDataArrivedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnCodeQualityDataArrivedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_Handler ()
			{
				if (cb_onCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ is null)
					cb_onCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_);
				return cb_onCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_;
			}

			/// <summary>
			/// JNIEnv.GetString copies the Java string into a managed string without taking
			/// ownership of native_p1; a null Java string gives a null p1.
			/// </summary>
			static void n_OnCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListener __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Cognex.Dataman.Sdk.DataManSystem? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnCodeQualityDataArrived (p0!, p1!);
			}
#pragma warning restore 0169

			IntPtr id_onCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_;
			public unsafe void OnCodeQualityDataArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string? p1)
			{
				if (id_onCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ == IntPtr.Zero)
					id_onCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onCodeQualityDataArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;Ljava/lang/String;)V");
				// NewString creates a Java string held as a local reference, and a null p1 becomes
				// a zero handle that Java receives as null. The DeleteLocalRef after the call
				// releases the string, so repeated calls from a thread that does not return to
				// Java do not pile up references.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_onCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

		}

		// event args

		public class CodeQualityDataArrivedEventArgs : global::System.EventArgs
		{
			private global::Com.Cognex.Dataman.Sdk.DataManSystem p0;

			/// <summary>
			/// Nullable because the string comes straight from the Java callback, where it may be
			/// null.
			/// </summary>
			private string? p1;

			public CodeQualityDataArrivedEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string? p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public global::Com.Cognex.Dataman.Sdk.DataManSystem P0 {
				get { return p0; }
			}

			public string? P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Same event bridge for code-quality data; the string from the SDK reaches handlers
		/// unchanged as P1.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnCodeQualityDataArrivedListenerImplementor")]
		internal sealed class IOnCodeQualityDataArrivedListenerImplementor : global::Java.Lang.Object, IOnCodeQualityDataArrivedListener {
			object sender;


			public IOnCodeQualityDataArrivedListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnCodeQualityDataArrivedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0169
			/// <summary>
			/// Raises CodeQualityDataArrived with this Implementor's sender rather than the p0
			/// argument; p0 is still available to handlers through the event args.
			/// </summary>
			public void OnCodeQualityDataArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string? p1)
#pragma warning restore 0169
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.CodeQualityDataArrivedEventArgs (p0, p1));
			}


			internal static bool __IsEmpty (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListenerImplementor value)
			{
				return value.Handler is null;
			}

			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.CodeQualityDataArrivedEventArgs> Handler;
		}

		/// <summary>
		/// Wraps a Java OnConnectedListener; its only callback carries a single DataManSystem
		/// argument.
		/// </summary>
		[global::Android.Runtime.Register ("com/cognex/dataman/sdk/DataManSystem$OnConnectedListener", DoNotGenerateAcw=true)]
		internal class IOnConnectedListenerInvoker : global::Java.Lang.Object, IOnConnectedListener {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/DataManSystem$OnConnectedListener", typeof (IOnConnectedListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			IntPtr class_ref;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IOnConnectedListener?
					GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnConnectedListener> (handle, transfer)!;
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.cognex.dataman.sdk.DataManSystem.OnConnectedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnConnectedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onConnected_Lcom_cognex_dataman_sdk_DataManSystem_;
#pragma warning disable 0169
			static Delegate GetOnConnected_Lcom_cognex_dataman_sdk_DataManSystem_Handler ()
			{
				if (cb_onConnected_Lcom_cognex_dataman_sdk_DataManSystem_ is null)
					cb_onConnected_Lcom_cognex_dataman_sdk_DataManSystem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnected_Lcom_cognex_dataman_sdk_DataManSystem_);
				return cb_onConnected_Lcom_cognex_dataman_sdk_DataManSystem_;
			}

			/// <summary>
			/// With one reference argument, the marshaling delegate shape is env pointer, this
			/// pointer and one reference, with a void return.
			/// </summary>
			static void n_OnConnected_Lcom_cognex_dataman_sdk_DataManSystem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dms)
			{
				global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListener __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Cognex.Dataman.Sdk.DataManSystem? dms = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (native_dms, JniHandleOwnership.DoNotTransfer);
				__this.OnConnected (dms!);
			}
#pragma warning restore 0169

			IntPtr id_onConnected_Lcom_cognex_dataman_sdk_DataManSystem_;
			public unsafe void OnConnected (global::Com.Cognex.Dataman.Sdk.DataManSystem dms)
			{
				if (id_onConnected_Lcom_cognex_dataman_sdk_DataManSystem_ == IntPtr.Zero)
					id_onConnected_Lcom_cognex_dataman_sdk_DataManSystem_ = JNIEnv.GetMethodID (class_ref, "onConnected", "(Lcom/cognex/dataman/sdk/DataManSystem;)V");
				// One JValue slot for the single parameter of the
				// (Lcom/cognex/dataman/sdk/DataManSystem;)V signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (dms);
				JNIEnv.CallVoidMethod  (Handle, id_onConnected_Lcom_cognex_dataman_sdk_DataManSystem_, __args);
			}

		}

		// event args

		public class ConnectedEventArgs : global::System.EventArgs
		{
			/// <summary>
			/// Holds the dms value from the connection callback; it never changes after
			/// construction.
			/// </summary>
			private global::Com.Cognex.Dataman.Sdk.DataManSystem dms;

			public ConnectedEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem dms)
			{
				this.dms = dms;
			}

			public global::Com.Cognex.Dataman.Sdk.DataManSystem Dms {
				get { return dms; }
			}
		}

		/// <summary>
		/// Bridges connection callbacks into ConnectedEventArgs events in the same way as the other
		/// Implementors.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnConnectedListenerImplementor")]
		internal sealed class IOnConnectedListenerImplementor : global::Java.Lang.Object, IOnConnectedListener {
			object sender;


			public IOnConnectedListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnConnectedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0169
			/// <summary>
			/// Raises the event with dms wrapped in ConnectedEventArgs; with no handlers attached,
			/// the callback is dropped.
			/// </summary>
			public void OnConnected (global::Com.Cognex.Dataman.Sdk.DataManSystem dms)
#pragma warning restore 0169
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.ConnectedEventArgs (dms));
			}


			internal static bool __IsEmpty (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListenerImplementor value)
			{
				return value.Handler is null;
			}

			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.ConnectedEventArgs> Handler;
		}

		[global::Android.Runtime.Register ("com/cognex/dataman/sdk/DataManSystem$OnConnectionErrorListener", DoNotGenerateAcw=true)]
		internal partial class IOnConnectionErrorListenerInvoker : global::Java.Lang.Object, IOnConnectionErrorListener {

			/// <summary>
			/// Used for the instance-of check on handles being wrapped as this listener type.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			IntPtr class_ref;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Same caching as the other listeners: one marshaling delegate shared by all
			/// instances, and a method ID kept per instance because it is resolved against each
			/// instance's class_ref.
			/// </summary>
			static Delegate? cb_onConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_;

			IntPtr id_onConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_;
		}

		/// <summary>
		/// The first subscription creates an Implementor through
		/// __CreateIOnTrainingResultArrivedListenerImplementor, registers it with
		/// SetOnTrainingResultArrivedListener and keeps only a weak reference to it. Later
		/// subscriptions add to that same Implementor's Handler while the weak reference still
		/// resolves.
		/// </summary>
		public event EventHandler<TrainingResultArrivedEventArgs> TrainingResultArrived {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListenerImplementor>(
						ref weak_implementor_SetOnTrainingResultArrivedListener,
						__CreateIOnTrainingResultArrivedListenerImplementor,
						SetOnTrainingResultArrivedListener,
						__h => __h.Handler += value);
			}
			// Example: with handlers A and B attached, removing A leaves Handler non-null, so
			// nothing changes on the Java side. Removing B empties Handler, __IsEmpty returns
			// true, the lambda calls SetOnTrainingResultArrivedListener(null) to unregister, and
			// the weak reference is dropped.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListenerImplementor>(
						ref weak_implementor_SetOnTrainingResultArrivedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListenerImplementor.__IsEmpty,
						__v => SetOnTrainingResultArrivedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this as sender, so handlers receive the DataManSystem instance whose listener
		/// fired.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListenerImplementor
			__CreateIOnTrainingResultArrivedListenerImplementor ()
		{
			return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListenerImplementor (this);
		}

		/// <summary>
		/// Same add and remove protocol with its own weak implementor field, so XML-result
		/// subscribers are tracked separately from training-result subscribers.
		/// </summary>
		public event EventHandler<XmlResultArrivedEventArgs> XmlResultArrived {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListenerImplementor>(
						ref weak_implementor_SetOnXmlResultArrivedListener,
						__CreateIOnXmlResultArrivedListenerImplementor,
						SetOnXmlResultArrivedListener,
						__h => __h.Handler += value);
			}
			// The __v argument is ignored; unregistering passes null to the setter rather than
			// removing a particular listener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListenerImplementor>(
						ref weak_implementor_SetOnXmlResultArrivedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListenerImplementor.__IsEmpty,
						__v => SetOnXmlResultArrivedListener (null),
						__h => __h.Handler -= value);
			}
		}

		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListenerImplementor
				__CreateIOnXmlResultArrivedListenerImplementor ()
		{
			return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListenerImplementor (this);
		}

		/// <summary>
		/// Same protocol again for statistics. Each event registers its own Implementor with its
		/// own setter, so subscribing to one event never registers a listener for another.
		/// </summary>
		public event EventHandler<XmlStatisticsArrivedEventArgs> XmlStatisticsArrived {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListenerImplementor>(
						ref weak_implementor_SetOnXmlStatisticsArrivedListener,
						__CreateIOnXmlStatisticsArrivedListenerImplementor,
						SetOnXmlStatisticsArrivedListener,
						__h => __h.Handler += value);
			}
			// Removing a handler that was never added leaves Handler unchanged, because delegate
			// subtraction ignores a missing entry.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListenerImplementor>(
						ref weak_implementor_SetOnXmlStatisticsArrivedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListenerImplementor.__IsEmpty,
						__v => SetOnXmlStatisticsArrivedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Each call creates a new Java-backed object; the add accessor calls it only when no live
		/// Implementor is held.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListenerImplementor
				__CreateIOnXmlStatisticsArrivedListenerImplementor ()
		{
			return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListenerImplementor (this);
		}
	}
}
