/*
 * Lets C# code read and change the EAN/UPC barcode symbology settings of a Java object, and lets
 * Java code reach C# overrides of those settings. Each setting has two paths. The public C# member
 * calls the Java method through _members.InstanceMethods, naming it by a string made of the Java
 * method name and its JNI signature. A static n_ method does the reverse: it receives a call from
 * Java, finds the C# object for that Java object and calls the virtual C# member, so a C# subclass
 * override answers. Get…Handler methods build these n_ callbacks on first request and keep them in
 * static cb_ fields for reuse.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	public partial class Symbology {
		public partial class EanUpc : global::Java.Lang.Object
		{
#pragma warning disable 0169
			/// <summary>
			/// Entry point for Java calls to isUPCENumberSystemTransmissionEnabled on a peer
			/// object. JNI supplies jnienv and native__this, and the bool result goes back as a JNI
			/// boolean. The signature "()Z" means no arguments and a boolean result.
			/// </summary>
			static bool n_IsUPCENumberSystemTransmissionEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Uses DoNotTransfer because native__this belongs to the calling JNI frame.
				// Releasing it here would invalidate a reference that the Java caller still owns.
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reads through the virtual property, so an override in a C# subclass supplies the
				// value that goes back to the Java caller.
				return __this.IsUPCENumberSystemTransmissionEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Asks the Java object on every read and keeps no value on the C# side, so two reads
			/// can differ if the Java setting changes between them.
			/// </summary>
			public virtual unsafe bool IsUPCENumberSystemTransmissionEnabled {
				[global::Android.Runtime.Register ("isUPCENumberSystemTransmissionEnabled", "()Z", "GetIsUPCENumberSystemTransmissionEnabledHandler")]
				get {
					const string __id = "isUPCENumberSystemTransmissionEnabled.()Z";
					// The id is the Java method name, a dot, then the JNI signature, and _members
					// finds the Java method by it. It must match the name and signature in the
					// Register attribute above, or the C# call and the Java callback would refer
					// to different methods.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Supplies the delegate that Java uses to reach n_IsUPCEXmitAsUPCAEnabled. Its name is
			/// the third argument of the Register attribute on the getter below and is matched as a
			/// string, so renaming one without the other breaks the link.
			/// </summary>
			static Delegate GetIsUPCEXmitAsUPCAEnabledHandler ()
			{
				// Creates the wrapper delegate on the first request and keeps it in
				// cb_isUPCEXmitAsUPCAEnabled. Later requests get the same instance, and the static
				// field keeps the delegate reachable so it is not collected.
				if (cb_isUPCEXmitAsUPCAEnabled == null)
					cb_isUPCEXmitAsUPCAEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCEXmitAsUPCAEnabled);
				return cb_isUPCEXmitAsUPCAEnabled;
			}

			/// <summary>
			/// Same shape as the other n_ getters: it resolves the peer without taking ownership of
			/// native__this, then answers through the virtual property.
			/// </summary>
			static bool n_IsUPCEXmitAsUPCAEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsUPCEXmitAsUPCAEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only from C#, with each read forwarded to the Java object. A subclass may
			/// override it to change what Java callers of isUPCEXmitAsUPCAEnabled receive.
			/// </summary>
			public virtual unsafe bool IsUPCEXmitAsUPCAEnabled {
				[global::Android.Runtime.Register ("isUPCEXmitAsUPCAEnabled", "()Z", "GetIsUPCEXmitAsUPCAEnabledHandler")]
				get {
					const string __id = "isUPCEXmitAsUPCAEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for the getUPCACodeMark callback. Its caching rule is the same as the other
			/// Get…Handler methods: create the delegate once, then return the stored one.
			/// </summary>
			static Delegate GetGetUPCACodeMarkHandler ()
			{
				if (cb_getUPCACodeMark == null)
					cb_getUPCACodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUPCACodeMark);
				return cb_getUPCACodeMark;
			}

			/// <summary>
			/// Returns a Java string to the caller. NewString creates a new local reference, and
			/// this method does not delete it because the Java caller receives it. JNI releases the
			/// local references of a native call when that call returns.
			/// </summary>
			static IntPtr n_GetUPCACodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A null string from the C# property is passed straight to NewString, with no
				// check here.
				return JNIEnv.NewString (__this.UPCACodeMark);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Handler for the setter callback. Its name must match the third argument of the
			/// Register attribute on the UPCACodeMark setter below.
			/// </summary>
			static Delegate GetSetUPCACodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setUPCACodeMark_Ljava_lang_String_ == null)
					cb_setUPCACodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUPCACodeMark_Ljava_lang_String_);
				return cb_setUPCACodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Called when Java invokes setUPCACodeMark on a peer. native_p0 is the Java string
			/// argument, which the JNI frame owns.
			/// </summary>
			static void n_SetUPCACodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string into a C# string with DoNotTransfer, so the argument
				// reference is left for JNI to release when the call returns.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigns through the virtual setter, so a C# override sees writes that come from
				// Java.
				__this.UPCACodeMark = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// A string setting that goes to and from Java on every get and set. Nothing is kept on
			/// the C# side, so the Java object is the only holder of the value.
			/// </summary>
			public virtual unsafe string? UPCACodeMark {
				[global::Android.Runtime.Register ("getUPCACodeMark", "()Ljava/lang/String;", "GetGetUPCACodeMarkHandler")]
				get {
					const string __id = "getUPCACodeMark.()Ljava/lang/String;";

					// The call returns a local reference to the Java string that Java produced.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes GetString delete that local reference after copying
					// the characters. Without it, repeated reads would fill the JNI local
					// reference table.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Setter side. The signature "(Ljava/lang/String;)V" means one String argument and
				// no result.
				[global::Android.Runtime.Register ("setUPCACodeMark", "(Ljava/lang/String;)V", "GetSetUPCACodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUPCACodeMark.(Ljava/lang/String;)V";
					// Creates a Java copy of value and a local reference that this method owns
					// until the finally block.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						// Holds one argument slot on the stack. It only has to live for the
						// synchronous call below, so it needs no heap allocation and no pinning.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Runs even if the Java call throws, so each set frees the one local
						// reference it created. Without this, many sets on a long-lived thread
						// could exhaust the JNI local reference table.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for the getUPCAUserDefinedSymId callback, cached in
			/// cb_getUPCAUserDefinedSymId on first request.
			/// </summary>
			static Delegate GetGetUPCAUserDefinedSymIdHandler ()
			{
				if (cb_getUPCAUserDefinedSymId == null)
					cb_getUPCAUserDefinedSymId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUPCAUserDefinedSymId);
				return cb_getUPCAUserDefinedSymId;
			}

			/// <summary>
			/// Same as n_GetUPCACodeMark: the property value is returned as a new local reference
			/// that the Java caller receives.
			/// </summary>
			static IntPtr n_GetUPCAUserDefinedSymId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.UPCAUserDefinedSymId);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetUPCAUserDefinedSymId_Ljava_lang_String_Handler ()
			{
				if (cb_setUPCAUserDefinedSymId_Ljava_lang_String_ == null)
					cb_setUPCAUserDefinedSymId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUPCAUserDefinedSymId_Ljava_lang_String_);
				return cb_setUPCAUserDefinedSymId_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java argument without taking ownership of it, then writes it through the
			/// virtual UPCAUserDefinedSymId setter.
			/// </summary>
			static void n_SetUPCAUserDefinedSymId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UPCAUserDefinedSymId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Uses the same get and set pattern as UPCACodeMark, bound to getUPCAUserDefinedSymId
			/// and setUPCAUserDefinedSymId. The same reference rules apply: the getter transfers
			/// and frees the returned reference, and the setter frees its own in finally.
			/// </summary>
			public virtual unsafe string? UPCAUserDefinedSymId {
				[global::Android.Runtime.Register ("getUPCAUserDefinedSymId", "()Ljava/lang/String;", "GetGetUPCAUserDefinedSymIdHandler")]
				get {
					const string __id = "getUPCAUserDefinedSymId.()Ljava/lang/String;";

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setUPCAUserDefinedSymId", "(Ljava/lang/String;)V", "GetSetUPCAUserDefinedSymId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUPCAUserDefinedSymId.(Ljava/lang/String;)V";
					// This reference is owned here and deleted in the finally block below, whether
					// or not the Java call succeeds.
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

#pragma warning disable 0169
			/// <summary>
			/// Starts the UPC-E code mark members. They follow the UPC-A code mark pattern exactly,
			/// with their own cached delegate fields.
			/// </summary>
			static Delegate GetGetUPCECodeMarkHandler ()
			{
				if (cb_getUPCECodeMark == null)
					cb_getUPCECodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUPCECodeMark);
				return cb_getUPCECodeMark;
			}

			/// <summary>
			/// Returns a fresh Java string for the C# value, and JNI releases it after the callback
			/// returns.
			/// </summary>
			static IntPtr n_GetUPCECodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.UPCECodeMark);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetUPCECodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setUPCECodeMark_Ljava_lang_String_ == null)
					cb_setUPCECodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUPCECodeMark_Ljava_lang_String_);
				return cb_setUPCECodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-C# setter path for the UPC-E code mark. The argument is read without taking
			/// ownership and forwarded to the virtual property.
			/// </summary>
			static void n_SetUPCECodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UPCECodeMark = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads and writes the UPC-E code mark in the Java object on each access, and keeps no
			/// C# copy.
			/// </summary>
			public virtual unsafe string? UPCECodeMark {
				[global::Android.Runtime.Register ("getUPCECodeMark", "()Ljava/lang/String;", "GetGetUPCECodeMarkHandler")]
				get {
					const string __id = "getUPCECodeMark.()Ljava/lang/String;";

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setUPCECodeMark", "(Ljava/lang/String;)V", "GetSetUPCECodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUPCECodeMark.(Ljava/lang/String;)V";
					// Owned local reference, freed in the finally block even if setUPCECodeMark
					// throws in Java.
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

#pragma warning disable 0169
			/// <summary>
			/// Handler for the UPC-E user-defined symbol id getter callback, created once and
			/// reused.
			/// </summary>
			static Delegate GetGetUPCEUserDefinedSymIdHandler ()
			{
				if (cb_getUPCEUserDefinedSymId == null)
					cb_getUPCEUserDefinedSymId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUPCEUserDefinedSymId);
				return cb_getUPCEUserDefinedSymId;
			}

			static IntPtr n_GetUPCEUserDefinedSymId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.UPCEUserDefinedSymId);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetUPCEUserDefinedSymId_Ljava_lang_String_Handler ()
			{
				if (cb_setUPCEUserDefinedSymId_Ljava_lang_String_ == null)
					cb_setUPCEUserDefinedSymId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUPCEUserDefinedSymId_Ljava_lang_String_);
				return cb_setUPCEUserDefinedSymId_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java string without ownership, then assigns it through the virtual
			/// property so that overrides run.
			/// </summary>
			static void n_SetUPCEUserDefinedSymId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UPCEUserDefinedSymId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// The UPC-E user-defined symbol id uses the same pattern as UPCAUserDefinedSymId, and
			/// changes to one do not touch the other here.
			/// </summary>
			public virtual unsafe string? UPCEUserDefinedSymId {
				[global::Android.Runtime.Register ("getUPCEUserDefinedSymId", "()Ljava/lang/String;", "GetGetUPCEUserDefinedSymIdHandler")]
				get {
					const string __id = "getUPCEUserDefinedSymId.()Ljava/lang/String;";

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setUPCEUserDefinedSymId", "(Ljava/lang/String;)V", "GetSetUPCEUserDefinedSymId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUPCEUserDefinedSymId.(Ljava/lang/String;)V";
					// Owned local reference for the argument, which the finally block below
					// deletes.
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

#pragma warning disable 0169
			/// <summary>
			/// Handler for the getAddOnDigits callback. An int result needs no reference
			/// conversion.
			/// </summary>
			static Delegate GetGetAddOnDigitsHandler ()
			{
				if (cb_getAddOnDigits == null)
					cb_getAddOnDigits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAddOnDigits);
				return cb_getAddOnDigits;
			}

			/// <summary>
			/// Returns the C# value straight to Java as a JNI int.
			/// </summary>
			static int n_GetAddOnDigits (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetAddOnDigits ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Bound as a method rather than a property, with SetAddOnDigits as its separate
			/// writer. The signature "()I" means no arguments and an int result. No range check is
			/// done here: the value comes from Java as it is.
			/// </summary>
			[global::Android.Runtime.Register ("getAddOnDigits", "()I", "GetGetAddOnDigitsHandler")]
			public virtual unsafe int GetAddOnDigits ()
			{
				const string __id = "getAddOnDigits.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for the setAddOn2DigitsEnable callback, cached in
			/// cb_setAddOn2DigitsEnable_Z.
			/// </summary>
			static Delegate GetSetAddOn2DigitsEnable_ZHandler ()
			{
				if (cb_setAddOn2DigitsEnable_Z == null)
					cb_setAddOn2DigitsEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAddOn2DigitsEnable_Z);
				return cb_setAddOn2DigitsEnable_Z;
			}

			/// <summary>
			/// Java passes the boolean directly as p0, so the flag goes to the virtual method with
			/// no conversion.
			/// </summary>
			static void n_SetAddOn2DigitsEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetAddOn2DigitsEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards the flag to Java, where "(Z)V" means one boolean argument and no result.
			/// The C# side neither checks the flag nor keeps a copy.
			/// </summary>
			[global::Android.Runtime.Register ("setAddOn2DigitsEnable", "(Z)V", "GetSetAddOn2DigitsEnable_ZHandler")]
			public virtual unsafe void SetAddOn2DigitsEnable (bool p0)
			{
				const string __id = "setAddOn2DigitsEnable.(Z)V";
				// A primitive argument needs no local reference, so these setters have no
				// try/finally, unlike the string setters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for the setAddOn5DigitsEnable callback, created on first request.
			/// </summary>
			static Delegate GetSetAddOn5DigitsEnable_ZHandler ()
			{
				if (cb_setAddOn5DigitsEnable_Z == null)
					cb_setAddOn5DigitsEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAddOn5DigitsEnable_Z);
				return cb_setAddOn5DigitsEnable_Z;
			}

			static void n_SetAddOn5DigitsEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetAddOn5DigitsEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets the add-on flag that is separate from the 2-digit one. The two calls are
			/// independent here, and neither call changes or checks the other.
			/// </summary>
			[global::Android.Runtime.Register ("setAddOn5DigitsEnable", "(Z)V", "GetSetAddOn5DigitsEnable_ZHandler")]
			public virtual unsafe void SetAddOn5DigitsEnable (bool p0)
			{
				const string __id = "setAddOn5DigitsEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetAddOnDigits_IHandler ()
			{
				if (cb_setAddOnDigits_I == null)
					cb_setAddOnDigits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAddOnDigits_I);
				return cb_setAddOnDigits_I;
			}

			/// <summary>
			/// Passes the Java int straight to the virtual SetAddOnDigits, so a C# override
			/// receives every value Java sends.
			/// </summary>
			static void n_SetAddOnDigits_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetAddOnDigits (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Passes p0 to Java unchanged under the signature "(I)V". Any bounds come from the
			/// Java method, and GetAddOnDigits reads the stored value back.
			/// </summary>
			[global::Android.Runtime.Register ("setAddOnDigits", "(I)V", "GetSetAddOnDigits_IHandler")]
			public virtual unsafe void SetAddOnDigits (int p0)
			{
				const string __id = "setAddOnDigits.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for the setEan13CheckDigitEnable callback.
			/// </summary>
			static Delegate GetSetEan13CheckDigitEnable_ZHandler ()
			{
				if (cb_setEan13CheckDigitEnable_Z == null)
					cb_setEan13CheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEan13CheckDigitEnable_Z);
				return cb_setEan13CheckDigitEnable_Z;
			}

			static void n_SetEan13CheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEan13CheckDigitEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards the EAN-13 check digit flag to Java, with no ordering required relative to
			/// SetEan13Enable in this code.
			/// </summary>
			[global::Android.Runtime.Register ("setEan13CheckDigitEnable", "(Z)V", "GetSetEan13CheckDigitEnable_ZHandler")]
			public virtual unsafe void SetEan13CheckDigitEnable (bool p0)
			{
				const string __id = "setEan13CheckDigitEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetEan13Enable_ZHandler ()
			{
				if (cb_setEan13Enable_Z == null)
					cb_setEan13Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEan13Enable_Z);
				return cb_setEan13Enable_Z;
			}

			static void n_SetEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEan13Enable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards the EAN-13 enable flag. Each call reaches the Java object immediately, with
			/// no batching.
			/// </summary>
			[global::Android.Runtime.Register ("setEan13Enable", "(Z)V", "GetSetEan13Enable_ZHandler")]
			public virtual unsafe void SetEan13Enable (bool p0)
			{
				const string __id = "setEan13Enable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetEan8CheckDigitEnable_ZHandler ()
			{
				if (cb_setEan8CheckDigitEnable_Z == null)
					cb_setEan8CheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEan8CheckDigitEnable_Z);
				return cb_setEan8CheckDigitEnable_Z;
			}

			static void n_SetEan8CheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEan8CheckDigitEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards the EAN-8 check digit flag as given.
			/// </summary>
			[global::Android.Runtime.Register ("setEan8CheckDigitEnable", "(Z)V", "GetSetEan8CheckDigitEnable_ZHandler")]
			public virtual unsafe void SetEan8CheckDigitEnable (bool p0)
			{
				const string __id = "setEan8CheckDigitEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetEan8Enable_ZHandler ()
			{
				if (cb_setEan8Enable_Z == null)
					cb_setEan8Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEan8Enable_Z);
				return cb_setEan8Enable_Z;
			}

			static void n_SetEan8Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEan8Enable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards the EAN-8 enable flag. Like the other setters, it keeps no state in C#.
			/// </summary>
			[global::Android.Runtime.Register ("setEan8Enable", "(Z)V", "GetSetEan8Enable_ZHandler")]
			public virtual unsafe void SetEan8Enable (bool p0)
			{
				const string __id = "setEan8Enable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetEan8XmitAsEan13Enable_ZHandler ()
			{
				if (cb_setEan8XmitAsEan13Enable_Z == null)
					cb_setEan8XmitAsEan13Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEan8XmitAsEan13Enable_Z);
				return cb_setEan8XmitAsEan13Enable_Z;
			}

			static void n_SetEan8XmitAsEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEan8XmitAsEan13Enable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards the flag for EAN-8 transmission as EAN-13. No check against the EAN-8 or
			/// EAN-13 enable flags happens here.
			/// </summary>
			[global::Android.Runtime.Register ("setEan8XmitAsEan13Enable", "(Z)V", "GetSetEan8XmitAsEan13Enable_ZHandler")]
			public virtual unsafe void SetEan8XmitAsEan13Enable (bool p0)
			{
				const string __id = "setEan8XmitAsEan13Enable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetGtinCompliantEnable_ZHandler ()
			{
				if (cb_setGtinCompliantEnable_Z == null)
					cb_setGtinCompliantEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGtinCompliantEnable_Z);
				return cb_setGtinCompliantEnable_Z;
			}

			static void n_SetGtinCompliantEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetGtinCompliantEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards the GTIN compliance flag to the Java object, one boolean per call.
			/// </summary>
			[global::Android.Runtime.Register ("setGtinCompliantEnable", "(Z)V", "GetSetGtinCompliantEnable_ZHandler")]
			public virtual unsafe void SetGtinCompliantEnable (bool p0)
			{
				const string __id = "setGtinCompliantEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetIsbnConversionForEan13Enable_ZHandler ()
			{
				if (cb_setIsbnConversionForEan13Enable_Z == null)
					cb_setIsbnConversionForEan13Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsbnConversionForEan13Enable_Z);
				return cb_setIsbnConversionForEan13Enable_Z;
			}

			static void n_SetIsbnConversionForEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetIsbnConversionForEan13Enable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards the ISBN conversion flag for EAN-13. It is independent in C# from the ISMN
			/// and ISSN flags below.
			/// </summary>
			[global::Android.Runtime.Register ("setIsbnConversionForEan13Enable", "(Z)V", "GetSetIsbnConversionForEan13Enable_ZHandler")]
			public virtual unsafe void SetIsbnConversionForEan13Enable (bool p0)
			{
				const string __id = "setIsbnConversionForEan13Enable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetIsmnConversionForEan13Enable_ZHandler ()
			{
				if (cb_setIsmnConversionForEan13Enable_Z == null)
					cb_setIsmnConversionForEan13Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsmnConversionForEan13Enable_Z);
				return cb_setIsmnConversionForEan13Enable_Z;
			}

			static void n_SetIsmnConversionForEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetIsmnConversionForEan13Enable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards the ISMN conversion flag for EAN-13 under the same "(Z)V" pattern.
			/// </summary>
			[global::Android.Runtime.Register ("setIsmnConversionForEan13Enable", "(Z)V", "GetSetIsmnConversionForEan13Enable_ZHandler")]
			public virtual unsafe void SetIsmnConversionForEan13Enable (bool p0)
			{
				const string __id = "setIsmnConversionForEan13Enable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetIssnConversionForEan13Enable_ZHandler ()
			{
				if (cb_setIssnConversionForEan13Enable_Z == null)
					cb_setIssnConversionForEan13Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIssnConversionForEan13Enable_Z);
				return cb_setIssnConversionForEan13Enable_Z;
			}

			static void n_SetIssnConversionForEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetIssnConversionForEan13Enable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards the ISSN conversion flag for EAN-13 under the same "(Z)V" pattern.
			/// </summary>
			[global::Android.Runtime.Register ("setIssnConversionForEan13Enable", "(Z)V", "GetSetIssnConversionForEan13Enable_ZHandler")]
			public virtual unsafe void SetIssnConversionForEan13Enable (bool p0)
			{
				const string __id = "setIssnConversionForEan13Enable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for the setUPCACheckDigitEnable callback, created once and kept in
			/// cb_setUPCACheckDigitEnable_Z.
			/// </summary>
			static Delegate GetSetUPCACheckDigitEnable_ZHandler ()
			{
				if (cb_setUPCACheckDigitEnable_Z == null)
					cb_setUPCACheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUPCACheckDigitEnable_Z);
				return cb_setUPCACheckDigitEnable_Z;
			}

			/// <summary>
			/// Called when Java invokes setUPCACheckDigitEnable on a peer. It resolves the peer
			/// without taking ownership of native__this and forwards p0 to the virtual
			/// SetUPCACheckDigitEnable.
			/// </summary>
			static void n_SetUPCACheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetUPCACheckDigitEnable (p0);
			}
#pragma warning restore 0169
		}
	}
}
