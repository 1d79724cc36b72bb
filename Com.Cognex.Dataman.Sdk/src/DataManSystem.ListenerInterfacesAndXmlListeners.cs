/*
 * Connects the reader SDK's Java listener callbacks to managed code through JNI, in both
 * directions. Each listener interface's Register attribute pairs a Java method name and signature
 * with a static handler lookup on an Invoker class. That lookup gives the runtime a delegate to an
 * n_ method, which turns raw JNI handles into managed objects and calls the managed listener.
 * Invoker instances also work the other way: they wrap a Java listener so managed callers reach it
 * through cached method IDs. Implementor classes are Java-backed listeners that turn each callback
 * into an EventHandler call, carrying an EventArgs object built from the arguments.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Cognex.Dataman.Sdk
{
	public partial class DataManSystem : global::Java.Lang.Object {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnBinaryDataTransferProgressListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnBinaryDataTransferProgressListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnBinaryDataTransferProgressListenerInvoker")]
		public partial interface IOnBinaryDataTransferProgressListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnBinaryDataTransferProgressListener']/method[@name='onBinaryDataTransferProgress' and count(parameter)=4 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='com.cognex.dataman.sdk.TransferDirection'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("onBinaryDataTransferProgress", "(Lcom/cognex/dataman/sdk/DataManSystem;Lcom/cognex/dataman/sdk/TransferDirection;II)V", "GetOnBinaryDataTransferProgress_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_TransferDirection_IIHandler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnBinaryDataTransferProgressListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnBinaryDataTransferProgress (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, global::Com.Cognex.Dataman.Sdk.TransferDirection p1, int p2, int p3);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnCodeQualityDataArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnCodeQualityDataArrivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnCodeQualityDataArrivedListenerInvoker")]
		public partial interface IOnCodeQualityDataArrivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnCodeQualityDataArrivedListener']/method[@name='onCodeQualityDataArrived' and count(parameter)=2 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='java.lang.String']]"
			[Register ("onCodeQualityDataArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;Ljava/lang/String;)V", "GetOnCodeQualityDataArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnCodeQualityDataArrivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnCodeQualityDataArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnConnectedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnConnectedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnConnectedListenerInvoker")]
		public partial interface IOnConnectedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnConnectedListener']/method[@name='onConnected' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem']]"
			[Register ("onConnected", "(Lcom/cognex/dataman/sdk/DataManSystem;)V", "GetOnConnected_Lcom_cognex_dataman_sdk_DataManSystem_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnConnectedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnConnected (global::Com.Cognex.Dataman.Sdk.DataManSystem dms);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnConnectionErrorListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnConnectionErrorListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnConnectionErrorListenerInvoker")]
		public partial interface IOnConnectionErrorListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnConnectionErrorListener']/method[@name='onConnectionError' and count(parameter)=2 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='java.lang.Exception']]"
			[Register ("onConnectionError", "(Lcom/cognex/dataman/sdk/DataManSystem;Ljava/lang/Exception;)V", "GetOnConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnConnectionErrorListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnConnectionError (global::Com.Cognex.Dataman.Sdk.DataManSystem dms, global::Java.Lang.Exception exception);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnDisconnectedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnDisconnectedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnDisconnectedListenerInvoker")]
		public partial interface IOnDisconnectedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnDisconnectedListener']/method[@name='onDisconnected' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem']]"
			[Register ("onDisconnected", "(Lcom/cognex/dataman/sdk/DataManSystem;)V", "GetOnDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnDisconnectedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnDisconnected (global::Com.Cognex.Dataman.Sdk.DataManSystem dms);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnHeartbeatResponseMissedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnHeartbeatResponseMissedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnHeartbeatResponseMissedListenerInvoker")]
		public partial interface IOnHeartbeatResponseMissedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnHeartbeatResponseMissedListener']/method[@name='onHeartbeatResponseMissed' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem']]"
			[Register ("onHeartbeatResponseMissed", "(Lcom/cognex/dataman/sdk/DataManSystem;)V", "GetOnHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnHeartbeatResponseMissedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnHeartbeatResponseMissed (global::Com.Cognex.Dataman.Sdk.DataManSystem dms);
		}

		internal partial class IOnTrainingResultArrivedListenerInvoker : global::Java.Lang.Object, IOnTrainingResultArrivedListener {

			/// <summary>
			/// Static, so every instance of this invoker type shares one peer-member table, keyed
			/// by the Java listener interface name. ThresholdType below reads the managed peer type
			/// from it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/DataManSystem$OnTrainingResultArrivedListener", typeof (IOnTrainingResultArrivedListenerInvoker));

			/// <summary>
			/// Hidden from the debugger and from IntelliSense because the Java.Lang.Object base
			/// consults this property, not application code.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed peer for a Java handle. The new modifier hides the base
			/// GetObject so the result is typed as the listener interface. transfer decides whether
			/// the wrapper takes over the passed reference or leaves it with the caller
			/// (DoNotTransfer).
			/// </summary>
			public static new IOnTrainingResultArrivedListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnTrainingResultArrivedListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the constructor's base(...) argument, so the check happens before any
			/// wrapper state exists. A handle whose object does not implement the Java listener
			/// interface is refused with an InvalidCastException naming both types. Without the
			/// check, it would become a wrapper whose later method calls fail inside JNI.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.cognex.dataman.sdk.DataManSystem.OnTrainingResultArrivedListener"));
				return handle;
			}

			/// <summary>
			/// Frees the class global reference taken in the constructor, then lets the base
			/// release the object handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check, together with the reset below, turns a second Dispose call into
				// a no-op for class_ref instead of deleting the same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The handle is validated first and then wrapped with the given ownership. The body
			/// can read Handle because the base constructor has already stored it.
			/// </summary>
			public IOnTrainingResultArrivedListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only for the current
				// native frame. It is therefore promoted to a global reference that the invoker
				// keeps for later calls from any thread.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global copy exists. Deleting it
				// keeps the JNI local reference table from filling during long native frames.
				JNIEnv.DeleteLocalRef (local_ref);
			}

#pragma warning disable 0169
			/// <summary>
			/// This is the lookup named in the listener method's Register attribute, which the
			/// runtime calls when it registers native methods. The delegate is created once and
			/// cached in a static field. Every registration therefore reuses the same wrapper, and
			/// the delegate cannot be collected while native code holds its function pointer.
			/// </summary>
			static Delegate GetOnTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_Handler ()
			{
				if (cb_onTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ == null)
					cb_onTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_);
				return cb_onTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_;
			}

			/// <summary>
			/// Java reaches this entry point when it calls onTrainingResultArrived on a
			/// managed-backed listener. It receives jnienv and the Java this first, then one handle
			/// per Java argument.
			/// </summary>
			static void n_OnTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// DoNotTransfer is used because each handle here is a JNI local reference owned by
				// the calling frame, so the managed wrappers must not delete it. When the Java
				// object is an Implementor, GetObject returns the existing managed instance behind
				// it.
				global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListener __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Cognex.Dataman.Sdk.DataManSystem p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a .NET string, so p1 stays usable after the callback
				// returns and its local reference is gone.
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				// Dispatches through the interface, so the managed listener's own method runs, for
				// example an Implementor raising its event.
				__this.OnTrainingResultArrived (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Managed-to-Java direction: calls onTrainingResultArrived on the wrapped Java
			/// listener and returns when the Java method returns.
			/// </summary>
			public unsafe void OnTrainingResultArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string p1)
			{
				// The method ID is looked up on the first call and then cached in an instance
				// field. The lookup needs class_ref, so this method must run before Dispose.
				if (id_onTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ == IntPtr.Zero)
					id_onTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onTrainingResultArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;Ljava/lang/String;)V");
				// JNI needs a Java string as the argument, so the .NET string is turned into a new
				// local reference here.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// The argument array lives on the stack for this call only. Its length and slot
				// order must match the two parameters in the JNI signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// The cast to Java.Lang.Object selects the wrapped object's Handle as the call
				// target.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_, __args);
				// The string reference is deleted only after the call, because Java reads it
				// during the call. p0's handle is borrowed from its wrapper and is not deleted
				// here.
				JNIEnv.DeleteLocalRef (native_p1);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnImageArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnImageArrivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnImageArrivedListenerInvoker")]
		public partial interface IOnImageArrivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnImageArrivedListener']/method[@name='onImageArrived' and count(parameter)=3 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Bitmap']]"
			[Register ("onImageArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;ILandroid/graphics/Bitmap;)V", "GetOnImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnImageArrivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnImageArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem dms, int resultId, global::Android.Graphics.Bitmap image);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnImageGraphicsArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnImageGraphicsArrivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnImageGraphicsArrivedListenerInvoker")]
		public partial interface IOnImageGraphicsArrivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnImageGraphicsArrivedListener']/method[@name='onImageGraphicsArrived' and count(parameter)=3 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
			[Register ("onImageGraphicsArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;ILjava/lang/String;)V", "GetOnImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnImageGraphicsArrivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnImageGraphicsArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem dms, int resultId, string imageGraphics);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnLiveImageArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnLiveImageArrivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnLiveImageArrivedListenerInvoker")]
		public partial interface IOnLiveImageArrivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnLiveImageArrivedListener']/method[@name='onLiveImageArrived' and count(parameter)=2 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='android.graphics.Bitmap']]"
			[Register ("onLiveImageArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;Landroid/graphics/Bitmap;)V", "GetOnLiveImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_Landroid_graphics_Bitmap_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnLiveImageArrivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnLiveImageArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem dms, global::Android.Graphics.Bitmap image);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnXmlResultArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnXmlResultArrivedListener", DoNotGenerateAcw=true)]
		internal partial class IOnXmlResultArrivedListenerInvoker : global::Java.Lang.Object, IOnXmlResultArrivedListener {

			/// <summary>
			/// One table per type. java_class_ref, JniPeerMembers and ThresholdType all read from
			/// it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/DataManSystem$OnXmlResultArrivedListener", typeof (IOnXmlResultArrivedListenerInvoker));

			/// <summary>
			/// The Java class of the OnXmlResultArrivedListener interface, resolved through the
			/// peer-member table. Validate tests incoming handles against it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Overrides the base table, so member lookups made through the base type use this
			/// listener interface's Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Reports the concrete class of the wrapped object from class_ref. The value is zero
			/// after Dispose.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime Java class. It is set in the
			/// constructor and released in Dispose, and the GetMethodID lookup in
			/// OnXmlResultArrived resolves against it.
			/// </summary>
			IntPtr class_ref;

			public static new IOnXmlResultArrivedListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnXmlResultArrivedListener> (handle, transfer);
			}

			/// <summary>
			/// For example, a handle to a Java object of an unrelated class throws
			/// InvalidCastException, with that object's class name as the first type in the
			/// message.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.cognex.dataman.sdk.DataManSystem.OnXmlResultArrivedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Follows the same ownership steps as the training invoker: validate, wrap, then keep
			/// the object's class as a global reference.
			/// </summary>
			public IOnXmlResultArrivedListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache for the native callback delegate. It stays null until the first
			/// registration asks for it.
			/// </summary>
			static Delegate cb_onXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// The delegate type differs from the two-argument callbacks because the Java signature
			/// carries an int between the two object arguments.
			/// </summary>
			static Delegate GetOnXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_Handler ()
			{
				if (cb_onXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_ == null)
					cb_onXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_);
				return cb_onXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_;
			}

			/// <summary>
			/// p1 arrives as a plain int and needs no conversion or ownership handling; only the
			/// two object handles are wrapped. Example: Java calls onXmlResultArrived(dms, 7, xml).
			/// Here p1 is 7 and p2 becomes a .NET copy of xml, and an Implementor then raises
			/// XmlResultArrivedEventArgs with P1 equal to 7.
			/// </summary>
			static void n_OnXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListener __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Cognex.Dataman.Sdk.DataManSystem p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnXmlResultArrived (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache. IntPtr.Zero means the ID has not been looked up yet.
			/// </summary>
			IntPtr id_onXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_;
			public unsafe void OnXmlResultArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, int p1, string p2)
			{
				if (id_onXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_ == IntPtr.Zero)
					id_onXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onXmlResultArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;ILjava/lang/String;)V");
				// A new Java string for the third argument, deleted after the call once Java is
				// done reading it.
				IntPtr native_p2 = JNIEnv.NewString (p2);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				// The int goes into its JValue slot by value. Slots 0, 1 and 2 must follow the
				// (DataManSystem, int, String) signature, or JNI reads the arguments as the wrong
				// types.
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p2);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/interface[@name='DataManSystem.OnXmlStatisticsArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnXmlStatisticsArrivedListener", DoNotGenerateAcw=true)]
		internal partial class IOnXmlStatisticsArrivedListenerInvoker : global::Java.Lang.Object, IOnXmlStatisticsArrivedListener {

			/// <summary>
			/// Peer table for the statistics listener. Its reference handling mirrors the XML
			/// invoker, but its callback carries only the system and one string.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/DataManSystem$OnXmlStatisticsArrivedListener", typeof (IOnXmlStatisticsArrivedListenerInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Global class reference owned by this instance. Dispose deletes it once and then
			/// zeroes it.
			/// </summary>
			IntPtr class_ref;

			public static new IOnXmlStatisticsArrivedListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnXmlStatisticsArrivedListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.cognex.dataman.sdk.DataManSystem.OnXmlStatisticsArrivedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnXmlStatisticsArrivedListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Stays null until the runtime registers the statistics callback. After that, every
			/// registration reuses it.
			/// </summary>
			static Delegate cb_onXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_Handler ()
			{
				if (cb_onXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ == null)
					cb_onXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_);
				return cb_onXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_;
			}

			/// <summary>
			/// Uses the same conversion as the training callback. Both arguments are borrowed local
			/// references, and the string is copied before the listener runs, so a listener may
			/// keep its value after returning.
			/// </summary>
			static void n_OnXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListener __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Cognex.Dataman.Sdk.DataManSystem p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnXmlStatisticsArrived (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_;
			/// <summary>
			/// Calls onXmlStatisticsArrived on the wrapped Java listener. The method ID is resolved
			/// on first use and cached in the field above.
			/// </summary>
			public unsafe void OnXmlStatisticsArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string p1)
			{
				if (id_onXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ == IntPtr.Zero)
					id_onXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onXmlStatisticsArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;Ljava/lang/String;)V");
				// The Java string must stay alive through CallVoidMethod and is released right
				// after it.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

		}

		public partial class TrainingResultArrivedEventArgs : global::System.EventArgs {

			/// <summary>
			/// Captures the callback arguments when the event is raised. The class has no setters,
			/// so every subscriber sees the same values.
			/// </summary>
			public TrainingResultArrivedEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			/// <summary>
			/// The DataManSystem wrapper the callback arrived with, exposed through P0.
			/// </summary>
			global::Com.Cognex.Dataman.Sdk.DataManSystem p0;
			public global::Com.Cognex.Dataman.Sdk.DataManSystem P0 {
				get { return p0; }
			}

			string p1;
			public string P1 {
				get { return p1; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnTrainingResultArrivedListenerImplementor")]
		internal sealed partial class IOnTrainingResultArrivedListenerImplementor : global::Java.Lang.Object, IOnTrainingResultArrivedListener {

			/// <summary>
			/// The object passed as sender to every handler. It is fixed at construction.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java side first. StartCreateInstance allocates an instance of the
			/// registered Java class for the no-argument constructor signature, and the wrapper
			/// takes ownership of that local reference.
			/// </summary>
			public IOnTrainingResultArrivedListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnTrainingResultArrivedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor now that the managed peer exists, so callbacks made on
				// the new Java object reach this instance.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// A public multicast field to which callers add or remove delegates. While it is null,
			/// incoming callbacks are dropped without error.
			/// </summary>
			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.TrainingResultArrivedEventArgs> Handler;

			public void OnTrainingResultArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string p1)
			{
				// Copied to a local before the null check, so another thread removing the last
				// handler cannot make the invoke below hit null.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.TrainingResultArrivedEventArgs (p0, p1));
			}

			/// <summary>
			/// Returns true when no delegate remains on Handler.
			/// </summary>
			internal static bool __IsEmpty (IOnTrainingResultArrivedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		public partial class XmlResultArrivedEventArgs : global::System.EventArgs {

			/// <summary>
			/// Stores the values in the order Java passed them: the system, then the int, then the
			/// string.
			/// </summary>
			public XmlResultArrivedEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, int p1, string p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			global::Com.Cognex.Dataman.Sdk.DataManSystem p0;
			public global::Com.Cognex.Dataman.Sdk.DataManSystem P0 {
				get { return p0; }
			}

			/// <summary>
			/// The int argument from the XML result callback, kept by value.
			/// </summary>
			int p1;
			public int P1 {
				get { return p1; }
			}

			string p2;
			public string P2 {
				get { return p2; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnXmlResultArrivedListenerImplementor")]
		internal sealed partial class IOnXmlResultArrivedListenerImplementor : global::Java.Lang.Object, IOnXmlResultArrivedListener {

			object sender;

			/// <summary>
			/// Uses the same two-step Java construction as the training implementor, for the XML
			/// listener's registered Java class.
			/// </summary>
			public IOnXmlResultArrivedListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnXmlResultArrivedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.XmlResultArrivedEventArgs> Handler;

			/// <summary>
			/// Called from n_OnXmlResultArrived once the handles are converted. Handlers run
			/// synchronously on the thread that delivered the Java callback, before this method
			/// returns.
			/// </summary>
			public void OnXmlResultArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, int p1, string p2)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.XmlResultArrivedEventArgs (p0, p1, p2));
			}

			internal static bool __IsEmpty (IOnXmlResultArrivedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		public partial class XmlStatisticsArrivedEventArgs : global::System.EventArgs {

			public XmlStatisticsArrivedEventArgs (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string p1)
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

		[global::Android.Runtime.Register ("mono/com/cognex/dataman/sdk/DataManSystem_OnXmlStatisticsArrivedListenerImplementor")]
		internal sealed partial class IOnXmlStatisticsArrivedListenerImplementor : global::Java.Lang.Object, IOnXmlStatisticsArrivedListener {

			object sender;

			/// <summary>
			/// Passes the statistics implementor's own Java class name; construction completes in
			/// two steps as with the other implementors.
			/// </summary>
			public IOnXmlStatisticsArrivedListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cognex/dataman/sdk/DataManSystem_OnXmlStatisticsArrivedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.XmlStatisticsArrivedEventArgs> Handler;

			/// <summary>
			/// Builds a new XmlStatisticsArrivedEventArgs for each callback, so each delivery gets
			/// its own arguments object.
			/// </summary>
			public void OnXmlStatisticsArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem p0, string p1)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Cognex.Dataman.Sdk.DataManSystem.XmlStatisticsArrivedEventArgs (p0, p1));
			}

			/// <summary>
			/// Returns true when the statistics implementor's Handler is null.
			/// </summary>
			internal static bool __IsEmpty (IOnXmlStatisticsArrivedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}

}
