/*
 * Wraps a Java object that implements the Logger interface so managed code can use it as an
 * ILogger, and holds the static callbacks that let Java calls reach a managed ILogger. For
 * outbound calls, each member looks up a JNI method ID against class_ref the first time it runs
 * and caches it in an instance field. It then packs its arguments into a stack JValue buffer and
 * calls through JNIEnv. For inbound calls, each n_ method finds the managed peer for the native
 * handle, converts the JNI arguments and forwards them to the matching ILogger member. Its
 * Get...Handler wraps it in a delegate once and caches that in a static field. The constructor
 * must validate the handle and take class_ref before any call, and Dispose releases that
 * reference.
 */
using System;
using Android.Runtime;

namespace Com.Cognex.Dataman.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='Logger']"
	[Register ("com/cognex/dataman/sdk/Logger", DoNotGenerateAcw=true)]
	internal class ILoggerInvoker : global::Java.Lang.Object, global::Com.Cognex.Dataman.Sdk.ILogger {


		/// <summary>
		/// Global reference to the wrapped object's own Java class, taken in the constructor. Every
		/// method ID below is resolved against it, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Cached delegate for n_IsEnabled. It stays null until GetIsEnabledHandler first runs and
		/// is then reused for every later request.
		/// </summary>
		static Delegate cb_isEnabled;
#pragma warning disable 0169
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Entry point for Java calls to isEnabled. The handle is looked up with DoNotTransfer, so
		/// the Java caller keeps its reference, and the managed peer's Enabled value is returned as
		/// a JNI boolean.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Enabled;
		}
#pragma warning restore 0169

		static Delegate cb_setEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Uses the same peer lookup as n_IsEnabled, then stores the boolean that Java passed into
		/// the managed peer's Enabled.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Cognex.Dataman.Sdk.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Enabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID caches, where IntPtr.Zero means not looked up yet. The first
		/// access pays for GetMethodID and later accesses reuse the ID.
		/// </summary>
		IntPtr id_isEnabled;
		IntPtr id_setEnabled_Z;

		public unsafe bool Enabled {
			get {
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isEnabled);
			}
			set {
				if (id_setEnabled_Z == IntPtr.Zero)
					id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
				// A one-element stack buffer holds the single boolean argument of setEnabled(Z)V
				// and is released when the setter returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setEnabled_Z, __args);
			}
		}

		static Delegate cb_getNextUniqueSessionId;
#pragma warning disable 0169
		static Delegate GetGetNextUniqueSessionIdHandler ()
		{
			if (cb_getNextUniqueSessionId == null)
				cb_getNextUniqueSessionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNextUniqueSessionId);
			return cb_getNextUniqueSessionId;
		}

		static int n_GetNextUniqueSessionId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NextUniqueSessionId;
		}
#pragma warning restore 0169

		IntPtr id_getNextUniqueSessionId;

		public unsafe int NextUniqueSessionId {
			get {
				if (id_getNextUniqueSessionId == IntPtr.Zero)
					id_getNextUniqueSessionId = JNIEnv.GetMethodID (class_ref, "getNextUniqueSessionId", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getNextUniqueSessionId);
			}
		}

		static Delegate cb_log_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLog_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_log_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_log_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Log_Ljava_lang_String_Ljava_lang_String_);
			return cb_log_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_Log_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Cognex.Dataman.Sdk.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! operators below only silence nullable warnings; they do not check for null.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Log (p0!, p1!);
		}
#pragma warning restore 0169

		static Delegate cb_log_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_Handler ()
		{
			if (cb_log_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_ == null)
				cb_log_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Log_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_);
			return cb_log_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_;
		}

		static void n_Log_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Cognex.Dataman.Sdk.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The third argument is wrapped as a Java.Lang.Exception peer without taking ownership
			// of the caller's reference.
			global::Java.Lang.Exception? p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Log (p0!, p1!, p2!);
		}
#pragma warning restore 0169

		static Delegate cb_logTraffic_IZarrayBII;
#pragma warning disable 0169
		static Delegate GetLogTraffic_IZarrayBIIHandler ()
		{
			if (cb_logTraffic_IZarrayBII == null)
				cb_logTraffic_IZarrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZLII_V) n_LogTraffic_IZarrayBII);
			return cb_logTraffic_IZarrayBII;
		}

		static void n_LogTraffic_IZarrayBII (IntPtr jnienv, IntPtr native__this, int p0, bool p1, IntPtr native_p2, int p3, int p4)
		{
			global::Com.Cognex.Dataman.Sdk.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java byte[] is copied into a new managed array before the managed LogTraffic
			// runs.
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.LogTraffic (p0, p1, p2!, p3, p4);
			// After the call, any changes the managed implementation made to the array are copied
			// back into the Java array so the Java caller sees them. A null array skips this step.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_log_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_log_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_;
		IntPtr id_logTraffic_IZarrayBII;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='Logger']/method[@name='log' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		public unsafe void Log (string p0, string p1)
		{
			if (id_log_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_log_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "log", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Each string becomes a new JNI local reference. Both are deleted after the call, so
			// repeated logging does not pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_log_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='Logger']/method[@name='log' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Exception']]"
		public unsafe void Log (string p0, string p1, global::Java.Lang.Exception? p2)
		{
			if (id_log_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_ == IntPtr.Zero)
				id_log_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "log", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Exception;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// The exception is passed by its existing handle, so unlike the two strings it needs
			// no conversion and no release afterwards.
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_log_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='Logger']/method[@name='logTraffic' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		public unsafe void LogTraffic (int p0, bool p1, byte[] p2, int p3, int p4)
		{
			if (id_logTraffic_IZarrayBII == IntPtr.Zero)
				id_logTraffic_IZarrayBII = JNIEnv.GetMethodID (class_ref, "logTraffic", "(IZ[BII)V");
			// The managed bytes are copied into a new Java array for the call.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (Handle, id_logTraffic_IZarrayBII, __args);
			// When p2 is non-null, any bytes the Java side wrote into its array are copied back
			// into p2, and the array's local reference is released.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Peer metadata for the Java Logger type, shared by all instances. It supplies the
		/// interface class handle that Validate checks against.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/Logger", typeof (ILoggerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's own class, not the interface class held by _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Com.Cognex.Dataman.Sdk.ILogger? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ILogger> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor because it is called in the base argument list. A
		/// handle whose object is not a Logger therefore throws InvalidCastException before any
		/// wrapper state exists, and the message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.cognex.dataman.sdk.Logger"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check, together with the reset to zero below, makes a second Dispose skip
			// DeleteGlobalRef, so the global reference is freed only once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so
			// class_ref outlives this call, and the local one is then dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}
