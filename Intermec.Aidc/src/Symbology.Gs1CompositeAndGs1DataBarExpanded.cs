/*
 * Exposes Java scanner-configuration classes to .NET. Each managed property or method packs its
 * arguments into a JNI argument array and invokes the Java method of the same name through a
 * per-class JniPeerMembers table. Because of this, the settings live entirely on the Java side and
 * nothing is cached in managed code. The reverse path runs through the n_ callbacks: each
 * Get...Handler lazily builds a delegate, caches it in a static field, and hands it out so Java
 * can reach a managed override. The n_ method then looks up the managed peer for the Java object
 * and calls the virtual member on it. The nested EAN_UPCCompMsgDecodeType and Fid classes carry
 * only constants plus the plumbing the runtime needs to wrap their Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']"
	public partial class Symbology : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']"
		public partial class Gs1Composite : global::Java.Lang.Object {
			/// <summary>
			/// This is the member table for the Java class. It resolves JNI method IDs from the
			/// "name.signature" strings used below and caches them, and every call in Gs1Composite
			/// goes through it. The class string and each signature must match the Java side
			/// exactly, or the lookup fails at run time.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Gs1Composite", typeof (Symbology.Gs1Composite));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='getCodeMark' and count(parameter)=0]"
			[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
			public virtual unsafe string CodeMark {
				get {
					// The Java method returns a local reference. TransferLocalRef makes GetString
					// convert it to a .NET string and then release that reference, so nothing
					// leaks per read. A Java null comes back as null even though the property type
					// is a non-nullable string.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// The third argument names the handler factory the runtime asks for when a managed
				// subclass overrides this setter.
				[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// NewString creates a Java copy of the value as a local reference owned by
					// this frame. That is why it must be deleted below.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						// A single argument slot lives on the stack, so the call allocates nothing
						// on the managed heap. The pointer is valid only inside this block.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// The call is virtual, so a Java subclass override of setCodeMark runs
						// rather than necessarily the base Java method.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setCodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Deleting in finally releases the local reference even when the Java call
						// throws. Without it, repeated sets inside one native frame keep growing
						// the JNI local reference table.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// The delegate is built on the first request and stored in the static field, and every
			/// later request returns that same instance. The delegate object therefore stays
			/// referenced for as long as the class is loaded.
			/// </summary>
			static Delegate GetGetEAN_UPCCompMsgDecodeHandler ()
			{
				if (cb_getEAN_UPCCompMsgDecode == null)
					cb_getEAN_UPCCompMsgDecode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEAN_UPCCompMsgDecode);
				return cb_getEAN_UPCCompMsgDecode;
			}

			/// <summary>
			/// Java calls this when getEAN_UPCCompMsgDecode is overridden in managed code.
			/// DoNotTransfer is used because the handle belongs to the JNI call, and reading the
			/// virtual property runs the managed override.
			/// </summary>
			static int n_GetEAN_UPCCompMsgDecode (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.EAN_UPCCompMsgDecode;
			}

			/// <summary>
			/// Same lazy, cache-once pattern as the getter handler, for the int setter.
			/// </summary>
			static Delegate GetSetEAN_UPCCompMsgDecode_IHandler ()
			{
				if (cb_setEAN_UPCCompMsgDecode_I == null)
					cb_setEAN_UPCCompMsgDecode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEAN_UPCCompMsgDecode_I);
				return cb_setEAN_UPCCompMsgDecode_I;
			}

			/// <summary>
			/// The int arrives unchecked from Java and is assigned straight to the virtual
			/// property.
			/// </summary>
			static void n_SetEAN_UPCCompMsgDecode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.EAN_UPCCompMsgDecode = p0;
			}

			/// <summary>
			/// Caches the delegate for isEnabled, which has a getter only.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Resolves the managed wrapper for the Java object without taking ownership of the
			/// handle, then returns the managed IsEnabled value to Java.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEnabled;
			}

			/// <summary>
			/// Caches the callback for the separate GS1 Composite C flag.
			/// </summary>
			static Delegate GetIsGS1CompositeCEnabledHandler ()
			{
				if (cb_isGS1CompositeCEnabled == null)
					cb_isGS1CompositeCEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGS1CompositeCEnabled);
				return cb_isGS1CompositeCEnabled;
			}

			/// <summary>
			/// Routes Java's isGS1CompositeCEnabled to the managed property, so an override here
			/// changes what Java code sees.
			/// </summary>
			static bool n_IsGS1CompositeCEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsGS1CompositeCEnabled;
			}

			/// <summary>
			/// Caches the callback for the linear-only transmission flag.
			/// </summary>
			static Delegate GetIsLinearOnlyXmitModeEnabledHandler ()
			{
				if (cb_isLinearOnlyXmitModeEnabled == null)
					cb_isLinearOnlyXmitModeEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLinearOnlyXmitModeEnabled);
				return cb_isLinearOnlyXmitModeEnabled;
			}

			/// <summary>
			/// Same lookup-then-forward path, for IsLinearOnlyXmitModeEnabled.
			/// </summary>
			static bool n_IsLinearOnlyXmitModeEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsLinearOnlyXmitModeEnabled;
			}

			/// <summary>
			/// Caches the callback for the unconventional composite flag.
			/// </summary>
			static Delegate GetIsUnconventionalGS1CompositeEnabledHandler ()
			{
				if (cb_isUnconventionalGS1CompositeEnabled == null)
					cb_isUnconventionalGS1CompositeEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUnconventionalGS1CompositeEnabled);
				return cb_isUnconventionalGS1CompositeEnabled;
			}

			/// <summary>
			/// Same lookup-then-forward path, for IsUnconventionalGS1CompositeEnabled.
			/// </summary>
			static bool n_IsUnconventionalGS1CompositeEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsUnconventionalGS1CompositeEnabled;
			}

			/// <summary>
			/// Caches the callback for the string getter.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Converts the managed string into a new Java string with NewString and returns that
			/// local reference as the callback result. Java receives the object and the managed
			/// side keeps no handle to it.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			/// <summary>
			/// Caches the callback for the string setter.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Java passes the string as a raw handle, native_p0, that the caller still owns.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// DoNotTransfer leaves the caller's reference untouched. A Java null arrives as
				// null, and the ! only silences the nullable warning, so the setter below can
				// still receive null.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0!;
			}

			/// <summary>
			/// Caches the callback for setEnable.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Forwards the Java boolean to the virtual SetEnable, so a managed override receives
			/// it.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEnable (p0);
			}

			/// <summary>
			/// Caches the callback for setGS1CompositeCEnable.
			/// </summary>
			static Delegate GetSetGS1CompositeCEnable_ZHandler ()
			{
				if (cb_setGS1CompositeCEnable_Z == null)
					cb_setGS1CompositeCEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGS1CompositeCEnable_Z);
				return cb_setGS1CompositeCEnable_Z;
			}

			/// <summary>
			/// Same forwarding path, into SetGS1CompositeCEnable.
			/// </summary>
			static void n_SetGS1CompositeCEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetGS1CompositeCEnable (p0);
			}

			/// <summary>
			/// Caches the callback for setLinearOnlyXmitModeEnable.
			/// </summary>
			static Delegate GetSetLinearOnlyXmitModeEnable_ZHandler ()
			{
				if (cb_setLinearOnlyXmitModeEnable_Z == null)
					cb_setLinearOnlyXmitModeEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLinearOnlyXmitModeEnable_Z);
				return cb_setLinearOnlyXmitModeEnable_Z;
			}

			/// <summary>
			/// Same forwarding path, into SetLinearOnlyXmitModeEnable.
			/// </summary>
			static void n_SetLinearOnlyXmitModeEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetLinearOnlyXmitModeEnable (p0);
			}

			/// <summary>
			/// Caches the callback for setUnconventionalGS1CompositeEnable.
			/// </summary>
			static Delegate GetSetUnconventionalGS1CompositeEnable_ZHandler ()
			{
				if (cb_setUnconventionalGS1CompositeEnable_Z == null)
					cb_setUnconventionalGS1CompositeEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUnconventionalGS1CompositeEnable_Z);
				return cb_setUnconventionalGS1CompositeEnable_Z;
			}

			/// <summary>
			/// Same forwarding path, into SetUnconventionalGS1CompositeEnable.
			/// </summary>
			static void n_SetUnconventionalGS1CompositeEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetUnconventionalGS1CompositeEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='getEAN_UPCCompMsgDecode' and count(parameter)=0]"
			[Register ("getEAN_UPCCompMsgDecode", "()I", "GetGetEAN_UPCCompMsgDecodeHandler")]
			public virtual unsafe int EAN_UPCCompMsgDecode {
				get {
					const string __id = "getEAN_UPCCompMsgDecode.()I";
					// No conversion or range check is applied, so whatever int the Java method
					// returns is passed through as is.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}

				[global::Android.Runtime.Register ("setEAN_UPCCompMsgDecode", "(I)V", "GetSetEAN_UPCCompMsgDecode_IHandler")]
				set {
					// The signature (I)V means one int argument and no result.
					const string __id = "setEAN_UPCCompMsgDecode.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Any int is forwarded unchanged. Nothing here restricts it to the
					// EAN_UPCCompMsgDecodeType constants 0, 1 and 2, so an out-of-range value
					// reaches Java as is.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			public virtual unsafe bool IsEnabled {
				get {
					// The signature ()Z means no arguments and a JNI boolean result.
					const string __id = "isEnabled.()Z";
					// The state is read from Java on every access and nothing is cached. Two reads
					// can therefore differ if other code changes the setting in between.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='isGS1CompositeCEnabled' and count(parameter)=0]"
			[Register ("isGS1CompositeCEnabled", "()Z", "GetIsGS1CompositeCEnabledHandler")]
			public virtual unsafe bool IsGS1CompositeCEnabled {
				get {
					// This is a separate Java flag from IsEnabled. The code here reads it
					// independently and does not tie the two together.
					const string __id = "isGS1CompositeCEnabled.()Z";
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='isLinearOnlyXmitModeEnabled' and count(parameter)=0]"
			[Register ("isLinearOnlyXmitModeEnabled", "()Z", "GetIsLinearOnlyXmitModeEnabledHandler")]
			public virtual unsafe bool IsLinearOnlyXmitModeEnabled {
				get {
					// Reads the linear-only transmission flag live from Java, just like the other
					// boolean getters.
					const string __id = "isLinearOnlyXmitModeEnabled.()Z";
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='isUnconventionalGS1CompositeEnabled' and count(parameter)=0]"
			[Register ("isUnconventionalGS1CompositeEnabled", "()Z", "GetIsUnconventionalGS1CompositeEnabledHandler")]
			public virtual unsafe bool IsUnconventionalGS1CompositeEnabled {
				get {
					// Reads the unconventional composite flag live from Java.
					const string __id = "isUnconventionalGS1CompositeEnabled.()Z";
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
			[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
			public virtual unsafe string UserDefinedSymbologyId {
				get {
					// Converts the string the same way as the CodeMark getter: the local reference
					// is released by GetString, and a Java null yields null.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					// Creates a local reference to a Java copy of the new value. The finally block
					// below frees it.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// The call is virtual, so a Java subclass override of
						// setUserDefinedSymbologyId runs.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Releases the argument reference whether or not the Java call succeeded.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// The signature (Z)V means one JNI boolean argument and no result.
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is packed as a JNI boolean. SetEnable returns nothing, so reading
				// IsEnabled afterwards is the only way to see the outcome.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='setGS1CompositeCEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setGS1CompositeCEnable", "(Z)V", "GetSetGS1CompositeCEnable_ZHandler")]
			public virtual unsafe void SetGS1CompositeCEnable (bool p0)
			{
				// This toggles the Composite C flag, which the getter IsGS1CompositeCEnabled reads
				// back.
				const string __id = "setGS1CompositeCEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Like SetEnable, this returns no result; the change is visible only through the
				// matching getter.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='setLinearOnlyXmitModeEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLinearOnlyXmitModeEnable", "(Z)V", "GetSetLinearOnlyXmitModeEnable_ZHandler")]
			public virtual unsafe void SetLinearOnlyXmitModeEnable (bool p0)
			{
				// This toggles the flag that IsLinearOnlyXmitModeEnabled reads back.
				const string __id = "setLinearOnlyXmitModeEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One stack slot holds the boolean, so the call needs no heap allocation.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='setUnconventionalGS1CompositeEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUnconventionalGS1CompositeEnable", "(Z)V", "GetSetUnconventionalGS1CompositeEnable_ZHandler")]
			public virtual unsafe void SetUnconventionalGS1CompositeEnable (bool p0)
			{
				// This toggles the flag that IsUnconventionalGS1CompositeEnabled reads back.
				const string __id = "setUnconventionalGS1CompositeEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The argument is packed the same way as in the other boolean setters and sent to
				// Java unchanged.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType']"
			[Register ("com/intermec/aidc/Symbology$Gs1Composite$EAN_UPCCompMsgDecodeType", DoNotGenerateAcw=true)]
			public partial class EAN_UPCCompMsgDecodeType : global::Java.Lang.Object {


				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType']/field[@name='ALWAYS_LINKED']"
				[Register ("ALWAYS_LINKED")]
				public const int AlwaysLinked = 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType']/field[@name='AUTO_DISCRIMINATE']"
				[Register ("AUTO_DISCRIMINATE")]
				public const int AutoDiscriminate = 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType']/field[@name='NEVER_LINKED']"
				[Register ("NEVER_LINKED")]
				public const int NeverLinked = 0;
				/// <summary>
				/// This is the nested class's own member table. It shadows the enclosing
				/// Gs1Composite._members of the same name, so every lookup inside this class
				/// resolves against the nested Java class.
				/// </summary>
				internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Gs1Composite$EAN_UPCCompMsgDecodeType", typeof (Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType));

				internal static IntPtr class_ref {
					// JNI class handle for the nested Java class, taken from the peer type held in
					// _members.
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					// Hands the base Java.Lang.Object this class's table, so inherited members
					// resolve against the right Java class instead of the enclosing one.
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					// Along with ThresholdType, this tells the base class which Java class and
					// managed type this binding maps. Both must describe the nested class.
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					// The managed type recorded in _members, which here is
					// Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType.
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java object. The transfer argument tells the base whether this
				/// wrapper takes over the given reference or leaves it with the caller.
				/// </summary>
				protected EAN_UPCCompMsgDecodeType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType']/constructor[@name='Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType' and count(parameter)=1 and parameter[1][@type='com.intermec.aidc.Symbology.Gs1Composite']]"
				[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Gs1Composite;)V", "")]
				public unsafe EAN_UPCCompMsgDecodeType (global::Intermec.Aidc.Symbology.Gs1Composite __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Builds the JNI constructor signature for an inner class, where the enclosing
					// Gs1Composite instance is the single parameter. The type name comes from the
					// declaring type's JNI name.
					string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
					// A handle that is already set means the Java object exists, so the
					// constructor returns without creating a second one.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null outer instance is passed as a zero handle, which Java receives as
						// null.
						__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// Allocates the Java object for the managed runtime type, which may be a
						// subclass, before any constructor runs.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						// Binds the new handle to this wrapper with TransferLocalRef, so the
						// wrapper takes ownership of the reference. This must happen before
						// FinishCreateInstance, which needs the bound handle.
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						// Runs the Java constructor on the allocated object, passing the outer
						// instance.
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps the outer wrapper reachable until the JNI calls finish, so its
						// Java object cannot be collected while Java still uses the handle passed
						// in __args.
						global::System.GC.KeepAlive (__self);
					}
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']"
			[Register ("com/intermec/aidc/Symbology$Gs1Composite$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {


				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']/field[@name='CC_AB_UDSI']"
				[Register ("CC_AB_UDSI")]
				public const sbyte CcAbUdsi = -64;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']/field[@name='CC_C_UDSI']"
				[Register ("CC_C_UDSI")]
				public const sbyte CcCUdsi = -63;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']/field[@name='CODE_MARK_CC_AB']"
				[Register ("CODE_MARK_CC_AB")]
				public const sbyte CodeMarkCcAb = 72;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']/field[@name='CODE_MARK_CC_C']"
				[Register ("CODE_MARK_CC_C")]
				public const sbyte CodeMarkCcC = 73;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']/field[@name='COMPOSITE_C_ACTIVATION']"
				[Register ("COMPOSITE_C_ACTIVATION")]
				public const sbyte CompositeCActivation = 65;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']/field[@name='CONPOSITE_AB_ACTIVATION']"
				[Register ("CONPOSITE_AB_ACTIVATION")]
				public const sbyte ConpositeAbActivation = 64;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']/field[@name='LINEAR_ONLY_TRANSMISSION_MODE']"
				[Register ("LINEAR_ONLY_TRANSMISSION_MODE")]
				public const sbyte LinearOnlyTransmissionMode = 68;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']/field[@name='UNCONVENTIONAL']"
				[Register ("UNCONVENTIONAL")]
				public const sbyte Unconventional = 69;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']/field[@name='UPC_AND_COMPOSITE_MESSAGE_DECODING']"
				[Register ("UPC_AND_COMPOSITE_MESSAGE_DECODING")]
				public const sbyte UpcAndCompositeMessageDecoding = 94;
				/// <summary>
				/// Fid gets its own member table for the same reason as the decode-type class. Its
				/// constants are sbyte because the Java fields are bytes, which is why negative
				/// values such as -64 can appear.
				/// </summary>
				internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Gs1Composite$Fid", typeof (Symbology.Gs1Composite.Fid));

				internal static IntPtr class_ref {
					// JNI class handle for the Fid Java class.
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					// Exposes this class's table to the base, as in the other nested classes.
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					// Fid's Java class handle, used as the base class's threshold class.
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					// The managed type recorded in _members, which here is
					// Symbology.Gs1Composite.Fid.
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// The only constructor wraps an existing Java object. No path in this class
				/// creates a new Fid on the Java side.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Gs1DataBarExpanded", DoNotGenerateAcw=true)]
		public partial class Gs1DataBarExpanded : global::Java.Lang.Object {
			/// <summary>
			/// Cached callback delegates, one per overridable Java method. Each stays null until
			/// its Get...Handler is first asked for it, and is reused afterwards.
			/// </summary>
			static Delegate? cb_getCodeMark;
			static Delegate? cb_setCodeMark_Ljava_lang_String_;
			static Delegate? cb_isEnabled;
			static Delegate? cb_getUserDefinedSymbologyId;
			static Delegate? cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate? cb_setEnable_Z;

			internal static IntPtr class_ref {
				// JNI class handle for the Gs1DataBarExpanded Java class, read from this class's
				// member table.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Lets inherited members resolve against this class's table.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The Java class handle the base class pairs with ThresholdType.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type recorded in the member table.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object; transfer decides who owns the passed reference.
			/// </summary>
			protected Gs1DataBarExpanded (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Builds the getCodeMark callback on first use and caches it.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Entry point Java uses when getCodeMark is overridden in managed code.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns a new Java string built from the managed value. The caller receives that
				// local reference as the method result.
				return JNIEnv.NewString (__this.CodeMark);
			}

			/// <summary>
			/// Builds the setCodeMark callback on first use and caches it.
			/// </summary>
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reads the Java string without taking over the caller's reference. A Java null
				// passes through as null despite the ! below.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigning the property runs the managed setter, including any override.
				__this.CodeMark = p0!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded']/method[@name='getCodeMark' and count(parameter)=0]"
			[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
			public virtual unsafe string CodeMark {
				get {
					// Converts Java's result and releases its local reference in one step, the
					// same way as the Gs1Composite CodeMark getter.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// Creates a local reference to a Java copy of the value. The finally block
					// below must free it.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// The call is virtual, so a Java subclass override of setCodeMark runs.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setCodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Frees the argument reference even when the Java call throws, which keeps
						// repeated sets from filling the local reference table.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Builds the isEnabled callback once and reuses it.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Looks up the managed peer and reports the managed IsEnabled value back to Java.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			public virtual unsafe bool IsEnabled {
				get {
					// The signature ()Z means no arguments and a JNI boolean result.
					const string __id = "isEnabled.()Z";
					// Read live from Java on each access; nothing is cached here.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Builds the getUserDefinedSymbologyId callback once and reuses it.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the managed string into a new Java local reference for the callback's
				// return value.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			/// <summary>
			/// Builds the setUserDefinedSymbologyId callback once and reuses it.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The handle stays owned by the Java caller, and a Java null becomes null before
				// it reaches the property setter.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0!;
			}
		}
	}
}
