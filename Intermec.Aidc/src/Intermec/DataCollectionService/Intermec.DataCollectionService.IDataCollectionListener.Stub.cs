/*
 * Binds the Java listener stub that the data collection service calls back with results, where a
 * managed subclass implements HandleEvent. When the Java side invokes handleEvent, asBinder or
 * onTransact, the runtime calls the connector named in the Register attribute. That connector
 * returns a cached delegate to a static n_ method, which finds the managed peer and calls its
 * override. Calls in the other direction go through _members, which resolves Java methods from
 * name-plus-signature strings. The nested Proxy binds the Java proxy class and forwards
 * getInterfaceDescriptor, asBinder and handleEvent to Java the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.DataCollectionService {
	/// <summary>
	/// <para>It is an interface for handling the results from the Data Collection service.</para>
	/// </summary>
	/// <java-name>com/intermec/datacollectionservice/IDataCollectionListener$Stub</java-name>
	[global::Android.Runtime.Register ("com/intermec/datacollectionservice/IDataCollectionListener$Stub", DoNotGenerateAcw=true)]
	public abstract class DataCollectionListenerStub : global::Android.OS.Binder, global::Intermec.DataCollectionService.IDataCollectionListener {
		/// <summary>
		/// Handle of the Java Stub class, taken from the peer-member table so every access reuses
		/// the one class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <java-name>handleEvent</java-name>
		[global::Android.Runtime.Register ("handleEvent", "(Ljava/lang/String;)V", "GetHandleEvent_Ljava_lang_String_Handler")]
		public abstract void HandleEvent (string? p0);

		/// <summary>
		/// Delegate for asBinder dispatch from Java; it is built on first request and then reused,
		/// so only one marshalling wrapper is created.
		/// </summary>
		static Delegate cb_asBinder;

		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Java reaches this when asBinder runs on a managed subclass; jnienv and native__this are
		/// borrowed handles, so the peer is looked up with DoNotTransfer and the result goes back
		/// as a new local reference owned by the Java caller.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Intermec.DataCollectionService.DataCollectionListenerStub __this = global::Java.Lang.Object.GetObject<global::Intermec.DataCollectionService.DataCollectionListenerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}

		/// <java-name>asBinder</java-name>
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			try {
				// The __id string joins the Java method name to its JNI signature, which _members
				// uses to find the method; a mismatch shows up only at run time.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so no DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// <para>Converts an IBinder into an IDataCollectionListener</para>
		/// </summary>
		/// <java-name>asInterface</java-name>
		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/intermec/datacollectionservice/IDataCollectionListener;", "")]

		public static unsafe global::Intermec.DataCollectionService.IDataCollectionListener? AsInterface (global::Android.OS.IBinder? p0)
		{
			try {
				const string __id = "asInterface.(Landroid/os/IBinder;)Lcom/intermec/datacollectionservice/IDataCollectionListener;";
				var __args = stackalloc JniArgumentValue [1];
				// A null binder is passed as IntPtr.Zero, so Java receives null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Static call on the Java Stub class; the result may be null, which is why the
				// return type is nullable and no ! is applied, unlike in AsBinder.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Intermec.DataCollectionService.IDataCollectionListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed binder wrapper reachable until the JNI call returns, so its
				// handle cannot be released while Java still reads it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for onTransact dispatch, created by the connector below on first use.
		/// </summary>
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;

		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// As in Android's Binder.onTransact, p0 is the transaction code, native_p1 and native_p2
		/// are the data and reply parcels, and p3 holds the flags; each parcel is wrapped without
		/// taking ownership because Java still owns it.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Intermec.DataCollectionService.DataCollectionListenerStub __this = global::Java.Lang.Object.GetObject<global::Intermec.DataCollectionService.DataCollectionListenerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The boolean goes straight back to Java, so an override returning false reports the
			// transaction as not handled.
			bool __ret = __this.OnTransact (p0, p1!, p2!, p3);
			return __ret;
		}

		/// <java-name>onTransact</java-name>
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
		{
			const string __id = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
			try {
				// Four slots in the order of the Java signature (code, data parcel, reply parcel,
				// flags); null parcels become IntPtr.Zero.
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				// Runs onTransact on this object's Java peer and returns its result unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both parcels stay alive until the call ends, so their handles remain valid
				// during it.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate through which the Java side's handleEvent reaches the abstract
		/// HandleEvent.
		/// </summary>
		static Delegate cb_handleEvent_Ljava_lang_String_;

		static Delegate GetHandleEvent_Ljava_lang_String_Handler ()
		{
			if (cb_handleEvent_Ljava_lang_String_ == null)
				cb_handleEvent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleEvent_Ljava_lang_String_);
			return cb_handleEvent_Ljava_lang_String_;
		}

		static void n_HandleEvent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Intermec.DataCollectionService.DataCollectionListenerStub __this = global::Java.Lang.Object.GetObject<global::Intermec.DataCollectionService.DataCollectionListenerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string without freeing the caller's reference; a null handle gives a
			// null string, so HandleEvent must accept null.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs synchronously on whichever thread the Java side called handleEvent from, so the
			// override cannot assume a particular thread.
			__this.HandleEvent (p0);
		}

		/// <summary>
		/// Peer-member table that pairs the Java class name with this managed type; every __id
		/// lookup, class_ref and the Threshold overrides read from it, so the name must match the
		/// Register attribute exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/datacollectionservice/IDataCollectionListener$Stub", typeof (DataCollectionListenerStub));
		/// <summary>
		/// Exposes the table to the base Java.Lang.Object so instance calls resolve against this
		/// class's Java type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime this binding's own Java class and
		/// managed type, and each bound type overrides them with its own values.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, taking or borrowing its
		/// handle as transfer says; it never creates a Java instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1801:Review unused parameters", Justification = "Unused parameters are in constructor and look confusing")]
		protected DataCollectionListenerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DataCollectionListenerStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// A non-zero handle means the base construction already bound this object to a Java
			// instance, so a second one is not created.
			if (Handle != IntPtr.Zero)
				return;
			// GetType() is passed rather than the Stub type, so a subclass gets a Java object of
			// its own registered Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be set before FinishCreateInstance runs the Java constructor, so any
			// callback that constructor makes into managed code finds this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <java-name>com/intermec/datacollectionservice/IDataCollectionListener$Stub$Proxy</java-name>
		[global::Android.Runtime.Register ("com/intermec/datacollectionservice/IDataCollectionListener$Stub$Proxy", DoNotGenerateAcw=true)]
		public class Proxy : global::Java.Lang.Object, global::Intermec.DataCollectionService.IDataCollectionListener {
			/// <summary>
			/// Same as the outer class_ref, but resolved from the Proxy's own peer table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor, so outside code cannot create a Proxy with new; instances come
			/// from wrapping an existing Java object.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Proxy keeps its own delegate caches, because these statics are separate from the
			/// outer class's fields of the same names.
			/// </summary>
			static Delegate cb_getInterfaceDescriptor;

			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}

			/// <summary>
			/// Returns the managed descriptor to Java as a new Java string whose local reference
			/// the Java caller receives.
			/// </summary>
			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.DataCollectionService.DataCollectionListenerStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Intermec.DataCollectionService.DataCollectionListenerStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.InterfaceDescriptor);
			}

			public virtual unsafe string InterfaceDescriptor {
				[Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					const string __id = "getInterfaceDescriptor.()Ljava/lang/String;";
					try {
						// GetString copies the descriptor, and TransferLocalRef lets it release
						// the returned reference afterwards.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_asBinder;

			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
				return cb_asBinder;
			}

			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.DataCollectionService.DataCollectionListenerStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Intermec.DataCollectionService.DataCollectionListenerStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}

			/// <java-name>asBinder</java-name>
			[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder AsBinder ()
			{
				const string __id = "asBinder.()Landroid/os/IBinder;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			static Delegate cb_handleEvent_Ljava_lang_String_;

			static Delegate GetHandleEvent_Ljava_lang_String_Handler ()
			{
				if (cb_handleEvent_Ljava_lang_String_ == null)
					cb_handleEvent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleEvent_Ljava_lang_String_);
				return cb_handleEvent_Ljava_lang_String_;
			}

			static void n_HandleEvent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.DataCollectionService.DataCollectionListenerStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Intermec.DataCollectionService.DataCollectionListenerStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.HandleEvent (p0);
			}

			/// <java-name>handleEvent</java-name>
			[global::Android.Runtime.Register ("handleEvent", "(Ljava/lang/String;)V", "GetHandleEvent_Ljava_lang_String_Handler")]
			public virtual unsafe void HandleEvent (string? p0)
			{
				const string __id = "handleEvent.(Ljava/lang/String;)V";
				// Makes a Java copy of the managed string; this local reference is owned here,
				// unlike the borrowed ones in the n_ methods.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees that reference even if the call throws; without this, repeated events
					// would pile up local references, which JNI limits.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Peer-member table for the Java Proxy class; all Proxy __id lookups resolve against
			/// it rather than against the outer Stub's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/datacollectionservice/IDataCollectionListener$Stub$Proxy", typeof (DataCollectionListenerStub.Proxy));
		}

	}
}
