/*
 * Lets C# code read and change one Java settings object for this symbology, and lets Java call
 * back into managed overrides of the same members. Each outgoing call names a Java method by its
 * name and JNI signature, puts any argument in a stack buffer, and calls it virtually through the
 * shared _members lookup. Incoming calls work the other way. The runtime finds each static
 * GetXxxHandler through the third Register argument and gets back a cached delegate to an n_
 * method. That method rebuilds the managed wrapper from the raw handle and forwards to the virtual
 * C# member. Strings cross the boundary as JNI local references, and each side frees them or hands
 * them on as shown below.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	public partial class Symbology {
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Postnet", DoNotGenerateAcw=true)]
		public partial class Postnet : global::Java.Lang.Object {
			static Delegate cb_getCodeMark;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_isEnabled;
			static Delegate cb_isTransmitCheckDigitEnabled;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setTransmitCheckDigitEnable_Z;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;

			/// <summary>
			/// Binds this managed class to the Java class named by the JNI string. Every outgoing
			/// call below finds its Java method through this one static instance, so the string
			/// must match the Java class exactly or no method can be found.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Postnet", typeof (Postnet));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives the managed type bound to the Java class, which the runtime compares with an
			/// instance's real type to tell this class apart from managed subclasses.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists. The runtime uses this signature when it
			/// needs a wrapper for a handle received from Java, and transfer tells the base
			/// constructor whether to take over the given JNI reference or leave it to its owner.
			/// </summary>
			protected Postnet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public virtual unsafe bool IsEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Postnet']/method[@name='isEnabled' and count(parameter)=0]"
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					// The id joins the Java method name to its JNI signature, here no parameters
					// and a boolean result, and must agree with the Register attribute above or
					// the lookup finds no method.
					const string __id = "isEnabled.()Z";
					
					// A null argument pointer fits a method with no parameters, and the virtual
					// call means an override in a Java subclass is the one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			public virtual unsafe bool IsTransmitCheckDigitEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Postnet']/method[@name='isTransmitCheckDigitEnabled' and count(parameter)=0]"
				[Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
				get {
					// Same pattern as IsEnabled; only the Java method name differs.
					const string __id = "isTransmitCheckDigitEnabled.()Z";
					
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			public virtual unsafe string CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Postnet']/method[@name='getCodeMark' and count(parameter)=0]"
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					// The Java result is a string object, so the call uses the object-returning
					// invoke rather than a primitive one.
					const string __id = "getCodeMark.()Ljava/lang/String;";
					
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the conversion free the local reference Java returned
					// once its characters are copied into a managed string, so no reference is
					// left behind on each read.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Postnet']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					
					// Creates a Java copy of value as a local reference that this setter owns and
					// must free.
					IntPtr native_p0 = JNIEnv.NewString (value);
					// The finally deletes the local reference even when the Java setter throws,
					// since the JNI local reference table is limited and a reference leaked on
					// every set can fill it in a long loop.
					try {
						// The single argument slot lives on the stack, which is why the property
						// is unsafe, and it is gone when the setter returns, leaving nothing for
						// the garbage collector.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			public virtual unsafe string UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Postnet']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					// Reads and writes make the same string round trip as CodeMark, only against
					// the other Java getter and setter pair.
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Postnet']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					
					// Same ownership rule as the CodeMark setter: this reference is freed in the
					// finally below whatever the Java call does.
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
			/// Packs the bool into one JniArgumentValue to match the (Z)V signature of one Java
			/// boolean with no result.
			/// </summary>
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				
					// No try/finally is needed because a boolean argument holds no JNI reference
					// to free.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Same packing as SetEnable, aimed at the Java method that switches check-digit
			/// transmission.
			/// </summary>
			[Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
			public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
			{
				const string __id = "setTransmitCheckDigitEnable.(Z)V";
				
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}


			/// <summary>
			/// The runtime calls this handler getter, named in the third Register argument, when
			/// Java needs the native implementation of getCodeMark for a managed subclass.
			/// </summary>
			[global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
			private static global::System.Delegate GetGetCodeMarkHandler ()
			{
				// The delegate is built on first use and kept in a static field, which also keeps
				// it reachable while native code holds its pointer. CreateDelegate wraps
				// n_GetCodeMark in the runtime's handling for calls arriving from Java.
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Entry point from Java: finds the managed wrapper for the raw this handle and returns
			/// its CodeMark, so a C# override of the property answers the Java call.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer, because the handle belongs to the JNI caller; taking ownership
				// here would free a reference Java still uses.
				global::Intermec.Aidc.Symbology.Postnet __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Postnet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString makes a fresh local reference that goes back to Java as the return
				// value, so it is not deleted here.
				return JNIEnv.NewString (__this.CodeMark);
			}

			[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
			private static global::System.Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// The string argument is copied into a managed string without taking its reference,
			/// which stays the caller's.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Postnet __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Postnet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigning through the virtual property runs any managed override of CodeMark.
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
			/// Hands the managed IsEnabled value back to Java as a JNI boolean.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Postnet __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Postnet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}

			[global::Android.Runtime.Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
			private static global::System.Delegate GetIsTransmitCheckDigitEnabledHandler ()
			{
				if (cb_isTransmitCheckDigitEnabled == null)
					cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTransmitCheckDigitEnabled);
				return cb_isTransmitCheckDigitEnabled;
			}

			static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Postnet __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Postnet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsTransmitCheckDigitEnabled;
			}

			[global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
			private static global::System.Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Like n_GetCodeMark: the new string reference it returns becomes the caller's.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Postnet __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Postnet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			[global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
			private static global::System.Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Postnet __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Postnet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			/// The raw boolean from Java is passed on to the virtual SetEnable unchanged.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Postnet __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Postnet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}

			[global::Android.Runtime.Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
			private static global::System.Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
			{
				if (cb_setTransmitCheckDigitEnable_Z == null)
					cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTransmitCheckDigitEnable_Z);
				return cb_setTransmitCheckDigitEnable_Z;
			}

			/// <summary>
			/// Like the other callbacks, this only locates the wrapper and forwards to the virtual
			/// member, so the behaviour lives in the managed members above.
			/// </summary>
			static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Postnet __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Postnet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetTransmitCheckDigitEnable (p0);
			}

		}
	}
}
