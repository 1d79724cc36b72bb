/*
 * Exposes a Java reader-connection class to C# by forwarding every property and method to the
 * underlying Java object through JNI. For calls from C# into Java, each member builds a small
 * argument array and names the Java method by a "name.signature" key. It then invokes that method
 * through the shared _members table and wraps the returned JNI reference as a managed object or
 * string. For calls from Java into C#, each overridable member has a cached static delegate,
 * produced by the handler getter named in its Register attribute. That delegate wraps an n_
 * method, which finds the managed wrapper for the Java object and calls the C# member, so an
 * override in a managed subclass is reached from Java. Instances come from
 * CreateDataManSystemOverEthernet or from the runtime wrapping an existing Java handle through the
 * protected constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk {
	/// <summary>
	/// <summary> Provides connection and communication with DataMan reader.
	/// The interface does not provide a description of DataMan commands. For a
	/// command description see the DataMan command set document.
	/// When a response is received from DataMan's built-in HTTP server (which
	/// happens in Setup mode or when using the Admin application), please
	/// disregard <xref uid="com.cognex.dataman.sdk.DataManSystem.OnBinaryDataTransferProgressListener" data-throw-if-not-resolved="false">DataManSystem.OnBinaryDataTransferProgressListener</xref>,
	/// <xref uid="com.cognex.dataman.sdk.DataManSystem.OnImageArrivedListener" data-throw-if-not-resolved="false">DataManSystem.OnImageArrivedListener</xref>,
	/// <xref uid="com.cognex.dataman.sdk.DataManSystem.OnReadStringArrivedListener" data-throw-if-not-resolved="false">DataManSystem.OnReadStringArrivedListener</xref>,
	/// <xref uid="com.cognex.dataman.sdk.DataManSystem.OnXmlResultArrivedListener" data-throw-if-not-resolved="false">DataManSystem.OnXmlResultArrivedListener</xref>, and
	/// <xref uid="com.cognex.dataman.sdk.DataManSystem.OnXmlStatisticsArrivedListener" data-throw-if-not-resolved="false">DataManSystem.OnXmlStatisticsArrivedListener</xref>
	/// </summary>
	/// </summary>
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/DataManSystem", DoNotGenerateAcw=true)]
	public partial class DataManSystem : global::Java.Lang.Object {
		/// <summary>
		/// Holds the delegate Java uses to reach n_GetCharset. It stays null until
		/// GetGetCharsetHandler first runs and is reused after that. Each cb_ field below follows
		/// the same pattern, one per overridable Java method, and the suffix in its name mirrors
		/// that method's JNI signature.
		/// </summary>
		static global::System.Delegate? cb_getCharset;
		static global::System.Delegate? cb_setCharset_Ljava_nio_charset_Charset_;
		static global::System.Delegate? cb_getExpectReadStringAsResponse;
		static global::System.Delegate? cb_setExpectReadStringAsResponse_Z;
		static global::System.Delegate? cb_getExtraHeaderData;
		static global::System.Delegate? cb_setExtraHeaderData_Ljava_lang_String_;
		static global::System.Delegate? cb_isFlushBufferEnabled;
		static global::System.Delegate? cb_setFlushBufferEnabled_Z;
		static global::System.Delegate? cb_isConnected;
		static global::System.Delegate? cb_isHeartbeatEnabled;
		static global::System.Delegate? cb_isLiveImageEnabled;
		static global::System.Delegate? cb_getResultTypes;
		static global::System.Delegate? cb_setResultTypes_Ljava_util_EnumSet_;
		static global::System.Delegate? cb_getState;
		static global::System.Delegate? cb_getTimeout;
		static global::System.Delegate? cb_setTimeout_I;
		/// <summary>
		/// The two connect overloads need separate delegates because JNI tells methods apart by
		/// name plus signature: "()Z" for this one, and two String parameters for the next field.
		/// </summary>
		static global::System.Delegate? cb_connect;
		static global::System.Delegate? cb_connect_Ljava_lang_String_Ljava_lang_String_;
		static global::System.Delegate? cb_disableHeartbeat;
		static global::System.Delegate? cb_disableLiveImage;
		static global::System.Delegate? cb_disconnect;
		static global::System.Delegate? cb_enableHeartbeat_I;
		static global::System.Delegate? cb_enableLiveImage_Lcom_cognex_dataman_sdk_ImageFormat_Lcom_cognex_dataman_sdk_ImageSize_Lcom_cognex_dataman_sdk_ImageQuality_Lcom_cognex_dataman_sdk_DataManSystem_OnLiveImageArrivedListener_;
		static global::System.Delegate? cb_sendCommand_Ljava_lang_String_;
		static global::System.Delegate? cb_sendCommand_Ljava_lang_String_arrayBIZLcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_;
		static global::System.Delegate? cb_sendCommand_Ljava_lang_String_Lcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_;
		static global::System.Delegate? cb_setLogger_Lcom_cognex_dataman_sdk_Logger_;
		static global::System.Delegate? cb_setOnBinaryDataTransferProgressListener_Lcom_cognex_dataman_sdk_DataManSystem_OnBinaryDataTransferProgressListener_;
		static global::System.Delegate? cb_setOnCodeQualityDataArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnCodeQualityDataArrivedListener_;
		static global::System.Delegate? cb_setOnConnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectedListener_;
		static global::System.Delegate? cb_setOnConnectionErrorListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectionErrorListener_;
		static global::System.Delegate? cb_setOnDisconnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnDisconnectedListener_;
		static global::System.Delegate? cb_setOnHeartbeatResponseMissedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnHeartbeatResponseMissedListener_;
		static global::System.Delegate? cb_setOnImageArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageArrivedListener_;
		static global::System.Delegate? cb_setOnImageGraphicsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageGraphicsArrivedListener_;
		static global::System.Delegate? cb_setOnOffProtocolByteReceivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnOffProtocolByteReceivedListener_;
		static global::System.Delegate? cb_setOnReadStringArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnReadStringArrivedListener_;
		static global::System.Delegate? cb_setOnStatusEventArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnStatusEventArrivedListener_;
		static global::System.Delegate? cb_setOnSystemWentOfflineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOfflineListener_;
		static global::System.Delegate? cb_setOnSystemWentOnlineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOnlineListener_;
		static global::System.Delegate? cb_setOnTrainingResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnTrainingResultArrivedListener_;
		static global::System.Delegate? cb_setOnXmlResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlResultArrivedListener_;
		static global::System.Delegate? cb_setOnXmlStatisticsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlStatisticsArrivedListener_;
#pragma warning disable 0169
		global::System.WeakReference? weak_implementor_SetOnBinaryDataTransferProgressListener;
		global::System.WeakReference? weak_implementor_SetOnCodeQualityDataArrivedListener;
		global::System.WeakReference? weak_implementor_SetOnConnectedListener;
		global::System.WeakReference? weak_implementor_SetOnConnectionErrorListener;
		global::System.WeakReference? weak_implementor_SetOnDisconnectedListener;
		global::System.WeakReference? weak_implementor_SetOnHeartbeatResponseMissedListener;
		global::System.WeakReference? weak_implementor_SetOnImageArrivedListener;
		global::System.WeakReference? weak_implementor_SetOnImageGraphicsArrivedListener;
		global::System.WeakReference? weak_implementor_SetOnOffProtocolByteReceivedListener;
		global::System.WeakReference? weak_implementor_SetOnReadStringArrivedListener;
		global::System.WeakReference? weak_implementor_SetOnStatusEventArrivedListener;
		global::System.WeakReference? weak_implementor_SetOnSystemWentOfflineListener;
		global::System.WeakReference? weak_implementor_SetOnSystemWentOnlineListener;
		global::System.WeakReference? weak_implementor_SetOnTrainingResultArrivedListener;
		global::System.WeakReference? weak_implementor_SetOnXmlResultArrivedListener;
		global::System.WeakReference? weak_implementor_SetOnXmlStatisticsArrivedListener;
#pragma warning restore 0169

		/// <summary>
		/// JNI handle of the Java class object, read from the peer type cached in _members. "new"
		/// hides the base class's class_ref, so code that goes through this type resolves against
		/// this Java class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base-class machinery the same _members table that every call in this class
		/// uses, so method IDs are looked up against this Java class. The attributes hide this
		/// plumbing from the debugger and from editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell Java.Lang.Object which Java class and managed type
		/// this binding stands for. The runtime compares an instance's actual type with these when
		/// it picks how to dispatch a call. As a result, a managed subclass that calls its base
		/// member reaches the Java implementation instead of looping back into its own override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer says whether the
		/// new wrapper takes over the reference in javaReference (and so releases it later) or
		/// leaves it with the caller.
		/// </summary>
		protected DataManSystem (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Named as the third argument of Register on the Charset getter. The runtime calls it when
		/// registering native methods for a managed subclass, so Java's getCharset lands in
		/// n_GetCharset. The delegate is built on the first call, and later calls return the cached
		/// one.
		/// </summary>
		static Delegate GetGetCharsetHandler ()
		{
			if (cb_getCharset == null)
				cb_getCharset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCharset);
			return cb_getCharset;
		}

		/// <summary>
		/// Entry point from Java. DoNotTransfer is used because the this-reference belongs to the
		/// Java caller, so the managed wrapper must not free it.
		/// </summary>
		static IntPtr n_GetCharset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle makes a new local reference, or zero when Charset is null, which
			// Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.Charset);
		}

		static Delegate GetSetCharset_Ljava_nio_charset_Charset_Handler ()
		{
			if (cb_setCharset_Ljava_nio_charset_Charset_ == null)
				cb_setCharset_Ljava_nio_charset_Charset_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCharset_Ljava_nio_charset_Charset_);
			return cb_setCharset_Ljava_nio_charset_Charset_;
		}

		static void n_SetCharset_Ljava_nio_charset_Charset_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// p0 is null when Java passes null. The "!" on the next line only quiets nullable
			// analysis, so null still reaches the Charset setter.
			global::Java.Nio.Charset.Charset? p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Charset.Charset> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Charset = p0!;
		}

		/// <summary>
		/// The getter returns null when the Java side returns null. The setter passes null through
		/// as a zero handle.
		/// </summary>
		public virtual unsafe global::Java.Nio.Charset.Charset? Charset {
			[Register ("getCharset", "()Ljava/nio/charset/Charset;", "GetGetCharsetHandler")]
			get {
				const string __id = "getCharset.()Ljava/nio/charset/Charset;";
				// The "name.signature" key identifies the Java method. _members resolves it to a
				// method ID and caches the result for later calls.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take ownership of the local reference Java
				// returned, so that reference is released instead of piling up in the local
				// reference table.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.Charset.Charset> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCharset", "(Ljava/nio/charset/Charset;)V", "GetSetCharset_Ljava_nio_charset_Charset_Handler")]
			set {
				const string __id = "setCharset.(Ljava/nio/charset/Charset;)V";
				try {
					// A single argument slot on the stack avoids a heap allocation per call, which
					// is why the property is marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes IntPtr.Zero, which Java receives as a null Charset.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call returns, so its
					// handle cannot be collected while Java still uses it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetGetExpectReadStringAsResponseHandler ()
		{
			if (cb_getExpectReadStringAsResponse == null)
				cb_getExpectReadStringAsResponse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetExpectReadStringAsResponse);
			return cb_getExpectReadStringAsResponse;
		}

		/// <summary>
		/// A bool crosses JNI by value in both directions, so the boolean members here need no
		/// reference cleanup and no try/finally.
		/// </summary>
		static bool n_GetExpectReadStringAsResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ExpectReadStringAsResponse;
			return __ret;
		}

		static Delegate GetSetExpectReadStringAsResponse_ZHandler ()
		{
			if (cb_setExpectReadStringAsResponse_Z == null)
				cb_setExpectReadStringAsResponse_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetExpectReadStringAsResponse_Z);
			return cb_setExpectReadStringAsResponse_Z;
		}

		static void n_SetExpectReadStringAsResponse_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ExpectReadStringAsResponse = p0;
		}

		/// <summary>
		/// Reads and writes a Java boolean through the getter/setter pair. This class itself stores
		/// no copy, so every get goes to Java.
		/// </summary>
		public virtual unsafe bool ExpectReadStringAsResponse {
			[Register ("getExpectReadStringAsResponse", "()Z", "GetGetExpectReadStringAsResponseHandler")]
			get {
				const string __id = "getExpectReadStringAsResponse.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setExpectReadStringAsResponse", "(Z)V", "GetSetExpectReadStringAsResponse_ZHandler")]
			set {
				const string __id = "setExpectReadStringAsResponse.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetExtraHeaderDataHandler ()
		{
			if (cb_getExtraHeaderData == null)
				cb_getExtraHeaderData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtraHeaderData);
			return cb_getExtraHeaderData;
		}

		/// <summary>
		/// Converts the managed string into a fresh Java string local reference for the return
		/// value. A null ExtraHeaderData comes back to Java as a null reference.
		/// </summary>
		static IntPtr n_GetExtraHeaderData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? __ret = __this.ExtraHeaderData;
			return JNIEnv.NewString (__ret);
		}

		static Delegate GetSetExtraHeaderData_Ljava_lang_String_Handler ()
		{
			if (cb_setExtraHeaderData_Ljava_lang_String_ == null)
				cb_setExtraHeaderData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExtraHeaderData_Ljava_lang_String_);
			return cb_setExtraHeaderData_Ljava_lang_String_;
		}

		static void n_SetExtraHeaderData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetString with DoNotTransfer copies the Java string into a managed string and leaves
			// the caller's reference untouched.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExtraHeaderData = p0!;
		}

		/// <summary>
		/// Unlike the object-typed properties, this converts strings by value. The getter copies
		/// the Java string into a managed one, and the setter builds a new Java string on each
		/// assignment.
		/// </summary>
		public virtual unsafe string? ExtraHeaderData {
			[Register ("getExtraHeaderData", "()Ljava/lang/String;", "GetGetExtraHeaderDataHandler")]
			get {
				const string __id = "getExtraHeaderData.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setExtraHeaderData", "(Ljava/lang/String;)V", "GetSetExtraHeaderData_Ljava_lang_String_Handler")]
			set {
				const string __id = "setExtraHeaderData.(Ljava/lang/String;)V";
				// The Java string is created before the try so the finally block always has a
				// handle to delete.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary Java string once setExtraHeaderData returns or throws.
					// This stops repeated assignments from filling the local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handler pair for FlushBufferEnabled, which follows the same lazy-cache pattern as the
		/// other boolean properties.
		/// </summary>
		static Delegate GetIsFlushBufferEnabledHandler ()
		{
			if (cb_isFlushBufferEnabled == null)
				cb_isFlushBufferEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFlushBufferEnabled);
			return cb_isFlushBufferEnabled;
		}

		static bool n_IsFlushBufferEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.FlushBufferEnabled;
			return __ret;
		}

		static Delegate GetSetFlushBufferEnabled_ZHandler ()
		{
			if (cb_setFlushBufferEnabled_Z == null)
				cb_setFlushBufferEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFlushBufferEnabled_Z);
			return cb_setFlushBufferEnabled_Z;
		}

		static void n_SetFlushBufferEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.FlushBufferEnabled = p0;
		}

		/// <summary>
		/// Maps the Java isFlushBufferEnabled/setFlushBufferEnabled pair onto a single C# property,
		/// so the getter and setter have different Java names.
		/// </summary>
		public virtual unsafe bool FlushBufferEnabled {
			[Register ("isFlushBufferEnabled", "()Z", "GetIsFlushBufferEnabledHandler")]
			get {
				const string __id = "isFlushBufferEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setFlushBufferEnabled", "(Z)V", "GetSetFlushBufferEnabled_ZHandler")]
			set {
				const string __id = "setFlushBufferEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetIsConnectedHandler ()
		{
			if (cb_isConnected == null)
				cb_isConnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnected);
			return cb_isConnected;
		}

		static bool n_IsConnected (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsConnected;
			return __ret;
		}

		/// <summary>
		/// Read-only: only isConnected is registered, so C# callers can query this flag but cannot
		/// set it. Each read asks Java, so the result reflects the Java object's state at that
		/// moment.
		/// </summary>
		public virtual unsafe bool IsConnected {
			[Register ("isConnected", "()Z", "GetIsConnectedHandler")]
			get {
				const string __id = "isConnected.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetIsHeartbeatEnabledHandler ()
		{
			if (cb_isHeartbeatEnabled == null)
				cb_isHeartbeatEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHeartbeatEnabled);
			return cb_isHeartbeatEnabled;
		}

		static bool n_IsHeartbeatEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsHeartbeatEnabled;
			return __ret;
		}

		/// <summary>
		/// Read-only like IsConnected. No setter exists, so changing it goes through Java methods
		/// that this class does not bind.
		/// </summary>
		public virtual unsafe bool IsHeartbeatEnabled {
			[Register ("isHeartbeatEnabled", "()Z", "GetIsHeartbeatEnabledHandler")]
			get {
				const string __id = "isHeartbeatEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetIsLiveImageEnabledHandler ()
		{
			if (cb_isLiveImageEnabled == null)
				cb_isLiveImageEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLiveImageEnabled);
			return cb_isLiveImageEnabled;
		}

		static bool n_IsLiveImageEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsLiveImageEnabled;
			return __ret;
		}

		/// <summary>
		/// Read-only. Each access calls isLiveImageEnabled on the Java object rather than reading a
		/// cached value.
		/// </summary>
		public virtual unsafe bool IsLiveImageEnabled {
			[Register ("isLiveImageEnabled", "()Z", "GetIsLiveImageEnabledHandler")]
			get {
				const string __id = "isLiveImageEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetResultTypesHandler ()
		{
			if (cb_getResultTypes == null)
				cb_getResultTypes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultTypes);
			return cb_getResultTypes;
		}

		/// <summary>
		/// Returns a new local reference to the current EnumSet for Java to take back.
		/// </summary>
		static IntPtr n_GetResultTypes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ResultTypes);
		}

		static Delegate GetSetResultTypes_Ljava_util_EnumSet_Handler ()
		{
			if (cb_setResultTypes_Ljava_util_EnumSet_ == null)
				cb_setResultTypes_Ljava_util_EnumSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultTypes_Ljava_util_EnumSet_);
			return cb_setResultTypes_Ljava_util_EnumSet_;
		}

		static void n_SetResultTypes_Ljava_util_EnumSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The "!" asserts the incoming EnumSet is non-null to match the property's
			// non-nullable type. A null from Java still passes through unchecked.
			global::Java.Util.EnumSet p0 = global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ResultTypes = p0;
		}

		/// <summary>
		/// Typed as non-nullable, but the setter still turns a null value into a zero handle, so
		/// Java decides what null means.
		/// </summary>
		public virtual unsafe global::Java.Util.EnumSet ResultTypes {
			[Register ("getResultTypes", "()Ljava/util/EnumSet;", "GetGetResultTypesHandler")]
			get {
				const string __id = "getResultTypes.()Ljava/util/EnumSet;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The "!" assumes getResultTypes never returns null. If it does, callers get null
				// despite the non-nullable type.
				return global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setResultTypes", "(Ljava/util/EnumSet;)V", "GetSetResultTypes_Ljava_util_EnumSet_Handler")]
			set {
				const string __id = "setResultTypes.(Ljava/util/EnumSet;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.State);
		}

		/// <summary>
		/// Read-only. Returns the Java ConnectionState object wrapped for C#, and the "!" assumes
		/// Java never returns null.
		/// </summary>
		public virtual unsafe global::Com.Cognex.Dataman.Sdk.ConnectionState State {
			[Register ("getState", "()Lcom/cognex/dataman/sdk/ConnectionState;", "GetGetStateHandler")]
			get {
				const string __id = "getState.()Lcom/cognex/dataman/sdk/ConnectionState;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetTimeoutHandler ()
		{
			if (cb_getTimeout == null)
				cb_getTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTimeout);
			return cb_getTimeout;
		}

		static int n_GetTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Timeout;
			return __ret;
		}

		static Delegate GetSetTimeout_IHandler ()
		{
			if (cb_setTimeout_I == null)
				cb_setTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTimeout_I);
			return cb_setTimeout_I;
		}

		/// <summary>
		/// Forwards the int from Java unchanged into the managed Timeout setter.
		/// </summary>
		static void n_SetTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Timeout = p0;
		}

		/// <summary>
		/// The int passes straight through with no range check here, so zero, negative or very
		/// large values all reach setTimeout unchanged.
		/// </summary>
		public virtual unsafe int Timeout {
			[Register ("getTimeout", "()I", "GetGetTimeoutHandler")]
			get {
				const string __id = "getTimeout.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setTimeout", "(I)V", "GetSetTimeout_IHandler")]
			set {
				const string __id = "setTimeout.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Static property: the empty handler name in Register means there is no n_ callback, since
		/// a static method cannot be overridden from a subclass. The call goes through
		/// StaticMethods, so no instance is needed.
		/// </summary>
		public static unsafe string? Version {
			[Register ("getVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVersion.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Connect);
			return cb_connect;
		}

		/// <summary>
		/// Lets Java's connect() reach an override of Connect() in a managed subclass and returns
		/// its bool to the Java caller.
		/// </summary>
		static bool n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Connect ();
			return __ret;
		}

		/// <summary>
		/// Returns whatever boolean the Java connect() reports. This method adds no state checks of
		/// its own.
		/// </summary>
		[Register ("connect", "()Z", "GetConnectHandler")]
		public virtual unsafe bool Connect ()
		{
			const string __id = "connect.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		static Delegate GetConnect_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_connect_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_connect_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Connect_Ljava_lang_String_Ljava_lang_String_);
			return cb_connect_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies both Java string arguments into managed strings, leaving the Java references
		/// owned by the caller, then calls the two-string Connect overload.
		/// </summary>
		static bool n_Connect_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Connect (p0, p1);
			return __ret;
		}

		/// <summary>
		/// Converts p0 and p1 into Java strings, calls the two-argument connect, and returns its
		/// boolean result.
		/// </summary>
		[Register ("connect", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetConnect_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool Connect (string? p0, string? p1)
		{
			const string __id = "connect.(Ljava/lang/String;Ljava/lang/String;)Z";
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				// Two argument slots, filled in parameter order to match the
				// "(Ljava/lang/String;Ljava/lang/String;)Z" signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both temporary Java strings are deleted whether connect returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Static factory: passes the address to the Java createDataManSystemOverEthernet method
		/// and wraps the object it returns. A null address is sent as a zero handle.
		/// </summary>
		[Register ("createDataManSystemOverEthernet", "(Ljava/net/InetAddress;)Lcom/cognex/dataman/sdk/DataManSystem;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.DataManSystem CreateDataManSystemOverEthernet (global::Java.Net.InetAddress? p0)
		{
			const string __id = "createDataManSystemOverEthernet.(Ljava/net/InetAddress;)Lcom/cognex/dataman/sdk/DataManSystem;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject either reuses a wrapper already registered for that Java object or
				// builds one through the protected constructor. It takes over the returned local
				// reference, and the "!" assumes a non-null result.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the InetAddress wrapper alive until the static call finishes, so its
				// handle stays valid while Java reads it.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
