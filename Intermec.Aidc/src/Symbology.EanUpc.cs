/*
 * Wraps the Java EAN/UPC symbology settings object so .NET code can read and change those settings
 * through properties on a nested peer class. Each property read or write calls the matching Java
 * method through the class's member table, which is keyed by a "name.signature" id. Strings are
 * converted between Java and .NET on the way, and every JNI local reference the wrapper creates is
 * released. Next to most properties sit a static handler factory and a static callback. When Java
 * calls such a method on an object whose managed type overrides the property, the factory supplies
 * a cached delegate, and the callback finds the managed peer and forwards the call to the
 * property. Only those delegates are kept on the .NET side, so every property access is a new call
 * into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	public partial class Symbology : global::Java.Lang.Object {

		public partial class EanUpc : global::Java.Lang.Object {
			/// <summary>
			/// Read and write both go straight to the Java object and nothing is kept on the
			/// managed side. A value changed on the Java side therefore shows up at the next read.
			/// </summary>
			public virtual unsafe string Ean13CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='getEan13CodeMark' and count(parameter)=0]"
				[Register ("getEan13CodeMark", "()Ljava/lang/String;", "GetGetEan13CodeMarkHandler")]
				get {
					// The text before the dot is the Java method name and the rest is its JNI
					// signature: no parameters, returns java.lang.String. It has to match the Java
					// method exactly, or the method lookup fails the first time this getter runs.
					const string __id = "getEan13CodeMark.()Ljava/lang/String;";
					// No arguments are passed, so the argument pointer is null. The result is a
					// JNI local reference owned by the current thread's frame.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the local reference to GetString, which builds the
					// .NET string and then deletes the reference, so __rm must not be used after
					// this line. The trailing ! only silences the nullable warning and adds no
					// runtime check.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
				// The setter is registered separately from the getter: setEan13CodeMark takes one
				// String and returns void, and its handler name points at the factory used when a
				// managed subclass overrides this setter.
				[Register ("setEan13CodeMark", "(Ljava/lang/String;)V", "GetSetEan13CodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setEan13CodeMark.(Ljava/lang/String;)V";
					// NewString creates a Java string from the .NET value as a local reference,
					// and this method owns that reference until the finally block deletes it.
					var native_value = global::Android.Runtime.JNIEnv.NewString (value);
					// The try/finally makes sure the local reference is deleted even when the Java
					// call throws, so repeated sets do not pile up references in the thread's
					// local reference table.
					try {
						// One slot because the Java setter takes exactly one parameter. The buffer
						// lives on the stack only for this call, which is why the property is
						// marked unsafe.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// Virtual dispatch resolves the method on the Java object's actual class,
						// so a Java-side override of setEan13CodeMark is the one that runs.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Deleting the local reference after the call does not affect the Java
						// string if the Java method stored it somewhere, because Java holds its
						// own reference.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate for n_GetEan13UserDefinedSymId on first use and caches it in a
			/// static field, so every later request gets the same instance. The cast fixes the
			/// shape the native bridge sees, two pointers in and one pointer out, and must match
			/// the callback's parameter and return types.
			/// </summary>
			static Delegate GetGetEan13UserDefinedSymIdHandler ()
			{
				// This is a plain null check followed by an assignment with no lock. Once the
				// field is set, the cached delegate is returned unchanged.
				if (cb_getEan13UserDefinedSymId == null)
					cb_getEan13UserDefinedSymId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEan13UserDefinedSymId);
				return cb_getEan13UserDefinedSymId;
			}

			/// <summary>
			/// Entry point used when Java calls getEan13UserDefinedSymId on an object backed by a
			/// managed subclass. jnienv is the calling thread's JNI environment, and native__this
			/// is the Java object being called.
			/// </summary>
			static IntPtr n_GetEan13UserDefinedSymId (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because native__this belongs to the caller's JNI frame: GetObject
				// finds or creates the managed peer without taking ownership of the reference. The
				// ! assumes a peer is always found.
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reading the virtual property runs the managed override. NewString turns its
				// result into a new Java string reference, which JNI passes back to the Java
				// caller as the return value.
				return JNIEnv.NewString (__this.Ean13UserDefinedSymId);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching as the getter factory, but the delegate type takes three pointers
			/// and returns nothing, matching n_SetEan13UserDefinedSymId_Ljava_lang_String_.
			/// </summary>
			static Delegate GetSetEan13UserDefinedSymId_Ljava_lang_String_Handler ()
			{
				if (cb_setEan13UserDefinedSymId_Ljava_lang_String_ == null)
					cb_setEan13UserDefinedSymId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEan13UserDefinedSymId_Ljava_lang_String_);
				return cb_setEan13UserDefinedSymId_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point when Java calls setEan13UserDefinedSymId on a managed-backed object.
			/// native_p0 is the Java String argument.
			/// </summary>
			static void n_SetEan13UserDefinedSymId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// DoNotTransfer because the argument reference belongs to Java's call frame.
				// GetString reads it into a .NET string and leaves the reference for Java to
				// release.
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigning through the property, not a field, makes the managed override of the
				// setter run with the converted value.
				__this.Ean13UserDefinedSymId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same get/set shape as Ean13CodeMark, but bound to getEan13UserDefinedSymId and
			/// setEan13UserDefinedSymId. Both directions are also reachable from Java through the
			/// two callbacks above.
			/// </summary>
			public virtual unsafe string Ean13UserDefinedSymId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='getEan13UserDefinedSymId' and count(parameter)=0]"
				[Register ("getEan13UserDefinedSymId", "()Ljava/lang/String;", "GetGetEan13UserDefinedSymIdHandler")]
				get {
					// The id must stay in step with the Register attribute above. Both name the
					// same Java method and signature.
					const string __id = "getEan13UserDefinedSymId.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Ownership of the returned local reference moves into GetString, which
					// converts it and deletes it in one step.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
				[Register ("setEan13UserDefinedSymId", "(Ljava/lang/String;)V", "GetSetEan13UserDefinedSymId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setEan13UserDefinedSymId.(Ljava/lang/String;)V";
					// A local reference created here is deleted in the finally block below,
					// whether or not the Java call succeeds.
					var native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// The single argument slot carries the Java string reference. The Java
						// method returns void, so there is no result to convert.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Factory for the Ean8CodeMark getter callback. The delegate is created once and then
			/// reused from the static cache.
			/// </summary>
			static Delegate GetGetEan8CodeMarkHandler ()
			{
				if (cb_getEan8CodeMark == null)
					cb_getEan8CodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEan8CodeMark);
				return cb_getEan8CodeMark;
			}

			/// <summary>
			/// Finds the managed peer for the Java object and returns its Ean8CodeMark as a new
			/// Java string reference.
			/// </summary>
			static IntPtr n_GetEan8CodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// If a managed override is in place it decides the value. Otherwise the property's
				// getter calls back into Java.
				return JNIEnv.NewString (__this.Ean8CodeMark);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Factory for the Ean8CodeMark setter callback, using the three-pointer, no-result
			/// delegate shape.
			/// </summary>
			static Delegate GetSetEan8CodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setEan8CodeMark_Ljava_lang_String_ == null)
					cb_setEan8CodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEan8CodeMark_Ljava_lang_String_);
				return cb_setEan8CodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the incoming Java string without taking ownership of it and stores it
			/// through the managed property.
			/// </summary>
			static void n_SetEan8CodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Ean8CodeMark = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// EAN-8 counterpart of Ean13CodeMark. It is a separate Java getter/setter pair, so
			/// setting one code mark does not touch the other in this code.
			/// </summary>
			public virtual unsafe string Ean8CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='getEan8CodeMark' and count(parameter)=0]"
				[Register ("getEan8CodeMark", "()Ljava/lang/String;", "GetGetEan8CodeMarkHandler")]
				get {
					// No parameters, String result. The id is used as the cache key for the
					// resolved Java method.
					const string __id = "getEan8CodeMark.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
				[Register ("setEan8CodeMark", "(Ljava/lang/String;)V", "GetSetEan8CodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setEan8CodeMark.(Ljava/lang/String;)V";
					// The same create, pass, delete sequence as the other string setters. The Java
					// string exists as a local reference only for the duration of the call.
					var native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Factory for the Ean8UserDefinedSymId getter callback, cached after the first call.
			/// </summary>
			static Delegate GetGetEan8UserDefinedSymIdHandler ()
			{
				if (cb_getEan8UserDefinedSymId == null)
					cb_getEan8UserDefinedSymId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEan8UserDefinedSymId);
				return cb_getEan8UserDefinedSymId;
			}

			/// <summary>
			/// Forwards a Java call of getEan8UserDefinedSymId to the managed property and returns
			/// the result as a new Java string reference.
			/// </summary>
			static IntPtr n_GetEan8UserDefinedSymId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.Ean8UserDefinedSymId);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Factory for the Ean8UserDefinedSymId setter callback.
			/// </summary>
			static Delegate GetSetEan8UserDefinedSymId_Ljava_lang_String_Handler ()
			{
				if (cb_setEan8UserDefinedSymId_Ljava_lang_String_ == null)
					cb_setEan8UserDefinedSymId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEan8UserDefinedSymId_Ljava_lang_String_);
				return cb_setEan8UserDefinedSymId_Ljava_lang_String_;
			}

			/// <summary>
			/// The Java argument stays owned by the caller, and only the converted .NET string is
			/// handed to the property.
			/// </summary>
			static void n_SetEan8UserDefinedSymId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Ean8UserDefinedSymId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// EAN-8 user-defined symbology id, read and written through its own Java accessor
			/// pair.
			/// </summary>
			public virtual unsafe string Ean8UserDefinedSymId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='getEan8UserDefinedSymId' and count(parameter)=0]"
				[Register ("getEan8UserDefinedSymId", "()Ljava/lang/String;", "GetGetEan8UserDefinedSymIdHandler")]
				get {
					const string __id = "getEan8UserDefinedSymId.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
				[Register ("setEan8UserDefinedSymId", "(Ljava/lang/String;)V", "GetSetEan8UserDefinedSymId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setEan8UserDefinedSymId.(Ljava/lang/String;)V";
					// Example: setting the property to a two-character string creates one Java
					// string, passes it in slot 0, and deletes that reference after
					// setEan8UserDefinedSymId returns or throws.
					var native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Factory for the add-on 2 digits callback. Its delegate shape returns a boolean
			/// instead of a pointer.
			/// </summary>
			static Delegate GetIsAddOn2DigitsEnabledHandler ()
			{
				if (cb_isAddOn2DigitsEnabled == null)
					cb_isAddOn2DigitsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAddOn2DigitsEnabled);
				return cb_isAddOn2DigitsEnabled;
			}

			/// <summary>
			/// The boolean is returned directly, so unlike the string callbacks no Java reference
			/// is created or released.
			/// </summary>
			static bool n_IsAddOn2DigitsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsAddOn2DigitsEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only from .NET: only a getter is registered. Each read is a fresh Java call and
			/// the result is not cached.
			/// </summary>
			public virtual unsafe bool IsAddOn2DigitsEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isAddOn2DigitsEnabled' and count(parameter)=0]"
				[Register ("isAddOn2DigitsEnabled", "()Z", "GetIsAddOn2DigitsEnabledHandler")]
				get {
					// The signature ()Z means no parameters and a Java boolean result.
					const string __id = "isAddOn2DigitsEnabled.()Z";
					// InvokeVirtualBooleanMethod returns a plain bool with no reference to
					// release, so the value is returned as it comes.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsAddOn5DigitsEnabledHandler ()
			{
				if (cb_isAddOn5DigitsEnabled == null)
					cb_isAddOn5DigitsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAddOn5DigitsEnabled);
				return cb_isAddOn5DigitsEnabled;
			}

			/// <summary>
			/// Forwards a Java call of isAddOn5DigitsEnabled to the managed property of the peer
			/// found for native__this.
			/// </summary>
			static bool n_IsAddOn5DigitsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsAddOn5DigitsEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read separately from the 2-digit add-on flag. This code never combines the two
			/// flags, so callers must check each one they care about.
			/// </summary>
			public virtual unsafe bool IsAddOn5DigitsEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isAddOn5DigitsEnabled' and count(parameter)=0]"
				[Register ("isAddOn5DigitsEnabled", "()Z", "GetIsAddOn5DigitsEnabledHandler")]
				get {
					const string __id = "isAddOn5DigitsEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsEan13CheckDigitEnabledHandler ()
			{
				if (cb_isEan13CheckDigitEnabled == null)
					cb_isEan13CheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEan13CheckDigitEnabled);
				return cb_isEan13CheckDigitEnabled;
			}

			/// <summary>
			/// Returns the managed property's value for the Java object, letting a managed override
			/// answer isEan13CheckDigitEnabled.
			/// </summary>
			static bool n_IsEan13CheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEan13CheckDigitEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reports whether the EAN-13 check digit option is set on the Java side, read fresh on
			/// every access.
			/// </summary>
			public virtual unsafe bool IsEan13CheckDigitEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isEan13CheckDigitEnabled' and count(parameter)=0]"
				[Register ("isEan13CheckDigitEnabled", "()Z", "GetIsEan13CheckDigitEnabledHandler")]
				get {
					const string __id = "isEan13CheckDigitEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsEan13EnabledHandler ()
			{
				if (cb_isEan13Enabled == null)
					cb_isEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEan13Enabled);
				return cb_isEan13Enabled;
			}

			static bool n_IsEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEan13Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reports whether EAN-13 is enabled. The check digit, code mark and conversion
			/// settings are read through their own properties and not derived from this one.
			/// </summary>
			public virtual unsafe bool IsEan13Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isEan13Enabled' and count(parameter)=0]"
				[Register ("isEan13Enabled", "()Z", "GetIsEan13EnabledHandler")]
				get {
					const string __id = "isEan13Enabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsEan8CheckDigitEnabledHandler ()
			{
				if (cb_isEan8CheckDigitEnabled == null)
					cb_isEan8CheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEan8CheckDigitEnabled);
				return cb_isEan8CheckDigitEnabled;
			}

			static bool n_IsEan8CheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEan8CheckDigitEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// EAN-8 check digit flag, read through its own Java method with the same ()Z signature
			/// as the other flags.
			/// </summary>
			public virtual unsafe bool IsEan8CheckDigitEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isEan8CheckDigitEnabled' and count(parameter)=0]"
				[Register ("isEan8CheckDigitEnabled", "()Z", "GetIsEan8CheckDigitEnabledHandler")]
				get {
					const string __id = "isEan8CheckDigitEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsEan8EnabledHandler ()
			{
				if (cb_isEan8Enabled == null)
					cb_isEan8Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEan8Enabled);
				return cb_isEan8Enabled;
			}

			static bool n_IsEan8Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEan8Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// EAN-8 enable flag. It is independent in this code of IsEan8XmitAsEan13Enabled below.
			/// </summary>
			public virtual unsafe bool IsEan8Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isEan8Enabled' and count(parameter)=0]"
				[Register ("isEan8Enabled", "()Z", "GetIsEan8EnabledHandler")]
				get {
					const string __id = "isEan8Enabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsEan8XmitAsEan13EnabledHandler ()
			{
				if (cb_isEan8XmitAsEan13Enabled == null)
					cb_isEan8XmitAsEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEan8XmitAsEan13Enabled);
				return cb_isEan8XmitAsEan13Enabled;
			}

			static bool n_IsEan8XmitAsEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEan8XmitAsEan13Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads the Java isEan8XmitAsEan13Enabled flag. The result is only reported here and
			/// is not applied to any data by this class.
			/// </summary>
			public virtual unsafe bool IsEan8XmitAsEan13Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isEan8XmitAsEan13Enabled' and count(parameter)=0]"
				[Register ("isEan8XmitAsEan13Enabled", "()Z", "GetIsEan8XmitAsEan13EnabledHandler")]
				get {
					const string __id = "isEan8XmitAsEan13Enabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsGtinCompliantEnabledHandler ()
			{
				if (cb_isGtinCompliantEnabled == null)
					cb_isGtinCompliantEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGtinCompliantEnabled);
				return cb_isGtinCompliantEnabled;
			}

			static bool n_IsGtinCompliantEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsGtinCompliantEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads the Java isGtinCompliantEnabled flag as a bool on every access.
			/// </summary>
			public virtual unsafe bool IsGtinCompliantEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isGtinCompliantEnabled' and count(parameter)=0]"
				[Register ("isGtinCompliantEnabled", "()Z", "GetIsGtinCompliantEnabledHandler")]
				get {
					const string __id = "isGtinCompliantEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsIsbnConversionForEan13EnabledHandler ()
			{
				if (cb_isIsbnConversionForEan13Enabled == null)
					cb_isIsbnConversionForEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIsbnConversionForEan13Enabled);
				return cb_isIsbnConversionForEan13Enabled;
			}

			static bool n_IsIsbnConversionForEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsIsbnConversionForEan13Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// ISBN conversion flag for EAN-13. The ISMN and ISSN flags that follow are separate
			/// Java calls and are not implied by this one.
			/// </summary>
			public virtual unsafe bool IsIsbnConversionForEan13Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isIsbnConversionForEan13Enabled' and count(parameter)=0]"
				[Register ("isIsbnConversionForEan13Enabled", "()Z", "GetIsIsbnConversionForEan13EnabledHandler")]
				get {
					const string __id = "isIsbnConversionForEan13Enabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsIsmnConversionForEan13EnabledHandler ()
			{
				if (cb_isIsmnConversionForEan13Enabled == null)
					cb_isIsmnConversionForEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIsmnConversionForEan13Enabled);
				return cb_isIsmnConversionForEan13Enabled;
			}

			static bool n_IsIsmnConversionForEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsIsmnConversionForEan13Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// ISMN conversion flag for EAN-13, fetched from Java each time it is read.
			/// </summary>
			public virtual unsafe bool IsIsmnConversionForEan13Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isIsmnConversionForEan13Enabled' and count(parameter)=0]"
				[Register ("isIsmnConversionForEan13Enabled", "()Z", "GetIsIsmnConversionForEan13EnabledHandler")]
				get {
					const string __id = "isIsmnConversionForEan13Enabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsIssnConversionForEan13EnabledHandler ()
			{
				if (cb_isIssnConversionForEan13Enabled == null)
					cb_isIssnConversionForEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIssnConversionForEan13Enabled);
				return cb_isIssnConversionForEan13Enabled;
			}

			static bool n_IsIssnConversionForEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsIssnConversionForEan13Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// ISSN conversion flag for EAN-13, fetched from Java each time it is read.
			/// </summary>
			public virtual unsafe bool IsIssnConversionForEan13Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isIssnConversionForEan13Enabled' and count(parameter)=0]"
				[Register ("isIssnConversionForEan13Enabled", "()Z", "GetIsIssnConversionForEan13EnabledHandler")]
				get {
					const string __id = "isIssnConversionForEan13Enabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsUPCACheckDigitEnabledHandler ()
			{
				if (cb_isUPCACheckDigitEnabled == null)
					cb_isUPCACheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCACheckDigitEnabled);
				return cb_isUPCACheckDigitEnabled;
			}

			static bool n_IsUPCACheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsUPCACheckDigitEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// UPC-A check digit flag. It is separate from the UPC-E check digit flag further down.
			/// </summary>
			public virtual unsafe bool IsUPCACheckDigitEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCACheckDigitEnabled' and count(parameter)=0]"
				[Register ("isUPCACheckDigitEnabled", "()Z", "GetIsUPCACheckDigitEnabledHandler")]
				get {
					const string __id = "isUPCACheckDigitEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsUPCAEnabledHandler ()
			{
				if (cb_isUPCAEnabled == null)
					cb_isUPCAEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCAEnabled);
				return cb_isUPCAEnabled;
			}

			static bool n_IsUPCAEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsUPCAEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// UPC-A enable flag, read-only from .NET like the other boolean settings here.
			/// </summary>
			public virtual unsafe bool IsUPCAEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCAEnabled' and count(parameter)=0]"
				[Register ("isUPCAEnabled", "()Z", "GetIsUPCAEnabledHandler")]
				get {
					const string __id = "isUPCAEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsUPCANumberSystemTransmissionEnabledHandler ()
			{
				if (cb_isUPCANumberSystemTransmissionEnabled == null)
					cb_isUPCANumberSystemTransmissionEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCANumberSystemTransmissionEnabled);
				return cb_isUPCANumberSystemTransmissionEnabled;
			}

			static bool n_IsUPCANumberSystemTransmissionEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsUPCANumberSystemTransmissionEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reports the Java isUPCANumberSystemTransmissionEnabled flag. The UPC-E counterpart
			/// has its own accessor.
			/// </summary>
			public virtual unsafe bool IsUPCANumberSystemTransmissionEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCANumberSystemTransmissionEnabled' and count(parameter)=0]"
				[Register ("isUPCANumberSystemTransmissionEnabled", "()Z", "GetIsUPCANumberSystemTransmissionEnabledHandler")]
				get {
					const string __id = "isUPCANumberSystemTransmissionEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsUPCAXmitAsEan13EnabledHandler ()
			{
				if (cb_isUPCAXmitAsEan13Enabled == null)
					cb_isUPCAXmitAsEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCAXmitAsEan13Enabled);
				return cb_isUPCAXmitAsEan13Enabled;
			}

			static bool n_IsUPCAXmitAsEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsUPCAXmitAsEan13Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads the Java isUPCAXmitAsEan13Enabled flag, in parallel with the EAN-8 flag of the
			/// same kind.
			/// </summary>
			public virtual unsafe bool IsUPCAXmitAsEan13Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCAXmitAsEan13Enabled' and count(parameter)=0]"
				[Register ("isUPCAXmitAsEan13Enabled", "()Z", "GetIsUPCAXmitAsEan13EnabledHandler")]
				get {
					const string __id = "isUPCAXmitAsEan13Enabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsUPCE1EnabledHandler ()
			{
				if (cb_isUPCE1Enabled == null)
					cb_isUPCE1Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCE1Enabled);
				return cb_isUPCE1Enabled;
			}

			static bool n_IsUPCE1Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsUPCE1Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads the Java isUPCE1Enabled flag. This code keeps it apart from IsUPCEEnabled.
			/// </summary>
			public virtual unsafe bool IsUPCE1Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCE1Enabled' and count(parameter)=0]"
				[Register ("isUPCE1Enabled", "()Z", "GetIsUPCE1EnabledHandler")]
				get {
					const string __id = "isUPCE1Enabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsUPCECheckDigitEnabledHandler ()
			{
				if (cb_isUPCECheckDigitEnabled == null)
					cb_isUPCECheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCECheckDigitEnabled);
				return cb_isUPCECheckDigitEnabled;
			}

			static bool n_IsUPCECheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsUPCECheckDigitEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// UPC-E check digit flag, read through isUPCECheckDigitEnabled with signature ()Z.
			/// </summary>
			public virtual unsafe bool IsUPCECheckDigitEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCECheckDigitEnabled' and count(parameter)=0]"
				[Register ("isUPCECheckDigitEnabled", "()Z", "GetIsUPCECheckDigitEnabledHandler")]
				get {
					const string __id = "isUPCECheckDigitEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			static Delegate GetIsUPCEEnabledHandler ()
			{
				if (cb_isUPCEEnabled == null)
					cb_isUPCEEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCEEnabled);
				return cb_isUPCEEnabled;
			}

			static bool n_IsUPCEEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsUPCEEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// UPC-E enable flag, a fresh Java call on every read.
			/// </summary>
			public virtual unsafe bool IsUPCEEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCEEnabled' and count(parameter)=0]"
				[Register ("isUPCEEnabled", "()Z", "GetIsUPCEEnabledHandler")]
				get {
					const string __id = "isUPCEEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Lazily creates and caches the delegate for n_IsUPCENumberSystemTransmissionEnabled
			/// using the same boolean-returning shape as the other flag factories.
			/// </summary>
			static Delegate GetIsUPCENumberSystemTransmissionEnabledHandler ()
			{
				if (cb_isUPCENumberSystemTransmissionEnabled == null)
					cb_isUPCENumberSystemTransmissionEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCENumberSystemTransmissionEnabled);
				return cb_isUPCENumberSystemTransmissionEnabled;
			}
#pragma warning restore 0169
		}
	}
}
