/*
 * Exposes a Java scanner object's Maxicode settings to managed code: the enable switch, the mode 0
 * switch, the code mark string and the user-defined symbology ID, plus the byte field IDs in Fid.
 * Each managed property or method packs its arguments into JNI values and calls the Java method of
 * the same name through the shared static _members table. The static n_ methods and their cached
 * delegates work in the other direction. They let Java calls reach the managed virtual members, so
 * C# overrides are seen from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
	public partial class Symbology
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Maxicode']"
		public partial class Maxicode : global::Java.Lang.Object
		{
			/// <summary>
			/// Fid wraps the Java nested class that holds this symbology's field IDs as
			/// compile-time sbyte constants, so reading them makes no JNI call. Java's byte is
			/// signed, so values above 127 appear negative: Udsi is -64, which has the same bits as
			/// unsigned 192 (0xC0). DoNotGenerateAcw stops the build from emitting a Java wrapper
			/// class, because the Java class already exists.
			/// </summary>
			[Register ("com/intermec/aidc/Symbology$Maxicode$Fid", DoNotGenerateAcw=true)]
			public class Fid : global::Java.Lang.Object
			{

				/// <summary>
				/// Binds Fid to its Java class by JNI name, and the class handle used by class_ref
				/// and ThresholdClass is resolved through this table.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Maxicode$Fid", typeof (global::Intermec.Aidc.Symbology.Maxicode.Fid));

				/// <summary>
				/// Returns the JNI class handle for Fid, which is resolved through _members on
				/// first use.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class
				/// and managed type this binding stands for. The base uses them to tell a plain
				/// wrapper apart from a managed subclass.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java Fid instance, and transfer says whether the wrapper takes
				/// over the passed reference or leaves it with the caller.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
				
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Maxicode']/field[@name='Fid.ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = (sbyte) 64;
				
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Maxicode']/field[@name='Fid.CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = (sbyte) 72;
				
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Maxicode']/field[@name='Fid.MODE0']"
				[Register ("MODE0")]
				public const sbyte Mode0 = (sbyte) 65;
				
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Maxicode']/field[@name='Fid.UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = (sbyte) -64;
			}
			/// <summary>
			/// Peer table for the Maxicode Java class, shared by all instances. Every member below
			/// uses it to find its Java method ID from the name-and-signature string it passes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Maxicode", typeof (global::Intermec.Aidc.Symbology.Maxicode));
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on the CodeMark getter names this method, so the runtime
			/// calls it when a Java subclass needs native code bound. The delegate is built once,
			/// kept in the static field and reused on later requests.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Java-to-managed entry for getCodeMark. It finds the managed wrapper for the Java
			/// this without taking ownership of the handle. It then reads the virtual CodeMark, so
			/// a C# override runs, and returns a new Java string local reference that JNI releases
			/// after the native call returns.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Maxicode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Maxicode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CodeMark);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry for setCodeMark. It converts the Java string argument, which
			/// belongs to the caller and so is not freed here, and then assigns it through the
			/// virtual CodeMark setter.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Maxicode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Maxicode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
#pragma warning restore 0169

			public virtual unsafe string CodeMark {
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					// The id joins the Java method name and its JNI signature with a dot. _members
					// uses it to look up the method ID, so it must match the Java method exactly.
					const string __id = "getCodeMark.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// The result is a local reference, and TransferLocalRef makes GetString
						// free it after copying the text, so no reference is left behind per read.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// NewString makes a Java string local reference for the value, which is passed
					// by handle in a one-slot stackalloc argument array.
					IntPtr native_value = JNIEnv.NewString (value);
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					try {
						
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Deleting the local reference in finally frees the Java string even if
						// the Java setter throws. Without this step, repeated sets on a
						// long-running thread would keep adding to the JNI local reference table.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

#pragma warning disable 0169
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Maxicode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Maxicode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			public virtual unsafe bool IsEnabled {
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					try {
						// The JNI boolean comes back as a C# bool, so there is no reference to
						// release.
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

#pragma warning disable 0169
			static Delegate GetIsMode0EnabledHandler ()
			{
				if (cb_isMode0Enabled == null)
					cb_isMode0Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMode0Enabled);
				return cb_isMode0Enabled;
			}

			static bool n_IsMode0Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Maxicode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Maxicode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsMode0Enabled;
			}
#pragma warning restore 0169

			public virtual unsafe bool IsMode0Enabled {
				[Register ("isMode0Enabled", "()Z", "GetIsMode0EnabledHandler")]
				get {
					const string __id = "isMode0Enabled.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

#pragma warning disable 0169
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Maxicode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Maxicode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Maxicode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Maxicode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Uses the same marshalling as CodeMark: the getter takes ownership of the returned
			/// local reference, and the setter creates and deletes one for its argument.
			/// </summary>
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

#pragma warning disable 0169
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Entry for Java calls to setEnable. JNI passes the boolean by value, so only the this
			/// handle needs resolving before the virtual SetEnable runs.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Maxicode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Maxicode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool goes straight into the single JNI argument slot, so unlike the string
				// setters there is nothing to delete in finally.
				__args [0] = new JniArgumentValue (p0);
				try {
					
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetSetMode0Enable_ZHandler ()
			{
				if (cb_setMode0Enable_Z == null)
					cb_setMode0Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMode0Enable_Z);
				return cb_setMode0Enable_Z;
			}

			static void n_SetMode0Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Maxicode __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Maxicode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetMode0Enable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls Java setMode0Enable with p0 in the same way as SetEnable, and has a matching
			/// handler so Java can reach a managed override.
			/// </summary>
			[Register ("setMode0Enable", "(Z)V", "GetSetMode0Enable_ZHandler")]
			public virtual unsafe void SetMode0Enable (bool p0)
			{
				const string __id = "setMode0Enable.(Z)V";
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
