/*
 * Wraps the Java Symbology$Aztec settings object. It covers the same enable flag, code mark and
 * user-defined identifier as the other symbology wrappers, plus four Java boolean options: GS1-128
 * emulation, runes, structured append header transmission and structured append mode. Outgoing
 * calls go through _members with "name.signature" strings. String arguments become Java local
 * references that are freed in finally blocks, and string results are copied and released on
 * return. Incoming calls from Java reach the static n_ methods through delegates that the
 * Get...Handler methods create once and cache in the cb_ fields. Each n_ method finds the managed
 * wrapper and calls the virtual member, so managed overrides are honored.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
    public partial class Symbology
    {
        [global::Android.Runtime.RegisterAttribute("com/intermec/aidc/Symbology$Aztec", DoNotGenerateAcw = true)]
        public partial class Aztec : global::Java.Lang.Object
        {
            /// <summary>
            /// Callback delegate cache: each field starts null, is filled by its Get...Handler on
            /// the first request and is reused after that.
            /// </summary>
            private static Delegate cb_getCodeMark;
            private static Delegate cb_setCodeMark_Ljava_lang_String_;
            private static Delegate cb_isEnabled;
            private static Delegate cb_isGS1_128EmulationEnabled;
            private static Delegate cb_isRunesEnabled;
            private static Delegate cb_isStructuredAppendHeaderTransmissionEnabled;
            private static Delegate cb_isStructuredAppendModeEnabled;
            private static Delegate cb_getUserDefinedSymbologyId;
            private static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            private static Delegate cb_setEnable_Z;
            private static Delegate cb_setGS1_128EmulationEnable_Z;
            private static Delegate cb_setRunesEnable_Z;
            private static Delegate cb_setStructuredAppendHeaderTransmissionEnable_Z;
            private static Delegate cb_setStructuredAppendModeEnable_Z;

            /// <summary>
            /// JNI class handle for Symbology$Aztec, resolved through _members.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Returns this class's own member table rather than the enclosing Symbology's.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Both threshold values come from _members, so they always name the same Java class
            /// and managed type.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java reference; transfer says whether the base class takes
            /// ownership of it.
            /// </summary>
            protected Aztec(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Builds the getCodeMark callback on first use; the static field keeps the delegate
            /// reachable for later calls from native code.
            /// </summary>
            private static Delegate GetGetCodeMarkHandler()
            {
                if (cb_getCodeMark == null)
                    cb_getCodeMark = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCodeMark));
                return cb_getCodeMark;
            }

            /// <summary>
            /// Java-to-managed path for getCodeMark: the handle is borrowed (DoNotTransfer), and
            /// the property read may run a managed override.
            /// </summary>
            private static IntPtr n_GetCodeMark(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Aztec>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Returns a fresh Java string as the method result; Java owns it from here.
                return JNIEnv.NewString(__this.CodeMark);
            }

            private static Delegate GetSetCodeMark_Ljava_lang_String_Handler()
            {
                if (cb_setCodeMark_Ljava_lang_String_ == null)
                    cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCodeMark_Ljava_lang_String_));
                return cb_setCodeMark_Ljava_lang_String_;
            }

            /// <summary>
            /// Callback for setCodeMark: copies Java's string argument without freeing it, then
            /// assigns through the property.
            /// </summary>
            private static void n_SetCodeMark_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Aztec>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.CodeMark = p0;
            }

            /// <summary>
            /// Every access is one JNI call; the value lives only in the Java object.
            /// </summary>
            public virtual unsafe string CodeMark
            {
                [global::Android.Runtime.RegisterAttribute("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
                get
                {
                    // Calls getCodeMark with no arguments, so null is passed for the argument
                    // array.
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCodeMark.()Ljava/lang/String;", this, null);
                    // TransferLocalRef releases the returned reference after its text is copied.
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.RegisterAttribute("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
                set
                {
                    // Creates a local Java string that the finally block below always deletes.
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        // Single stack-allocated argument slot; this pointer use is why the
                        // accessor is unsafe.
                        JniArgumentValue* args = stackalloc JniArgumentValue[1];
                        args[0] = new JniArgumentValue(native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod("setCodeMark.(Ljava/lang/String;)V", this, args);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Lazily builds and caches the isEnabled callback delegate.
            /// </summary>
            private static Delegate GetIsEnabledHandler()
            {
                if (cb_isEnabled == null)
                    cb_isEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsEnabled));
                return cb_isEnabled;
            }

            /// <summary>
            /// Returns the managed property's value as Java's boolean result; no references
            /// involved.
            /// </summary>
            private static bool n_IsEnabled(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Aztec>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsEnabled;
            }

            /// <summary>
            /// Read-only; enabling or disabling Aztec goes through SetEnable.
            /// </summary>
            public virtual unsafe bool IsEnabled
            {
                [global::Android.Runtime.RegisterAttribute("isEnabled", "()Z", "GetIsEnabledHandler")]
                get
                {
                    // "()Z" means no arguments and a boolean result.
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod("isEnabled.()Z", this, null);
                }
            }

            /// <summary>
            /// Cached handler for the GS1-128 emulation flag, following the same null-then-create
            /// rule.
            /// </summary>
            private static Delegate GetIsGS1_128EmulationEnabledHandler()
            {
                if (cb_isGS1_128EmulationEnabled == null)
                    cb_isGS1_128EmulationEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsGS1_128EmulationEnabled));
                return cb_isGS1_128EmulationEnabled;
            }

            /// <summary>
            /// Borrowed handle, virtual property read, bool returned directly to Java.
            /// </summary>
            private static bool n_IsGS1_128EmulationEnabled(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Aztec>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsGS1_128EmulationEnabled;
            }

            /// <summary>
            /// Read-only flag; each read asks the Java object, so it reflects the scanner settings
            /// as Java reports them at that moment.
            /// </summary>
            public virtual unsafe bool IsGS1_128EmulationEnabled
            {
                [global::Android.Runtime.RegisterAttribute("isGS1_128EmulationEnabled", "()Z", "GetIsGS1_128EmulationEnabledHandler")]
                get
                {
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod("isGS1_128EmulationEnabled.()Z", this, null);
                }
            }

            /// <summary>
            /// Cached handler for the runes flag.
            /// </summary>
            private static Delegate GetIsRunesEnabledHandler()
            {
                if (cb_isRunesEnabled == null)
                    cb_isRunesEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsRunesEnabled));
                return cb_isRunesEnabled;
            }

            private static bool n_IsRunesEnabled(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Aztec>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsRunesEnabled;
            }

            /// <summary>
            /// Read-only boolean read through isRunesEnabled with "()Z".
            /// </summary>
            public virtual unsafe bool IsRunesEnabled
            {
                [global::Android.Runtime.RegisterAttribute("isRunesEnabled", "()Z", "GetIsRunesEnabledHandler")]
                get
                {
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod("isRunesEnabled.()Z", this, null);
                }
            }

            /// <summary>
            /// Cached handler for the structured append header transmission flag.
            /// </summary>
            private static Delegate GetIsStructuredAppendHeaderTransmissionEnabledHandler()
            {
                if (cb_isStructuredAppendHeaderTransmissionEnabled == null)
                    cb_isStructuredAppendHeaderTransmissionEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsStructuredAppendHeaderTransmissionEnabled));
                return cb_isStructuredAppendHeaderTransmissionEnabled;
            }

            private static bool n_IsStructuredAppendHeaderTransmissionEnabled(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Aztec>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsStructuredAppendHeaderTransmissionEnabled;
            }

            /// <summary>
            /// Read-only; one JNI boolean call per read, with no arguments.
            /// </summary>
            public virtual unsafe bool IsStructuredAppendHeaderTransmissionEnabled
            {
                [global::Android.Runtime.RegisterAttribute("isStructuredAppendHeaderTransmissionEnabled", "()Z", "GetIsStructuredAppendHeaderTransmissionEnabledHandler")]
                get
                {
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod("isStructuredAppendHeaderTransmissionEnabled.()Z", this, null);
                }
            }

            /// <summary>
            /// Cached handler for the structured append mode flag.
            /// </summary>
            private static Delegate GetIsStructuredAppendModeEnabledHandler()
            {
                if (cb_isStructuredAppendModeEnabled == null)
                    cb_isStructuredAppendModeEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsStructuredAppendModeEnabled));
                return cb_isStructuredAppendModeEnabled;
            }

            private static bool n_IsStructuredAppendModeEnabled(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Aztec>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsStructuredAppendModeEnabled;
            }

            /// <summary>
            /// Read-only; like the other flags here, it goes straight to the Java method on every
            /// access.
            /// </summary>
            public virtual unsafe bool IsStructuredAppendModeEnabled
            {
                [global::Android.Runtime.RegisterAttribute("isStructuredAppendModeEnabled", "()Z", "GetIsStructuredAppendModeEnabledHandler")]
                get
                {
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod("isStructuredAppendModeEnabled.()Z", this, null);
                }
            }

            /// <summary>
            /// Handler for the identifier getter, built once and reused.
            /// </summary>
            private static Delegate GetGetUserDefinedSymbologyIdHandler()
            {
                if (cb_getUserDefinedSymbologyId == null)
                    cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUserDefinedSymbologyId));
                return cb_getUserDefinedSymbologyId;
            }

            /// <summary>
            /// Returns the managed identifier as a new Java string that Java then owns.
            /// </summary>
            private static IntPtr n_GetUserDefinedSymbologyId(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Aztec>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(__this.UserDefinedSymbologyId);
            }

            private static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler()
            {
                if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
                    cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetUserDefinedSymbologyId_Ljava_lang_String_));
                return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            }

            /// <summary>
            /// Setter callback: the Java string is borrowed, copied and then assigned through the
            /// virtual property.
            /// </summary>
            private static void n_SetUserDefinedSymbologyId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Aztec>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.UserDefinedSymbologyId = p0;
            }

            /// <summary>
            /// Same round trip as CodeMark, against the user-defined identifier methods.
            /// </summary>
            public virtual unsafe string UserDefinedSymbologyId
            {
                [global::Android.Runtime.RegisterAttribute("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
                get
                {
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null);
                    // The returned string reference is released once its text has been copied.
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.RegisterAttribute("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set
                {
                    // Local Java string for the setter argument, released in finally.
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        JniArgumentValue* args = stackalloc JniArgumentValue[1];
                        args[0] = new JniArgumentValue(native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, args);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Caches the setEnable callback delegate on first request.
            /// </summary>
            private static Delegate GetSetEnable_ZHandler()
            {
                if (cb_setEnable_Z == null)
                    cb_setEnable_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetEnable_Z));
                return cb_setEnable_Z;
            }

            /// <summary>
            /// Forwards Java's boolean to the virtual SetEnable, so a managed override sees the
            /// request; bool needs no conversion or release.
            /// </summary>
            private static void n_SetEnable_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Aztec>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetEnable(p0);
            }
        }

    }
}
