/*
 * Lets C# code read and change one Java settings object for this 2D symbology, and lets Java call
 * managed overrides back. Outgoing calls go through the shared _members lookup by method name and
 * JNI signature, with arguments in a stack buffer. String settings become JNI local references
 * freed in finally blocks, while booleans and the int ReverseVideo are passed by value. Incoming
 * calls arrive through handler getters, which cache one delegate per method in the cb_ fields, and
 * through n_ methods, which find the wrapper for the raw handle and forward to the virtual member.
 * Structured append has two separate switches, one for the mode itself and one for its header
 * transmission.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	public partial class Symbology {
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$QrCode", DoNotGenerateAcw=true)]
		public partial class QrCode : global::Java.Lang.Object {
			/// <summary>
			/// Each field caches the delegate for one Java-callable method. Its handler getter
			/// below fills it on the first request, and it then stays for the life of the process
			/// so that native code can keep calling it.
			/// </summary>
			static Delegate cb_getCodeMark;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_isEnabled;
			static Delegate cb_isStructuredAppendEnabled;
			static Delegate cb_isStructuredAppendHeaderTransmissionEnabled;
			/// <summary>
			/// The reverse-video pair carries an int rather than a bool, so the delegates stored
			/// here take and return int in their signatures.
			/// </summary>
			static Delegate cb_getReverseVideo;
			static Delegate cb_setReverseVideo_I;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setStructuredAppendEnable_Z;
			static Delegate cb_setStructuredAppendHeaderTransmissionEnable_Z;

			/// <summary>
			/// Binds this class to its Java class by the JNI name. All outgoing calls below find
			/// their methods through this instance, so the name must match exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$QrCode", typeof (QrCode));

			/// <summary>
			/// Handle of the Java class, read from _members on each access; ThresholdClass returns
			/// it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Giving the runtime this class's own member table makes lookups made through it
			/// resolve against the QrCode Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType together tell the runtime which Java class and
			/// managed type this wrapper stands for, so it can tell QrCode from managed subclasses.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java object it already holds; transfer says whether
			/// this wrapper takes over the given reference.
			/// </summary>
			protected QrCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public virtual unsafe bool IsEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='isEnabled' and count(parameter)=0]"
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					// The id must match the Register attribute: the Java name plus a signature of
					// no parameters and a boolean result.
					const string __id = "isEnabled.()Z";
					
					// Null arguments fit a method with no parameters, and the virtual call lets a
					// Java subclass override answer.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			public virtual unsafe bool IsStructuredAppendEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='isStructuredAppendEnabled' and count(parameter)=0]"
				[Register ("isStructuredAppendEnabled", "()Z", "GetIsStructuredAppendEnabledHandler")]
				get {
					// Reports whether the structured append mode is on, with the same no-argument
					// boolean call as IsEnabled.
					const string __id = "isStructuredAppendEnabled.()Z";
					
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			public virtual unsafe bool IsStructuredAppendHeaderTransmissionEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='isStructuredAppendHeaderTransmissionEnabled' and count(parameter)=0]"
				[Register ("isStructuredAppendHeaderTransmissionEnabled", "()Z", "GetIsStructuredAppendHeaderTransmissionEnabledHandler")]
				get {
					// Reads the header transmission switch, which is kept apart from the
					// structured append switch itself.
					const string __id = "isStructuredAppendHeaderTransmissionEnabled.()Z";
					
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			public virtual unsafe string CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='getCodeMark' and count(parameter)=0]"
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
					
					// The object-returning invoke matches a String result, and the returned local
					// reference is consumed on the next line.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef frees the Java local reference once the text is copied into
					// a managed string, so repeated reads leave no references behind.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					
					// This local reference belongs to the setter and is deleted in the finally
					// below, even when the Java call throws.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						// One stack slot holds the single string argument and is released when the
						// setter returns.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Int-valued setting. No range is checked here, so whatever int is given reaches the
			/// Java setter unchanged, and whatever Java returns is passed back as is.
			/// </summary>
			public virtual unsafe int ReverseVideo {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='getReverseVideo' and count(parameter)=0]"
				[Register ("getReverseVideo", "()I", "GetGetReverseVideoHandler")]
				get {
					const string __id = "getReverseVideo.()I";
					
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='setReverseVideo' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setReverseVideo", "(I)V", "GetSetReverseVideo_IHandler")]
				set {
					const string __id = "setReverseVideo.(I)V";
					
					// Unlike the string setters, an int argument creates no local reference, so no
					// try/finally is needed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			public virtual unsafe string UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					// Same string round trip as CodeMark, against the other Java getter.
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					
					// Freed in the finally below, as in the CodeMark setter.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Packs the bool into one argument slot to match the (Z)V signature.
			/// </summary>
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Switches the structured append mode itself; the header switch is set separately by
			/// the next method.
			/// </summary>
			[Register ("setStructuredAppendEnable", "(Z)V", "GetSetStructuredAppendEnable_ZHandler")]
			public virtual unsafe void SetStructuredAppendEnable (bool p0)
			{
				const string __id = "setStructuredAppendEnable.(Z)V";
				
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Switches only header transmission. It does not turn on structured append, so callers
			/// set both switches when they need both.
			/// </summary>
			[Register ("setStructuredAppendHeaderTransmissionEnable", "(Z)V", "GetSetStructuredAppendHeaderTransmissionEnable_ZHandler")]
			public virtual unsafe void SetStructuredAppendHeaderTransmissionEnable (bool p0)
			{
				const string __id = "setStructuredAppendHeaderTransmissionEnable.(Z)V";
				
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}


			[global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
			private static global::System.Delegate GetGetCodeMarkHandler ()
			{
				// The delegate is built once and cached in the static field, which keeps it alive
				// while native code holds its pointer. CreateDelegate wraps n_GetCodeMark in the
				// runtime's handling for calls arriving from Java.
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Entry point from Java: finds the wrapper for the raw handle and returns its
			/// CodeMark, so a managed override answers.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer, because the handle stays the JNI caller's; taking it over would
				// free a reference Java still uses.
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The new local string reference is the return value handed to Java, so it is not
				// deleted here.
				return JNIEnv.NewString (__this.CodeMark);
			}

			[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
			private static global::System.Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// The string argument is copied without taking its reference, which stays the
				// caller's.
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}

			[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			private static global::System.Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Returns the managed IsEnabled value to Java as a JNI boolean.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}

			[global::Android.Runtime.Register ("isStructuredAppendEnabled", "()Z", "GetIsStructuredAppendEnabledHandler")]
			private static global::System.Delegate GetIsStructuredAppendEnabledHandler ()
			{
				if (cb_isStructuredAppendEnabled == null)
					cb_isStructuredAppendEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStructuredAppendEnabled);
				return cb_isStructuredAppendEnabled;
			}

			/// <summary>
			/// Forwards to the virtual IsStructuredAppendEnabled so a managed override answers
			/// Java.
			/// </summary>
			static bool n_IsStructuredAppendEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsStructuredAppendEnabled;
			}

			[global::Android.Runtime.Register ("isStructuredAppendHeaderTransmissionEnabled", "()Z", "GetIsStructuredAppendHeaderTransmissionEnabledHandler")]
			private static global::System.Delegate GetIsStructuredAppendHeaderTransmissionEnabledHandler ()
			{
				if (cb_isStructuredAppendHeaderTransmissionEnabled == null)
					cb_isStructuredAppendHeaderTransmissionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStructuredAppendHeaderTransmissionEnabled);
				return cb_isStructuredAppendHeaderTransmissionEnabled;
			}

			static bool n_IsStructuredAppendHeaderTransmissionEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsStructuredAppendHeaderTransmissionEnabled;
			}

			[global::Android.Runtime.Register ("getReverseVideo", "()I", "GetGetReverseVideoHandler")]
			private static global::System.Delegate GetGetReverseVideoHandler ()
			{
				if (cb_getReverseVideo == null)
					cb_getReverseVideo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReverseVideo);
				return cb_getReverseVideo;
			}

			/// <summary>
			/// The int goes back to Java by value, with no reference to manage.
			/// </summary>
			static int n_GetReverseVideo (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ReverseVideo;
			}

			[global::Android.Runtime.Register ("setReverseVideo", "(I)V", "GetSetReverseVideo_IHandler")]
			private static global::System.Delegate GetSetReverseVideo_IHandler ()
			{
				if (cb_setReverseVideo_I == null)
					cb_setReverseVideo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReverseVideo_I);
				return cb_setReverseVideo_I;
			}

			/// <summary>
			/// The int from Java is assigned to the virtual ReverseVideo unchanged.
			/// </summary>
			static void n_SetReverseVideo_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ReverseVideo = p0;
			}

			[global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
			private static global::System.Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Like n_GetCodeMark: the returned string reference becomes the caller's.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			[global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
			private static global::System.Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java string without owning its reference, then assigns it through the
			/// virtual property.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}

			[global::Android.Runtime.Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			private static global::System.Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Passes the raw boolean from Java straight to the virtual SetEnable.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}

			[global::Android.Runtime.Register ("setStructuredAppendEnable", "(Z)V", "GetSetStructuredAppendEnable_ZHandler")]
			private static global::System.Delegate GetSetStructuredAppendEnable_ZHandler ()
			{
				if (cb_setStructuredAppendEnable_Z == null)
					cb_setStructuredAppendEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStructuredAppendEnable_Z);
				return cb_setStructuredAppendEnable_Z;
			}

			/// <summary>
			/// Forwards to SetStructuredAppendEnable only; the header switch is untouched.
			/// </summary>
			static void n_SetStructuredAppendEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetStructuredAppendEnable (p0);
			}

			[global::Android.Runtime.Register ("setStructuredAppendHeaderTransmissionEnable", "(Z)V", "GetSetStructuredAppendHeaderTransmissionEnable_ZHandler")]
			private static global::System.Delegate GetSetStructuredAppendHeaderTransmissionEnable_ZHandler ()
			{
				if (cb_setStructuredAppendHeaderTransmissionEnable_Z == null)
					cb_setStructuredAppendHeaderTransmissionEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStructuredAppendHeaderTransmissionEnable_Z);
				return cb_setStructuredAppendHeaderTransmissionEnable_Z;
			}

			/// <summary>
			/// Last of the callbacks; it only locates the wrapper and forwards, so the behaviour
			/// lives in the managed members above.
			/// </summary>
			static void n_SetStructuredAppendHeaderTransmissionEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetStructuredAppendHeaderTransmissionEnable (p0);
			}

		}
	}
}
