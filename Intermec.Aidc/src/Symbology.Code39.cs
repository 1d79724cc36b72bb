/*
 * Exposes the Java Code39 settings object to C# as properties and methods, each of which calls the
 * matching Java method on the wrapped instance through the shared _members table. Each call names
 * its target by a constant "name.signature" key, passes arguments in a stack-allocated JNI
 * argument array and converts the result back. Strings cross as JNI local references that the
 * wrapper creates and then releases. In the other direction, each static Get...Handler lazily
 * builds and caches a delegate around an n_ method. That delegate is registered for managed
 * subclasses that override the virtual member, so Java calls back into C#. Getters and setters
 * share no managed state: every read goes to the Java object, so a value read back is whatever
 * Java stored.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace Intermec.Aidc {
	public partial class Symbology : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Code39", DoNotGenerateAcw=true)]
		public partial class Code39 : global::Java.Lang.Object {
			static Delegate cb_getCodeMark;
			static Delegate cb_getFullAsciiConversion;
			static Delegate cb_getLength1;
			static Delegate cb_getLength2;
			static Delegate cb_getLength3;
			static Delegate cb_getLengthMode;
			static Delegate cb_getReaderTolerance;
			static Delegate cb_getReadingRange;
			static Delegate cb_getStartCharacter;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_getVerifyCheckDigit;
			static Delegate cb_isEnabled;
			static Delegate cb_isStartStopTransmissionEnabled;
			static Delegate cb_isTransmitCheckDigitEnabled;
			static Delegate cb_isUnconventionalCode39Enabled;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setFullAsciiConversion_I;
			static Delegate cb_setLength1_I;
			static Delegate cb_setLength2_I;
			static Delegate cb_setLength3_I;
			static Delegate cb_setLengthMode_I;
			static Delegate cb_setReaderTolerance_I;
			static Delegate cb_setReadingRange_I;
			static Delegate cb_setStartCharacter_I;
			static Delegate cb_setStartStopTransmissionEnable_Z;
			static Delegate cb_setTransmitCheckDigitEnable_Z;
			static Delegate cb_setUnconventionalCode39Enable_Z;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate cb_setVerifyCheckDigit_I;

			/// <summary>
			/// Hands out the raw JNI class handle that _members resolved for the Java Code39 class,
			/// the same handle ThresholdClass returns.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies the base class with the member table that every property and method here
			/// uses to find and invoke Java methods on this class. It is hidden from the debugger
			/// and from editor completion because it is plumbing, not settings.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, tells the base Java.Lang.Object which Java class and
			/// which managed type bind directly to each other, which the runtime uses when choosing
			/// how to dispatch calls.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type paired with ThresholdClass; both come from the same _members table,
			/// so they always describe the same binding.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference. transfer says whether this wrapper takes over the
			/// handle (for example TransferLocalRef) or must make its own reference
			/// (DoNotTransfer).
			/// </summary>
			protected Code39 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate on first use and keeps it in the static cb_getCodeMark field.
			/// Later registrations therefore reuse one instance, and the static reference keeps the
			/// delegate alive while Java may still call it. JNINativeWrapper.CreateDelegate wraps
			/// n_GetCodeMark so that a managed exception is reported to Java instead of crossing
			/// the native boundary unhandled.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark is null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Entry point Java calls. It resolves the managed peer from the Java this reference
			/// with DoNotTransfer, because that reference belongs to the JNI caller. It then
			/// returns the managed CodeMark as a new Java string local reference, which becomes
			/// Java's return value.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.CodeMark);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Same lazy-create-and-cache pattern as GetGetCodeMarkHandler, for the
			/// one-string-argument setter callback.
			/// </summary>
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ is null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Java passes the new value as native_p0. GetString copies it with DoNotTransfer,
			/// because the caller owns its argument references. A null Java string arrives here as
			/// a null p0 and is assigned as is.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0!;
			}
#pragma warning restore 0169

			/// <summary>
			/// String setting read and written on the Java object; nothing is cached in C#, so each
			/// get is a fresh JNI call.
			/// </summary>
			public virtual unsafe string? CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getCodeMark' and count(parameter)=0]"
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					// Key that _members uses to find the Java method: method name, a dot, then the
					// JNI signature, here no arguments returning java.lang.String. It must match
					// the Java declaration exactly, or the lookup fails at call time.
					const string __id = "getCodeMark.()Ljava/lang/String;";
					try {
						// Returns a JniObjectReference to the result, which is a JNI local
						// reference that must be released.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef lets GetString copy the characters and then delete the
						// local reference, so repeated reads do not pile up local refs. A null
						// Java result comes back as null.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// Signature for a void method taking one java.lang.String.
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// The Java string is created before the try so the finally block can release
					// it even if the Java call throws.
					var native_p0 = JNIEnv.NewString (value);
					try {
						// One slot, because setCodeMark takes a single argument; the memory lives
						// only for this call.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Frees the local reference made by NewString. JNI local reference tables
						// are limited, so a setter called in a loop would exhaust them without
						// this step.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Lazily creates and caches the callback delegate for isEnabled; the delegate type
			/// matches a call that takes environment and this pointers and returns a boolean.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled is null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Java-side entry that resolves the managed peer and returns its possibly overridden
			/// IsEnabled value.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only here. It is changed through SetEnable, so the pairing exists only in the
			/// Java methods, and a read after SetEnable(true) returns whatever Java then reports.
			/// </summary>
			public virtual unsafe bool IsEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='isEnabled' and count(parameter)=0]"
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					try {
						// The Java boolean is returned directly as a C# bool; no reference is
						// created, so nothing needs releasing.
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for isStartStopTransmissionEnabled on first request.
			/// </summary>
			static Delegate GetIsStartStopTransmissionEnabledHandler ()
			{
				if (cb_isStartStopTransmissionEnabled is null)
					cb_isStartStopTransmissionEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStartStopTransmissionEnabled);
				return cb_isStartStopTransmissionEnabled;
			}

			/// <summary>
			/// Forwards Java's call to the managed IsStartStopTransmissionEnabled, which a subclass
			/// may override.
			/// </summary>
			static bool n_IsStartStopTransmissionEnabled (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsStartStopTransmissionEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only flag whose writer is SetStartStopTransmissionEnable. Reads always go to
			/// Java, so they reflect the last value Java accepted.
			/// </summary>
			public virtual unsafe bool IsStartStopTransmissionEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='isStartStopTransmissionEnabled' and count(parameter)=0]"
				[Register ("isStartStopTransmissionEnabled", "()Z", "GetIsStartStopTransmissionEnabledHandler")]
				get {
					// Key for a no-argument Java method returning boolean.
					const string __id = "isStartStopTransmissionEnabled.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for isTransmitCheckDigitEnabled on first request.
			/// </summary>
			static Delegate GetIsTransmitCheckDigitEnabledHandler ()
			{
				if (cb_isTransmitCheckDigitEnabled is null)
					cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTransmitCheckDigitEnabled);
				return cb_isTransmitCheckDigitEnabled;
			}

			/// <summary>
			/// Forwards Java's call to the managed property, using the peer found for the Java this
			/// reference.
			/// </summary>
			static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsTransmitCheckDigitEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only boolean taken straight from the Java object on every access.
			/// </summary>
			public virtual unsafe bool IsTransmitCheckDigitEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='isTransmitCheckDigitEnabled' and count(parameter)=0]"
				[Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
				get {
					// Key for a no-argument boolean getter.
					const string __id = "isTransmitCheckDigitEnabled.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for isUnconventionalCode39Enabled on first request.
			/// </summary>
			static Delegate GetIsUnconventionalCode39EnabledHandler ()
			{
				if (cb_isUnconventionalCode39Enabled is null)
					cb_isUnconventionalCode39Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUnconventionalCode39Enabled);
				return cb_isUnconventionalCode39Enabled;
			}

			/// <summary>
			/// Resolves the peer without taking ownership of the Java reference and returns its
			/// property value.
			/// </summary>
			static bool n_IsUnconventionalCode39Enabled (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsUnconventionalCode39Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only boolean read from Java each time; no managed copy exists to go stale.
			/// </summary>
			public virtual unsafe bool IsUnconventionalCode39Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='isUnconventionalCode39Enabled' and count(parameter)=0]"
				[Register ("isUnconventionalCode39Enabled", "()Z", "GetIsUnconventionalCode39EnabledHandler")]
				get {
					// Key for the no-argument boolean method isUnconventionalCode39Enabled.
					const string __id = "isUnconventionalCode39Enabled.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the int-returning callback delegate for getLength1.
			/// </summary>
			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 is null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength1);
				return cb_getLength1;
			}

			/// <summary>
			/// Java-side entry that forwards to the managed Length1 getter, which a subclass may
			/// override.
			/// </summary>
			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Length1;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Caches the one-int-argument callback delegate for setLength1.
			/// </summary>
			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I is null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength1_I);
				return cb_setLength1_I;
			}

			/// <summary>
			/// Applies Java's int argument through the managed Length1 setter, so an override sees
			/// the call.
			/// </summary>
			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Length1 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// First of three length settings; each maps to its own Java getter and setter pair.
			/// </summary>
			public virtual unsafe int Length1 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getLength1' and count(parameter)=0]"
				[Register ("getLength1", "()I", "GetGetLength1Handler")]
				get {
					// Key for a no-argument method returning a Java int.
					const string __id = "getLength1.()I";
					try {
						// Java int maps one-to-one onto C# int, so the value is returned
						// unchanged.
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setLength1' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
				set {
					// Key for a void method taking one Java int.
					const string __id = "setLength1.(I)V";
					try {
						// No range check is made in C#. Any int, including zero or a negative
						// number, goes to Java, which alone decides whether it is accepted.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for getLength2.
			/// </summary>
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 is null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength2);
				return cb_getLength2;
			}

			/// <summary>
			/// Forwards Java's call to the managed Length2 getter.
			/// </summary>
			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Length2;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for setLength2.
			/// </summary>
			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I is null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength2_I);
				return cb_setLength2_I;
			}

			/// <summary>
			/// Passes Java's int to the managed Length2 setter.
			/// </summary>
			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Length2 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Second length setting, with the same pass-through int behaviour as Length1.
			/// </summary>
			public virtual unsafe int Length2 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getLength2' and count(parameter)=0]"
				[Register ("getLength2", "()I", "GetGetLength2Handler")]
				get {
					// Key for the int getter getLength2.
					const string __id = "getLength2.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setLength2' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
				set {
					// Key for the int setter setLength2.
					const string __id = "setLength2.(I)V";
					try {
						// One argument slot for the new length, passed to Java without checking.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for getLength3.
			/// </summary>
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 is null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength3);
				return cb_getLength3;
			}

			/// <summary>
			/// Forwards Java's call to the managed Length3 getter.
			/// </summary>
			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Length3;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for setLength3.
			/// </summary>
			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I is null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength3_I);
				return cb_setLength3_I;
			}

			/// <summary>
			/// Passes Java's int to the managed Length3 setter.
			/// </summary>
			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Length3 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Third length setting, again a direct int pass-through to Java.
			/// </summary>
			public virtual unsafe int Length3 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getLength3' and count(parameter)=0]"
				[Register ("getLength3", "()I", "GetGetLength3Handler")]
				get {
					// Key for the int getter getLength3.
					const string __id = "getLength3.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setLength3' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
				set {
					// Key for the int setter setLength3.
					const string __id = "setLength3.(I)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the string-returning callback delegate for getUserDefinedSymbologyId.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId is null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Returns the managed value to Java as a new Java string local reference, as
			/// n_GetCodeMark does.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Caches the string-argument callback delegate for setUserDefinedSymbologyId.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ is null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies Java's string argument without taking ownership and hands it to the managed
			/// setter.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0!;
			}
#pragma warning restore 0169

			/// <summary>
			/// String setting with the same marshalling as CodeMark: local references are created
			/// and released on every call.
			/// </summary>
			public virtual unsafe string? UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					// Key for a no-argument method returning java.lang.String.
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef frees the returned local reference once its characters
						// are copied.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					// The Java string is created outside the try so the finally block always frees
					// it.
					var native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Releases the argument string whether or not the Java call succeeded.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for getFullAsciiConversion, which returns an int rather
			/// than a boolean.
			/// </summary>
			static Delegate GetGetFullAsciiConversionHandler ()
			{
				if (cb_getFullAsciiConversion is null)
					cb_getFullAsciiConversion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFullAsciiConversion);
				return cb_getFullAsciiConversion;
			}

			/// <summary>
			/// Forwards Java's call to the managed GetFullAsciiConversion method, which a subclass
			/// may override.
			/// </summary>
			static int n_GetFullAsciiConversion (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetFullAsciiConversion ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getFullAsciiConversion' and count(parameter)=0]"
			[Register ("getFullAsciiConversion", "()I", "GetGetFullAsciiConversionHandler")]
			public virtual unsafe int GetFullAsciiConversion ()
			{
				// Returns the raw int; its meaning is defined by the Java side, and this wrapper
				// neither maps nor checks it.
				const string __id = "getFullAsciiConversion.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for getLengthMode.
			/// </summary>
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode is null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthMode);
				return cb_getLengthMode;
			}

			/// <summary>
			/// Forwards Java's call to the managed GetLengthMode method.
			/// </summary>
			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetLengthMode ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getLengthMode' and count(parameter)=0]"
			[Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				// Returns the Java mode code unchanged. It is written through SetLengthMode, not
				// through a property.
				const string __id = "getLengthMode.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for getReaderTolerance.
			/// </summary>
			static Delegate GetGetReaderToleranceHandler ()
			{
				if (cb_getReaderTolerance is null)
					cb_getReaderTolerance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReaderTolerance);
				return cb_getReaderTolerance;
			}

			/// <summary>
			/// Forwards Java's call to the managed GetReaderTolerance method.
			/// </summary>
			static int n_GetReaderTolerance (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetReaderTolerance ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getReaderTolerance' and count(parameter)=0]"
			[Register ("getReaderTolerance", "()I", "GetGetReaderToleranceHandler")]
			public virtual unsafe int GetReaderTolerance ()
			{
				// Reads the tolerance as a plain int from Java each time.
				const string __id = "getReaderTolerance.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for getReadingRange.
			/// </summary>
			static Delegate GetGetReadingRangeHandler ()
			{
				if (cb_getReadingRange is null)
					cb_getReadingRange = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReadingRange);
				return cb_getReadingRange;
			}

			/// <summary>
			/// Forwards Java's call to the managed GetReadingRange method.
			/// </summary>
			static int n_GetReadingRange (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetReadingRange ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getReadingRange' and count(parameter)=0]"
			[Register ("getReadingRange", "()I", "GetGetReadingRangeHandler")]
			public virtual unsafe int GetReadingRange ()
			{
				// Reads the reading range as a plain int from Java on every call.
				const string __id = "getReadingRange.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for getStartCharacter.
			/// </summary>
			static Delegate GetGetStartCharacterHandler ()
			{
				if (cb_getStartCharacter is null)
					cb_getStartCharacter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStartCharacter);
				return cb_getStartCharacter;
			}

			/// <summary>
			/// Forwards Java's call to the managed GetStartCharacter method.
			/// </summary>
			static int n_GetStartCharacter (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetStartCharacter ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getStartCharacter' and count(parameter)=0]"
			[Register ("getStartCharacter", "()I", "GetGetStartCharacterHandler")]
			public virtual unsafe int GetStartCharacter ()
			{
				// The value travels as a Java int, not a char, and is returned without conversion.
				const string __id = "getStartCharacter.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for getVerifyCheckDigit.
			/// </summary>
			static Delegate GetGetVerifyCheckDigitHandler ()
			{
				if (cb_getVerifyCheckDigit is null)
					cb_getVerifyCheckDigit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVerifyCheckDigit);
				return cb_getVerifyCheckDigit;
			}

			/// <summary>
			/// Forwards Java's call to the managed GetVerifyCheckDigit method.
			/// </summary>
			static int n_GetVerifyCheckDigit (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetVerifyCheckDigit ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='getVerifyCheckDigit' and count(parameter)=0]"
			[Register ("getVerifyCheckDigit", "()I", "GetGetVerifyCheckDigitHandler")]
			public virtual unsafe int GetVerifyCheckDigit ()
			{
				// Returns an int code rather than a boolean, so callers must compare it against
				// the values Java uses.
				const string __id = "getVerifyCheckDigit.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the boolean-argument callback delegate for setEnable.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z is null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Passes Java's boolean to the managed SetEnable, so a subclass override runs.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// Key for a void method taking one Java boolean; IsEnabled reads the matching
				// value.
				const string __id = "setEnable.(Z)V";
				try {
					// The single boolean is packed into a one-slot argument array on the stack.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the int-argument callback delegate for setFullAsciiConversion.
			/// </summary>
			static Delegate GetSetFullAsciiConversion_IHandler ()
			{
				if (cb_setFullAsciiConversion_I is null)
					cb_setFullAsciiConversion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFullAsciiConversion_I);
				return cb_setFullAsciiConversion_I;
			}

			/// <summary>
			/// Passes Java's int to the managed SetFullAsciiConversion.
			/// </summary>
			static void n_SetFullAsciiConversion_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetFullAsciiConversion (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setFullAsciiConversion' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFullAsciiConversion", "(I)V", "GetSetFullAsciiConversion_IHandler")]
			public virtual unsafe void SetFullAsciiConversion (int p0)
			{
				// Key for the writer that GetFullAsciiConversion reads back. The int is sent
				// unchecked.
				const string __id = "setFullAsciiConversion.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the int-argument callback delegate for setLengthMode.
			/// </summary>
			static Delegate GetSetLengthMode_IHandler ()
			{
				if (cb_setLengthMode_I is null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLengthMode_I);
				return cb_setLengthMode_I;
			}

			/// <summary>
			/// Passes Java's int to the managed SetLengthMode.
			/// </summary>
			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetLengthMode (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setLengthMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0)
			{
				// Key for the writer paired with GetLengthMode. Java alone decides how the mode
				// relates to Length1 through Length3.
				const string __id = "setLengthMode.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the int-argument callback delegate for setReaderTolerance.
			/// </summary>
			static Delegate GetSetReaderTolerance_IHandler ()
			{
				if (cb_setReaderTolerance_I is null)
					cb_setReaderTolerance_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReaderTolerance_I);
				return cb_setReaderTolerance_I;
			}

			/// <summary>
			/// Passes Java's int to the managed SetReaderTolerance.
			/// </summary>
			static void n_SetReaderTolerance_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetReaderTolerance (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setReaderTolerance' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReaderTolerance", "(I)V", "GetSetReaderTolerance_IHandler")]
			public virtual unsafe void SetReaderTolerance (int p0)
			{
				// Key for the writer paired with GetReaderTolerance; the value is forwarded as
				// given.
				const string __id = "setReaderTolerance.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the int-argument callback delegate for setReadingRange.
			/// </summary>
			static Delegate GetSetReadingRange_IHandler ()
			{
				if (cb_setReadingRange_I is null)
					cb_setReadingRange_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReadingRange_I);
				return cb_setReadingRange_I;
			}

			/// <summary>
			/// Passes Java's int to the managed SetReadingRange.
			/// </summary>
			static void n_SetReadingRange_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetReadingRange (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setReadingRange' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReadingRange", "(I)V", "GetSetReadingRange_IHandler")]
			public virtual unsafe void SetReadingRange (int p0)
			{
				// Key for the writer paired with GetReadingRange; no managed bounds are applied.
				const string __id = "setReadingRange.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the int-argument callback delegate for setStartCharacter.
			/// </summary>
			static Delegate GetSetStartCharacter_IHandler ()
			{
				if (cb_setStartCharacter_I is null)
					cb_setStartCharacter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStartCharacter_I);
				return cb_setStartCharacter_I;
			}

			/// <summary>
			/// Passes Java's int to the managed SetStartCharacter.
			/// </summary>
			static void n_SetStartCharacter_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetStartCharacter (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setStartCharacter' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setStartCharacter", "(I)V", "GetSetStartCharacter_IHandler")]
			public virtual unsafe void SetStartCharacter (int p0)
			{
				// Key for the writer paired with GetStartCharacter. The value is an int code,
				// matching the getter's type.
				const string __id = "setStartCharacter.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the boolean-argument callback delegate for setStartStopTransmissionEnable.
			/// </summary>
			static Delegate GetSetStartStopTransmissionEnable_ZHandler ()
			{
				if (cb_setStartStopTransmissionEnable_Z is null)
					cb_setStartStopTransmissionEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStartStopTransmissionEnable_Z);
				return cb_setStartStopTransmissionEnable_Z;
			}

			/// <summary>
			/// Passes Java's boolean to the managed SetStartStopTransmissionEnable.
			/// </summary>
			static void n_SetStartStopTransmissionEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetStartStopTransmissionEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setStartStopTransmissionEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setStartStopTransmissionEnable", "(Z)V", "GetSetStartStopTransmissionEnable_ZHandler")]
			public virtual unsafe void SetStartStopTransmissionEnable (bool p0)
			{
				// Key for the writer whose value IsStartStopTransmissionEnabled reads back.
				const string __id = "setStartStopTransmissionEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The boolean goes to Java as the only argument. As in the other setters,
					// nothing is allocated on the JNI side, so there is nothing to release
					// afterwards.
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
	}
}
#pragma warning restore 1591
