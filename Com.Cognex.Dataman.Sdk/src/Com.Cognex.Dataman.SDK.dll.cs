/*
 * Exposes the Java class DataManSystem to .NET for Android code in both directions.
 * Managed-to-Java calls pack their arguments into a stack array of JNI values and call the Java
 * method through _members, using a "name.signature" key. Returned objects are wrapped as managed
 * peers, and a finally block frees temporary Java references and keeps argument wrappers alive.
 * Java-to-managed calls go the other way: the third argument of each Register attribute names a
 * static Get...Handler, which builds a delegate to an n_ method and caches it in a static cb_
 * field. That n_ method turns raw JNI handles back into managed objects and calls the virtual
 * member, so an override in a managed subclass runs when Java calls the method.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']"
	public partial class DataManSystem : global::Java.Lang.Object {
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on DisableHeartbeat names this method, and the runtime calls it
		/// when it binds a native callback for Java's disableHeartbeat; the delegate it returns is
		/// what Java ends up calling.
		/// </summary>
		static Delegate GetDisableHeartbeatHandler ()
		{
			// Creates the delegate once and reuses it on later lookups.
			// JNINativeWrapper.CreateDelegate wraps n_DisableHeartbeat so a managed exception is
			// handled by the runtime rather than unwinding straight across the native boundary.
			// The cast type spells the native shape: env pointer, this handle, void return.
			if (cb_disableHeartbeat == null)
				cb_disableHeartbeat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableHeartbeat);
			return cb_disableHeartbeat;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the calling thread's JNI environment and native__this
		/// is a local reference to the Java object.
		/// </summary>
		static void n_DisableHeartbeat (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject finds or creates the managed peer for the Java object. DoNotTransfer
			// leaves the local reference with the JNI call frame, so the wrapper must not delete
			// it.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call: a managed subclass override runs here, otherwise the base method
			// forwards to Java.
			__this.DisableHeartbeat ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Callback lookup for disableLiveImage, built and cached the same way as the heartbeat
		/// handler.
		/// </summary>
		static Delegate GetDisableLiveImageHandler ()
		{
			if (cb_disableLiveImage == null)
				cb_disableLiveImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableLiveImage);
			return cb_disableLiveImage;
		}

		static void n_DisableLiveImage (IntPtr jnienv, IntPtr native__this)
		{
			// Same peer lookup as the other callbacks; the handle stays owned by the caller's
			// frame.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableLiveImage ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Callback lookup for disconnect, built once and kept in cb_disconnect.
		/// </summary>
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disconnect);
			return cb_disconnect;
		}

		/// <summary>
		/// Java-side disconnect calls land here and are routed to the virtual Disconnect.
		/// </summary>
		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Disconnect ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The cast type _JniMarshal_PPI_V adds one int after the env and this pointers, matching
		/// the (I)V signature of enableHeartbeat.
		/// </summary>
		static Delegate GetEnableHeartbeat_IHandler ()
		{
			if (cb_enableHeartbeat_I == null)
				cb_enableHeartbeat_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_EnableHeartbeat_I);
			return cb_enableHeartbeat_I;
		}

		/// <summary>
		/// p0 arrives as a plain int, so unlike object arguments it needs no handle conversion.
		/// </summary>
		static void n_EnableHeartbeat_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableHeartbeat (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for the four-argument enableLiveImage. The cast type's four L positions stand
		/// for four object references, each arriving as an IntPtr.
		/// </summary>
		static Delegate GetEnableLiveImage_Lcom_cognex_dataman_sdk_ImageFormat_Lcom_cognex_dataman_sdk_ImageSize_Lcom_cognex_dataman_sdk_ImageQuality_Lcom_cognex_dataman_sdk_DataManSystem_OnLiveImageArrivedListener_Handler ()
		{
			if (cb_enableLiveImage_Lcom_cognex_dataman_sdk_ImageFormat_Lcom_cognex_dataman_sdk_ImageSize_Lcom_cognex_dataman_sdk_ImageQuality_Lcom_cognex_dataman_sdk_DataManSystem_OnLiveImageArrivedListener_ == null)
				cb_enableLiveImage_Lcom_cognex_dataman_sdk_ImageFormat_Lcom_cognex_dataman_sdk_ImageSize_Lcom_cognex_dataman_sdk_ImageQuality_Lcom_cognex_dataman_sdk_DataManSystem_OnLiveImageArrivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_EnableLiveImage_Lcom_cognex_dataman_sdk_ImageFormat_Lcom_cognex_dataman_sdk_ImageSize_Lcom_cognex_dataman_sdk_ImageQuality_Lcom_cognex_dataman_sdk_DataManSystem_OnLiveImageArrivedListener_);
			return cb_enableLiveImage_Lcom_cognex_dataman_sdk_ImageFormat_Lcom_cognex_dataman_sdk_ImageSize_Lcom_cognex_dataman_sdk_ImageQuality_Lcom_cognex_dataman_sdk_DataManSystem_OnLiveImageArrivedListener_;
		}

		/// <summary>
		/// Each native_pN is a local reference owned by the calling frame; a null Java argument
		/// arrives as a zero handle.
		/// </summary>
		static void n_EnableLiveImage_Lcom_cognex_dataman_sdk_ImageFormat_Lcom_cognex_dataman_sdk_ImageSize_Lcom_cognex_dataman_sdk_ImageQuality_Lcom_cognex_dataman_sdk_DataManSystem_OnLiveImageArrivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each argument is wrapped with DoNotTransfer so the caller's references are not
			// released here. A zero handle yields null, so an override must accept null format,
			// size, quality or listener.
			global::Com.Cognex.Dataman.Sdk.ImageFormat p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Cognex.Dataman.Sdk.ImageSize p1 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageSize> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Cognex.Dataman.Sdk.ImageQuality p2 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageQuality> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The listener is requested as the interface type, so a Java implementation comes back
			// as a managed object implementing IOnLiveImageArrivedListener.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnLiveImageArrivedListener p3 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnLiveImageArrivedListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.EnableLiveImage (p0, p1, p2, p3);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for the one-string sendCommand overload, using the PPL_V shape of a single
		/// object reference.
		/// </summary>
		static Delegate GetSendCommand_Ljava_lang_String_Handler ()
		{
			if (cb_sendCommand_Ljava_lang_String_ == null)
				cb_sendCommand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendCommand_Ljava_lang_String_);
			return cb_sendCommand_Ljava_lang_String_;
		}

		static void n_SendCommand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString copies the Java string into a new managed string; a zero handle
			// gives null.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendCommand (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for the five-argument sendCommand. In _JniMarshal_PPLLIZL_V, L,L,I,Z,L matches
		/// the string, byte array, int, boolean and listener of the JNI signature
		/// "(Ljava/lang/String;[BIZ...)V".
		/// </summary>
		static Delegate GetSendCommand_Ljava_lang_String_arrayBIZLcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_Handler ()
		{
			if (cb_sendCommand_Ljava_lang_String_arrayBIZLcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_ == null)
				cb_sendCommand_Ljava_lang_String_arrayBIZLcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIZL_V) n_SendCommand_Ljava_lang_String_arrayBIZLcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_);
			return cb_sendCommand_Ljava_lang_String_arrayBIZLcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_;
		}

		/// <summary>
		/// The int and bool arrive already converted; only the string, array and listener need
		/// unwrapping.
		/// </summary>
		static void n_SendCommand_Ljava_lang_String_arrayBIZLcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, bool p3, IntPtr native_p4)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed byte[]. The override
			// therefore works on a copy, not on the Java array itself.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnResponseReceivedListener p4 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnResponseReceivedListener> (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.SendCommand (p0, p1, p2, p3, p4);
			// Copies the managed array back into the Java array after the call so the Java caller
			// sees changes made by the override. For example, if the override sets p1[0] to 5, the
			// Java array's element 0 becomes 5. The step is skipped when Java passed null, since
			// there is nothing to copy into.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for the string-plus-listener sendCommand overload, shaped PPLL_V for two object
		/// references.
		/// </summary>
		static Delegate GetSendCommand_Ljava_lang_String_Lcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_Handler ()
		{
			if (cb_sendCommand_Ljava_lang_String_Lcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_ == null)
				cb_sendCommand_Ljava_lang_String_Lcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendCommand_Ljava_lang_String_Lcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_);
			return cb_sendCommand_Ljava_lang_String_Lcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_;
		}

		static void n_SendCommand_Ljava_lang_String_Lcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The listener is unwrapped as the interface; null stays null.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnResponseReceivedListener p1 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnResponseReceivedListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendCommand (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for setLogger; the single argument is an object reference.
		/// </summary>
		static Delegate GetSetLogger_Lcom_cognex_dataman_sdk_Logger_Handler ()
		{
			if (cb_setLogger_Lcom_cognex_dataman_sdk_Logger_ == null)
				cb_setLogger_Lcom_cognex_dataman_sdk_Logger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLogger_Lcom_cognex_dataman_sdk_Logger_);
			return cb_setLogger_Lcom_cognex_dataman_sdk_Logger_;
		}

		static void n_SetLogger_Lcom_cognex_dataman_sdk_Logger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Logger argument is exposed as the managed interface ILogger.
			global::Com.Cognex.Dataman.Sdk.ILogger p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ILogger> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLogger (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for setOnBinaryDataTransferProgressListener, caching its delegate like the
		/// others.
		/// </summary>
		static Delegate GetSetOnBinaryDataTransferProgressListener_Lcom_cognex_dataman_sdk_DataManSystem_OnBinaryDataTransferProgressListener_Handler ()
		{
			if (cb_setOnBinaryDataTransferProgressListener_Lcom_cognex_dataman_sdk_DataManSystem_OnBinaryDataTransferProgressListener_ == null)
				cb_setOnBinaryDataTransferProgressListener_Lcom_cognex_dataman_sdk_DataManSystem_OnBinaryDataTransferProgressListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnBinaryDataTransferProgressListener_Lcom_cognex_dataman_sdk_DataManSystem_OnBinaryDataTransferProgressListener_);
			return cb_setOnBinaryDataTransferProgressListener_Lcom_cognex_dataman_sdk_DataManSystem_OnBinaryDataTransferProgressListener_;
		}

		static void n_SetOnBinaryDataTransferProgressListener_Lcom_cognex_dataman_sdk_DataManSystem_OnBinaryDataTransferProgressListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle becomes null here, which the override receives unchanged.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListener p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnBinaryDataTransferProgressListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='createDataManSystemOverEthernet' and count(parameter)=2 and parameter[1][@type='java.net.InetAddress'] and parameter[2][@type='android.os.Handler']]"
		[Register ("createDataManSystemOverEthernet", "(Ljava/net/InetAddress;Landroid/os/Handler;)Lcom/cognex/dataman/sdk/DataManSystem;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.DataManSystem CreateDataManSystemOverEthernet (global::Java.Net.InetAddress p0, global::Android.OS.Handler p1)
		{
			// Static factory: builds a Java DataManSystem for a network address and a Handler.
			// Each null argument is passed to Java as a zero handle rather than rejected.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Only the raw handle goes into the argument array, so the wrapper object itself
				// must stay reachable until the call returns; the finally block's KeepAlive calls
				// ensure that.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// StaticMethods looks up the Java static method by the "name.signature" key and
				// calls it. A Java exception from the factory is raised to the managed caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createDataManSystemOverEthernet.(Ljava/net/InetAddress;Landroid/os/Handler;)Lcom/cognex/dataman/sdk/DataManSystem;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which takes
				// over releasing it. A null Java result gives a null managed result.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive stops the collector from finalizing p0 and p1, and freeing their
				// handles, while Java may still be using them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='createDataManSystemOverEthernet' and count(parameter)=2 and parameter[1][@type='java.net.InetAddress'] and parameter[2][@type='int']]"
		[Register ("createDataManSystemOverEthernet", "(Ljava/net/InetAddress;I)Lcom/cognex/dataman/sdk/DataManSystem;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.DataManSystem CreateDataManSystemOverEthernet (global::Java.Net.InetAddress p0, int p1)
		{
			// Overload taking an int second argument instead of a Handler; the int is copied by
			// value into the argument array.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createDataManSystemOverEthernet.(Ljava/net/InetAddress;I)Lcom/cognex/dataman/sdk/DataManSystem;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only p0 needs KeepAlive because p1 is a value type with no handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='createDataManSystemOverEthernet' and count(parameter)=3 and parameter[1][@type='java.net.InetAddress'] and parameter[2][@type='int'] and parameter[3][@type='android.os.Handler']]"
		[Register ("createDataManSystemOverEthernet", "(Ljava/net/InetAddress;ILandroid/os/Handler;)Lcom/cognex/dataman/sdk/DataManSystem;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.DataManSystem CreateDataManSystemOverEthernet (global::Java.Net.InetAddress p0, int p1, global::Android.OS.Handler p2)
		{
			// Three-argument form combining the address, the int and a Handler; null address or
			// Handler is passed as a zero handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createDataManSystemOverEthernet.(Ljava/net/InetAddress;ILandroid/os/Handler;)Lcom/cognex/dataman/sdk/DataManSystem;", __args);
				// Same ownership rule as the other factories: the wrapper owns the returned
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// p1 is an int, so only the two object arguments are kept alive.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='createDataManSystemOverUsb' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.hardware.usb.UsbDevice']]"
		[Register ("createDataManSystemOverUsb", "(Landroid/content/Context;Landroid/hardware/usb/UsbDevice;)Lcom/cognex/dataman/sdk/DataManSystem;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.DataManSystem CreateDataManSystemOverUsb (global::Android.Content.Context p0, global::Android.Hardware.Usb.UsbDevice p1)
		{
			// Factory for a USB connection from a Context and a UsbDevice, marshalled the same way
			// as the network factories.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createDataManSystemOverUsb.(Landroid/content/Context;Landroid/hardware/usb/UsbDevice;)Lcom/cognex/dataman/sdk/DataManSystem;", __args);
				// The result is wrapped with TransferLocalRef so the local reference is released
				// by the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='createDataManSystemOverUsb' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.hardware.usb.UsbDevice'] and parameter[3][@type='android.os.Handler']]"
		[Register ("createDataManSystemOverUsb", "(Landroid/content/Context;Landroid/hardware/usb/UsbDevice;Landroid/os/Handler;)Lcom/cognex/dataman/sdk/DataManSystem;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.DataManSystem CreateDataManSystemOverUsb (global::Android.Content.Context p0, global::Android.Hardware.Usb.UsbDevice p1, global::Android.OS.Handler p2)
		{
			// USB factory with an extra Handler; all three arguments are objects and all three are
			// kept alive in finally.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createDataManSystemOverUsb.(Landroid/content/Context;Landroid/hardware/usb/UsbDevice;Landroid/os/Handler;)Lcom/cognex/dataman/sdk/DataManSystem;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='createDataManSystemOverUsbAccessory' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.hardware.usb.UsbAccessory']]"
		[Register ("createDataManSystemOverUsbAccessory", "(Landroid/content/Context;Landroid/hardware/usb/UsbAccessory;)Lcom/cognex/dataman/sdk/DataManSystem;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.DataManSystem CreateDataManSystemOverUsbAccessory (global::Android.Content.Context p0, global::Android.Hardware.Usb.UsbAccessory p1)
		{
			// Factory taking a UsbAccessory instead of a UsbDevice; otherwise identical
			// marshalling.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createDataManSystemOverUsbAccessory.(Landroid/content/Context;Landroid/hardware/usb/UsbAccessory;)Lcom/cognex/dataman/sdk/DataManSystem;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='createDataManSystemOverUsbAccessory' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.hardware.usb.UsbAccessory'] and parameter[3][@type='android.os.Handler']]"
		[Register ("createDataManSystemOverUsbAccessory", "(Landroid/content/Context;Landroid/hardware/usb/UsbAccessory;Landroid/os/Handler;)Lcom/cognex/dataman/sdk/DataManSystem;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.DataManSystem CreateDataManSystemOverUsbAccessory (global::Android.Content.Context p0, global::Android.Hardware.Usb.UsbAccessory p1, global::Android.OS.Handler p2)
		{
			// UsbAccessory factory with a Handler as the third argument.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createDataManSystemOverUsbAccessory.(Landroid/content/Context;Landroid/hardware/usb/UsbAccessory;Landroid/os/Handler;)Lcom/cognex/dataman/sdk/DataManSystem;", __args);
				// Wraps the returned Java object, or yields null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='disableHeartbeat' and count(parameter)=0]"
		[Register ("disableHeartbeat", "()V", "GetDisableHeartbeatHandler")]
		public virtual unsafe void DisableHeartbeat ()
		{
			// The key joins the Java method name and its JNI signature; _members uses it to find
			// the Java method to call.
			const string __id = "disableHeartbeat.()V";
			try {
				// Passes null for the argument pointer because disableHeartbeat takes no
				// arguments. When this is a managed subclass, InvokeVirtualVoidMethod calls the
				// Java method non-virtually, so a base call from an override reaches the Java code
				// instead of looping back through n_DisableHeartbeat.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='disableLiveImage' and count(parameter)=0]"
		[Register ("disableLiveImage", "()V", "GetDisableLiveImageHandler")]
		public virtual unsafe void DisableLiveImage ()
		{
			// Key for the parameterless disableLiveImage; the empty finally shows there is nothing
			// to release.
			const string __id = "disableLiveImage.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			// Key for disconnect; the call forwards straight to Java with no arguments.
			const string __id = "disconnect.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='enableHeartbeat' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("enableHeartbeat", "(I)V", "GetEnableHeartbeat_IHandler")]
		public virtual unsafe void EnableHeartbeat (int p0)
		{
			// enableHeartbeat takes one int, passed by value through a one-element argument array.
			const string __id = "enableHeartbeat.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// No KeepAlive is needed because p0 is a plain int copied into the JNI value.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='enableLiveImage' and count(parameter)=4 and parameter[1][@type='com.cognex.dataman.sdk.ImageFormat'] and parameter[2][@type='com.cognex.dataman.sdk.ImageSize'] and parameter[3][@type='com.cognex.dataman.sdk.ImageQuality'] and parameter[4][@type='com.cognex.dataman.sdk.DataManSystem.OnLiveImageArrivedListener']]"
		[Register ("enableLiveImage", "(Lcom/cognex/dataman/sdk/ImageFormat;Lcom/cognex/dataman/sdk/ImageSize;Lcom/cognex/dataman/sdk/ImageQuality;Lcom/cognex/dataman/sdk/DataManSystem$OnLiveImageArrivedListener;)V", "GetEnableLiveImage_Lcom_cognex_dataman_sdk_ImageFormat_Lcom_cognex_dataman_sdk_ImageSize_Lcom_cognex_dataman_sdk_ImageQuality_Lcom_cognex_dataman_sdk_DataManSystem_OnLiveImageArrivedListener_Handler")]
		public virtual unsafe void EnableLiveImage (global::Com.Cognex.Dataman.Sdk.ImageFormat p0, global::Com.Cognex.Dataman.Sdk.ImageSize p1, global::Com.Cognex.Dataman.Sdk.ImageQuality p2, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnLiveImageArrivedListener p3)
		{
			// The key embeds the full JNI signature. The listener type uses '$' for the nested
			// Java interface, matching the Register attribute.
			const string __id = "enableLiveImage.(Lcom/cognex/dataman/sdk/ImageFormat;Lcom/cognex/dataman/sdk/ImageSize;Lcom/cognex/dataman/sdk/ImageQuality;Lcom/cognex/dataman/sdk/DataManSystem$OnLiveImageArrivedListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each of the four objects is reduced to its handle, or to zero for null; Java
				// decides what a null format, size, quality or listener means.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All four wrappers are kept alive until Java returns, because only their handles
				// were passed.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='sendCommand' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendCommand", "(Ljava/lang/String;)V", "GetSendCommand_Ljava_lang_String_Handler")]
		public virtual unsafe void SendCommand (string p0)
		{
			// NewString creates a Java string local reference from p0. A null p0 is passed as a
			// zero handle.
			var lp0 = JNIEnv.NewString (p0);
			const string __id = "sendCommand.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (lp0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local reference is deleted in finally so it is released even if the Java
				// call throws. Without this, repeated calls on a thread that never returns to Java
				// could fill its local reference table.
				JNIEnv.DeleteLocalRef (lp0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='sendCommand' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='com.cognex.dataman.sdk.DataManSystem.OnResponseReceivedListener']]"
		[Register ("sendCommand", "(Ljava/lang/String;[BIZLcom/cognex/dataman/sdk/DataManSystem$OnResponseReceivedListener;)V", "GetSendCommand_Ljava_lang_String_arrayBIZLcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_Handler")]
		public virtual unsafe void SendCommand (string p0, byte[] p1, int p2, bool p3, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnResponseReceivedListener p4)
		{
			// The string is converted as in the one-argument overload and freed in finally.
			var lp0 = JNIEnv.NewString (p0);
			// NewArray copies the managed bytes into a new Java byte array; Java then works on
			// that copy, not on p1.
			var lp1 = JNIEnv.NewArray (p1);
			const string __id = "sendCommand.(Ljava/lang/String;[BIZLcom/cognex/dataman/sdk/DataManSystem$OnResponseReceivedListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (lp0);
				__args [1] = new JniArgumentValue (lp1);
				__args [2] = new JniArgumentValue (p2);
				// The bool and int go through as primitive JNI values.
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (lp0);
				// After the call, and also when Java throws, the Java array is copied back into
				// p1, so p1 works as an in/out buffer. For example, with a 4-byte p1, if Java
				// writes 0x7F at index 2, then p1[2] is 0x7F on return. Copying and deleting
				// happen only when p1 is non-null, since no Java array exists otherwise.
				if (p1 != null) {
					JNIEnv.CopyArray (lp1, p1);
					JNIEnv.DeleteLocalRef (lp1);
				}
				// Keeps p1 and the listener reachable until the Java call and the copy-back are
				// finished.
				GC.KeepAlive (p1);
				GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='sendCommand' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.cognex.dataman.sdk.DataManSystem.OnResponseReceivedListener']]"
		[Register ("sendCommand", "(Ljava/lang/String;Lcom/cognex/dataman/sdk/DataManSystem$OnResponseReceivedListener;)V", "GetSendCommand_Ljava_lang_String_Lcom_cognex_dataman_sdk_DataManSystem_OnResponseReceivedListener_Handler")]
		public virtual unsafe void SendCommand (string p0, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnResponseReceivedListener p1)
		{
			// Two-argument form: the command string plus a response listener, with no binary
			// payload.
			var lp0 = JNIEnv.NewString (p0);
			const string __id = "sendCommand.(Ljava/lang/String;Lcom/cognex/dataman/sdk/DataManSystem$OnResponseReceivedListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (lp0);
				// A null listener is passed as a zero handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the string reference and keeps the listener wrapper alive until Java has
				// returned.
				JNIEnv.DeleteLocalRef (lp0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setLogger' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.Logger']]"
		[Register ("setLogger", "(Lcom/cognex/dataman/sdk/Logger;)V", "GetSetLogger_Lcom_cognex_dataman_sdk_Logger_Handler")]
		public virtual unsafe void SetLogger (global::Com.Cognex.Dataman.Sdk.ILogger p0)
		{
			// setLogger forwards the logger's handle; a null logger is passed to Java as a zero
			// handle.
			const string __id = "setLogger.(Lcom/cognex/dataman/sdk/Logger;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the logger wrapper alive only for the duration of the call; Java keeps its
				// own reference if it stores the logger.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnBinaryDataTransferProgressListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnBinaryDataTransferProgressListener']]"
		[Register ("setOnBinaryDataTransferProgressListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnBinaryDataTransferProgressListener;)V", "GetSetOnBinaryDataTransferProgressListener_Lcom_cognex_dataman_sdk_DataManSystem_OnBinaryDataTransferProgressListener_Handler")]
		public virtual unsafe void SetOnBinaryDataTransferProgressListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListener p0)
		{
			// The key again uses '$' for the nested listener interface so it matches the Java
			// signature.
			const string __id = "setOnBinaryDataTransferProgressListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnBinaryDataTransferProgressListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is passed by handle, or as zero when null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// As with the other object arguments, KeepAlive covers only the span of the call.
				GC.KeepAlive (p0);
			}
		}
	}
}
