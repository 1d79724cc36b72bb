/*
 * Wraps the Java MicroPdf417 settings object so managed code can turn the symbology and its Code
 * 128 emulation on or off, read those switches, and get or set the code mark and user-defined
 * symbology ID strings. Every member forwards to the Java method of the same name through the
 * static _members peer table, keyed by name and JNI signature. Each Java-callable member also has
 * a lazily built delegate and a static n_ method. Together they let Java calls reach managed
 * virtual members when a C# subclass overrides them. Fid carries the field ID constants.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Intermec.Aidc
{
	public partial class Symbology
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='MicroPdf417']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$MicroPdf417", DoNotGenerateAcw=true)]
		public class MicroPdf417 : global::Java.Lang.Object
		{
			/// <summary>
			/// Fid exposes the field IDs as sbyte constants compiled into managed code, so reading
			/// them needs no JNI call and no Fid instance. Java's byte is signed, so
			/// MicroPdf417Udsi is -63, which read as an unsigned byte is 193 (0xC1).
			/// </summary>
			[Register ("com/intermec/aidc/Symbology$MicroPdf417$Fid", DoNotGenerateAcw=true)]
			public class Fid : global::Java.Lang.Object
			{

				/// <summary>
				/// Binds Fid to its Java nested class by JNI name, and the class handle behind
				/// class_ref and ThresholdClass comes from this table.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$MicroPdf417$Fid", typeof (global::Intermec.Aidc.Symbology.MicroPdf417.Fid));

				internal static IntPtr class_ref {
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
				/// The runtime uses this constructor to wrap a Java Fid it already holds, and
				/// transfer decides whether the wrapper or the caller releases the handle.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
				
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='MicroPdf417']/field[@name='Fid.CODE128_EMULATION']"
				[Register ("CODE128_EMULATION")]
				public const sbyte Code128Emulation = (sbyte) 69;
				
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='MicroPdf417']/field[@name='Fid.MICRO_PDF417_ACTIVATION']"
				[Register ("MICRO_PDF417_ACTIVATION")]
				public const sbyte MicroPdf417Activation = (sbyte) 66;
				
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='MicroPdf417']/field[@name='Fid.MICRO_PDF417_CODE_MARK']"
				[Register ("MICRO_PDF417_CODE_MARK")]
				public const sbyte MicroPdf417CodeMark = (sbyte) 73;
				
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='MicroPdf417']/field[@name='Fid.MICRO_PDF417_UDSI']"
				[Register ("MICRO_PDF417_UDSI")]
				public const sbyte MicroPdf417Udsi = (sbyte) -63;
			}
			/// <summary>
			/// Peer table for the MicroPdf417 Java class, shared by all instances. Each call below
			/// passes it a name-and-signature id to find the Java method.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$MicroPdf417", typeof (global::Intermec.Aidc.Symbology.MicroPdf417));
			/// <summary>
			/// Hides the inherited class_ref with this class's own JNI handle, which is resolved
			/// through _members on first use.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType name the Java class and managed type of this
			/// binding. The Java.Lang.Object base uses them to tell this wrapper apart from a
			/// managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java MicroPdf417 reference handed over by the runtime rather than creating a
			/// new Java object.
			/// </summary>
			protected MicroPdf417 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Holds the getCodeMark callback delegate, which is null until GetGetCodeMarkHandler
			/// first runs and is reused after that.
			/// </summary>
			static Delegate cb_getCodeMark;
#pragma warning disable 0169
			/// <summary>
			/// The runtime reaches this method through the name in the getter's Register attribute
			/// when Java needs native code bound for an overriding subclass.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Runs when Java calls getCodeMark on an object backed by a managed subclass. It
			/// resolves the managed peer without taking the handle and reads the virtual CodeMark.
			/// It then hands back a fresh Java string local reference, which JNI frees after the
			/// call returns.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			/// Converts the caller-owned Java string without freeing it, then assigns it through
			/// the virtual setter so that a C# override handles the value.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
#pragma warning restore 0169

			public virtual unsafe string CodeMark {
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef lets GetString free the returned local reference once
						// the text is copied, so each read leaves no reference behind.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// The managed string becomes a Java local reference, which is placed in a
					// one-slot stack argument array for the JNI call.
					IntPtr native_value = JNIEnv.NewString (value);
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					try {
						
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// The finally block releases that local reference whether or not the Java
						// setter throws.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static Delegate cb_isEnabled;
#pragma warning disable 0169
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			public virtual unsafe bool IsEnabled {
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for isMicroPDFCode128EmulationEnabled, built on first request by its
			/// handler getter.
			/// </summary>
			static Delegate cb_isMicroPDFCode128EmulationEnabled;
#pragma warning disable 0169
			static Delegate GetIsMicroPDFCode128EmulationEnabledHandler ()
			{
				if (cb_isMicroPDFCode128EmulationEnabled == null)
					cb_isMicroPDFCode128EmulationEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMicroPDFCode128EmulationEnabled);
				return cb_isMicroPDFCode128EmulationEnabled;
			}

			static bool n_IsMicroPDFCode128EmulationEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsMicroPDFCode128EmulationEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads the Code 128 emulation switch from Java. This property has no setter, and the
			/// switch is written through SetMicroPDFCode128EmulationEnable.
			/// </summary>
			public virtual unsafe bool IsMicroPDFCode128EmulationEnabled {
				[Register ("isMicroPDFCode128EmulationEnabled", "()Z", "GetIsMicroPDFCode128EmulationEnabledHandler")]
				get {
					const string __id = "isMicroPDFCode128EmulationEnabled.()Z";
					try {
						// The JNI boolean converts straight to bool, so there is no reference to
						// release.
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_getUserDefinedSymbologyId;
#pragma warning disable 0169
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for Java calls to setUserDefinedSymbologyId. The property pair below
			/// marshals its string the same way as CodeMark.
			/// </summary>
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Follows the same steps as the CodeMark entry: borrow the Java string, convert it and
			/// assign it through the virtual property.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			public virtual unsafe string UserDefinedSymbologyId {
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					IntPtr native_value = JNIEnv.NewString (value);
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					try {
						
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for setEnable, created once by GetSetEnable_ZHandler.
			/// </summary>
			static Delegate cb_setEnable_Z;
#pragma warning disable 0169
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards p0 to Java setEnable. The bool fits directly in the JNI argument, so
			/// nothing needs freeing afterward.
			/// </summary>
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				try {
					
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			static Delegate cb_setMicroPDFCode128EmulationEnable_Z;
#pragma warning disable 0169
			static Delegate GetSetMicroPDFCode128EmulationEnable_ZHandler ()
			{
				if (cb_setMicroPDFCode128EmulationEnable_Z == null)
					cb_setMicroPDFCode128EmulationEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMicroPDFCode128EmulationEnable_Z);
				return cb_setMicroPDFCode128EmulationEnable_Z;
			}

			/// <summary>
			/// Java-side entry for setMicroPDFCode128EmulationEnable. The bool arrives by value and
			/// is passed on to the virtual managed method.
			/// </summary>
			static void n_SetMicroPDFCode128EmulationEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetMicroPDFCode128EmulationEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Turns Code 128 emulation on or off in the Java object according to p0, using the
			/// same one-argument pattern as SetEnable.
			/// </summary>
			[Register ("setMicroPDFCode128EmulationEnable", "(Z)V", "GetSetMicroPDFCode128EmulationEnable_ZHandler")]
			public virtual unsafe void SetMicroPDFCode128EmulationEnable (bool p0)
			{
				const string __id = "setMicroPDFCode128EmulationEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				try {
					
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		
		}
	}
}
