/*
 * Binds the Java Msi settings class for managed code. Java getCodeMark and setCodeMark calls reach
 * the managed virtual CodeMark through static n_ methods, whose delegates are built once and
 * cached in static fields. The other static delegate fields start out null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
	public partial class Symbology
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Msi']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Msi", DoNotGenerateAcw=true)]
		public partial class Msi : global::Java.Lang.Object
		{
			/// <summary>
			/// Hides the inherited class_ref with the Msi class handle, which is read from the
			/// _members peer table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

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
			/// Wraps an existing Java Msi reference, and transfer says whether the wrapper owns it.
			/// </summary>
			protected Msi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			static Delegate cb_getCodeMark;
#pragma warning disable 0169
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CodeMark);
			}
#pragma warning restore 0169

			static Delegate cb_setCodeMark_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Borrows the caller's Java string, converts it and assigns it through the virtual
			/// CodeMark setter.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Each cached delegate field stays null until its handler getter creates the delegate,
			/// and the same delegate is reused after that.
			/// </summary>
			static Delegate cb_isEnabled;

			static Delegate cb_isTransmitCheckDigitEnabled;

			static Delegate cb_getLength1;

			static Delegate cb_setLength1_I;

			static Delegate cb_getLength2;

			static Delegate cb_setLength2_I;

			static Delegate cb_getLength3;

			static Delegate cb_setLength3_I;

			static Delegate cb_getUserDefinedSymbologyId;

			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;

			static Delegate cb_getLengthMode;

			static Delegate cb_getVerifyCheckDigit;

			static Delegate cb_setEnable_Z;

			static Delegate cb_setLengthMode_I;

			static Delegate cb_setTransmitCheckDigitEnable_Z;

			static Delegate cb_setVerifyCheckDigit_I;
		
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Msi", typeof (Msi));

			public virtual unsafe string CodeMark {
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		}
	}
}
