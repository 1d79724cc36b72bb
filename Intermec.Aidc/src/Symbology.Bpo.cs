/*
 * Binds the BPO code type so C# can read and change its enabled state, check-digit transmission,
 * code mark and user-defined symbology identifier. Getters and setters call the Java methods by
 * name and JNI signature through the shared _members cache, converting between C# strings and Java
 * string references on the way. For each Java method, a cached delegate and an n_ handler carry
 * calls made from Java back into the virtual C# member, so managed overrides are honored. Fid
 * lists the sbyte key IDs for the BPO features, and several of them carry the same values as
 * Aztec's.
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
		/// <para>Defines symbology data encoded in a BPO barcode.</para>
		/// </summary>
		/// <java-name>
		/// com/intermec/aidc/Symbology$Bpo
		/// </java-name>
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Bpo", DoNotGenerateAcw=true)]
		public partial class Bpo : global::Java.Lang.Object {

			/// <summary>
			/// Resolved once per type, and every BPO call below goes through it. The class name
			/// string must match the Java class exactly for the lookup to succeed.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Bpo", typeof (Bpo));

			/// <summary>
			/// Raw JNI handle of the Java Bpo class, taken from the cached peer type.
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
			/// Together with ThresholdType, this lets the base class tell a plain Bpo wrapper apart
			/// from a managed subclass when it invokes Java methods.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference rather than creating a Java object; transfer tells
			/// the wrapper whether to take over the handle.
			/// </summary>
			protected Bpo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static cache for the getCodeMark callback delegate, null until GetGetCodeMarkHandler
			/// first runs.
			/// </summary>
			static Delegate? cb_getCodeMark;
#pragma warning disable 0169
			/// <summary>
			/// This is the connector named in the CodeMark getter's Register attribute. It builds
			/// the delegate on the first call and returns the cached one afterward.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Bpo __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Bpo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the C# string into a new Java string and hands that reference back to
				// the Java caller as the method's return value.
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
			/// Java-to-C# path for setCodeMark; native_p0 is a Java string reference owned by the
			/// caller.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Bpo __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Bpo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// DoNotTransfer because the caller still owns native_p0; GetString copies its
				// characters into a C# string without freeing the reference.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads and writes the code mark on the Java object. The value is nullable, which
			/// matches a Java String reference.
			/// </summary>
			public virtual unsafe string? CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/method[@name='getCodeMark' and count(parameter)=0]"
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					// TransferLocalRef means GetString takes over the returned Java local
					// reference and deletes it after copying, so no reference is left behind on
					// each read.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// Creates a Java string local reference from value; it has to be freed, and
					// the finally block below does that.
					IntPtr native_p0 = JNIEnv.NewString (value);
					// try/finally deletes the local reference even when the Java call throws.
					// Without it, repeated sets in a loop would fill the JNI local reference
					// table.
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setCodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Cache for the isEnabled callback delegate, shared by every Bpo instance.
			/// </summary>
			static Delegate? cb_isEnabled;
#pragma warning disable 0169
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Java-to-C# entry for isEnabled. It returns the virtual IsEnabled property, so an
			/// override decides what Java sees.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Bpo __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Bpo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			public virtual unsafe bool IsEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/method[@name='isEnabled' and count(parameter)=0]"
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					
					// Null is passed instead of an argument array because "()Z" has no parameters
					// and returns a boolean.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			static Delegate? cb_isTransmitCheckDigitEnabled;
#pragma warning disable 0169
			static Delegate GetIsTransmitCheckDigitEnabledHandler ()
			{
				if (cb_isTransmitCheckDigitEnabled == null)
					cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTransmitCheckDigitEnabled);
				return cb_isTransmitCheckDigitEnabled;
			}

			static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Bpo __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Bpo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsTransmitCheckDigitEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only. The Java setter is named setTransmitCheckDigitEnable rather than
			/// setTransmitCheckDigitEnabled, and it is exposed as the separate method
			/// SetTransmitCheckDigitEnable.
			/// </summary>
			public virtual unsafe bool IsTransmitCheckDigitEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/method[@name='isTransmitCheckDigitEnabled' and count(parameter)=0]"
				[Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
				get {
					const string __id = "isTransmitCheckDigitEnabled.()Z";
					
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

			/// <summary>
			/// Works like n_GetCodeMark for the user-defined identifier: the Java caller receives a
			/// fresh local string reference.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Bpo __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Bpo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Bpo __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Bpo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The string is copied before the setter runs, so the C# setter never sees the JNI
				// handle.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same string round trip as CodeMark, done in two steps: the Java result is held in
			/// __rm and then converted, with GetString taking over its local reference.
			/// </summary>
			public virtual unsafe string? UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					// This local reference lives only for the Java call and is released in
					// finally, as in the CodeMark setter.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Cache for the setEnable callback; the _Z suffix in the name follows the boolean
			/// parameter in the JNI signature.
			/// </summary>
			static Delegate? cb_setEnable_Z;
#pragma warning disable 0169
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Bpo __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Bpo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// One argument slot for the single boolean in "(Z)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// There is no matching property setter: the flag is read through IsEnabled and
				// written through this method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnable.(Z)V", this, __args);
			}

			static Delegate? cb_setTransmitCheckDigitEnable_Z;
#pragma warning disable 0169
			static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
			{
				if (cb_setTransmitCheckDigitEnable_Z == null)
					cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTransmitCheckDigitEnable_Z);
				return cb_setTransmitCheckDigitEnable_Z;
			}

			/// <summary>
			/// Routes Java calls to the virtual SetTransmitCheckDigitEnable, which reaches managed
			/// overrides.
			/// </summary>
			static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Bpo __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Bpo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetTransmitCheckDigitEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/method[@name='setTransmitCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
			public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Same virtual dispatch as SetEnable; p0 is passed on unchanged.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTransmitCheckDigitEnable.(Z)V", this, __args);
			}

			/// <summary>
			/// <para>Key IDs for BPO features.</para>
			/// </summary>
			/// <java-name>
			/// com/intermec/aidc/Symbology$Bpo$Fid
			/// </java-name>
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Bpo$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {

				/// <summary>
				/// Separate peer members for the nested Java class Symbology$Bpo$Fid; inside Fid
				/// this hides Bpo's _members.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Bpo$Fid", typeof (Fid));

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
				/// Wraps an existing Java Fid reference. The feature IDs below are consts, so
				/// callers can use them without a Fid instance.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/field[@name='ACTIVATION']"
				/// <java-name>
				/// ACTIVATION
				/// </java-name>
				[Register ("ACTIVATION")]
				public const sbyte Activation = (sbyte) 64;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/field[@name='CHECK_DIGIT_TRANSMISSION']"
				/// <java-name>
				/// CHECK_DIGIT_TRANSMISSION
				/// </java-name>
				[Register ("CHECK_DIGIT_TRANSMISSION")]
				public const sbyte CheckDigitTransmission = (sbyte) 84;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/field[@name='CODE_MARK']"
				/// <java-name>
				/// CODE_MARK
				/// </java-name>
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = (sbyte) 72;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Bpo']/field[@name='UDSI']"
				/// <java-name>
				/// UDSI
				/// </java-name>
				[Register ("UDSI")]
				public const sbyte Udsi = (sbyte) -64;
			}
		}
	}
}
