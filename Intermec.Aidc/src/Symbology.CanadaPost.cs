/*
 * Exposes a Canada Post code type to C#: its code mark as a read-write string property and its
 * enabled state as a read-only flag, both forwarded to the Java object by name and JNI signature.
 * Java calls for the code mark, the enabled flag and the user-defined symbology identifier come
 * back through cached delegates and n_ handlers into the virtual C# members. Strings cross the
 * boundary as Java local references, and each path either hands them off or deletes them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	/// <java-name>
	/// com/intermec/aidc/Symbology
	/// </java-name>
	public partial class Symbology /* scope: __partial */ {
		/// <summary>
		/// <para>Defines symbology data encoded in a Canada Post barcode.</para>
		/// </summary>
		/// <java-name>
		/// com/intermec/aidc/Symbology$CanadaPost
		/// </java-name>
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$CanadaPost", DoNotGenerateAcw=true)]
		public partial class CanadaPost : global::Java.Lang.Object {

			/// <summary>
			/// JNI handle of the Java CanadaPost class, read from the shared _members cache; the
			/// new modifier hides the base member.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives base-class calls this type's method cache instead of the base class's.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this to wrap a Java CanadaPost object it already holds. Being
			/// protected, it can be called only from this type and its subclasses.
			/// </summary>
			protected CanadaPost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate? cb_getCodeMark;
#pragma warning disable 0169
			/// <summary>
			/// Built only on the first request, then reused for every later request for the
			/// getCodeMark callback.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.CanadaPost __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CanadaPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.CodeMark);
			}
#pragma warning restore 0169

			static Delegate? cb_setCodeMark_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// The Java string is copied to C# before the CodeMark setter runs, and the caller
			/// keeps ownership of native_p0.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.CanadaPost __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CanadaPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
#pragma warning restore 0169

			public virtual unsafe string? CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CanadaPost']/method[@name='getCodeMark' and count(parameter)=0]"
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					// Calls getCodeMark and converts the result in one expression;
					// TransferLocalRef makes GetString delete the returned local reference after
					// copying.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CanadaPost']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// This setter owns the local reference until the finally block deletes it,
					// whether or not the Java call throws.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setCodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			static Delegate? cb_isEnabled;
#pragma warning disable 0169
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Returns the virtual IsEnabled, so a managed override decides the answer Java
			/// receives.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.CanadaPost __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CanadaPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			public virtual unsafe bool IsEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CanadaPost']/method[@name='isEnabled' and count(parameter)=0]"
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					
					// A null argument pointer, because "()Z" takes no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			static Delegate? cb_getUserDefinedSymbologyId;
#pragma warning disable 0169
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.CanadaPost __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CanadaPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reads the user-defined identifier from the managed object and returns it to Java
				// as a new string reference.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

			static Delegate? cb_setUserDefinedSymbologyId_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-C# path for setUserDefinedSymbologyId, working the same way as the code-mark
			/// handler above.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.CanadaPost __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CanadaPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Static slot for a setEnable callback delegate, null until assigned.
			/// </summary>
			static Delegate? cb_setEnable_Z;
		}
	}
}
