/*
 * Binds nested Java classes that hold barcode symbology settings to .NET types, so C# code can
 * read and write each setting through JNI and Java code can call back into C# overrides. Each
 * managed call packs its arguments into a stack-allocated JniArgumentValue array and passes a
 * "name.descriptor" key to the static _members table, which resolves the Java method and invokes
 * it on this object's Java peer. Calls from Java go the other way through pairs of methods: a
 * Get…Handler method that builds a delegate once and caches it in a static cb_ field, and an n_
 * method that finds the managed wrapper for the incoming Java handle and calls the matching
 * virtual member. Strings cross the boundary as JNI local references, which are created and
 * released around each call. Fid holds only constant byte values plus the same peer plumbing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
    public partial class Symbology
    {
        public partial class CanadaPost
        {
            /// <summary>
            /// Reads and writes the user-defined symbology identifier as a Java String. The getter
            /// copies the returned Java string into a .NET string, and the setter builds a Java
            /// string from value that lives only for the duration of the call.
            /// </summary>
            public virtual unsafe string UserDefinedSymbologyId
            {
                // The third Register argument names the handler method Java uses to route calls to
                // an overriding C# getter. The key string joins the Java method name and its JNI
                // descriptor, which here means no arguments and a java.lang.String result.
                [global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
                get
                {
                    // TransferLocalRef makes GetString take over the local reference returned by
                    // Java and release it after copying the characters. Because of this, reading
                    // in a loop does not pile up entries in the JNI local reference table.
                    return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set
                {
                    // NewString allocates a new JNI local reference holding a copy of value. It
                    // must be released below, because this call does not hand it back to Java.
                    IntPtr native_p0 = JNIEnv.NewString (value);
                    try
                    {
                        // stackalloc keeps the one-element argument array on the stack, so it
                        // needs no garbage-collector pinning and is gone when the setter returns.
                        // The slot wraps the raw string handle as the single object argument that
                        // the (Ljava/lang/String;)V descriptor expects.
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_p0);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
                    }
                    finally
                    {
                        // This runs even when the Java method throws, so the local reference
                        // created above is always deleted. Without the finally block, every failed
                        // call would leave one reference behind.
                        JNIEnv.DeleteLocalRef (native_p0);
                    }
                }
            }

            /// <summary>
            /// Creates the delegate for setEnable(boolean) on first request and caches it in a
            /// static field, so later requests reuse the same delegate instead of allocating a new
            /// one. JNINativeWrapper.CreateDelegate wraps n_SetEnable_Z with the runtime's
            /// exception handling for calls that arrive from Java.
            /// </summary>
            private static Delegate GetSetEnable_ZHandler ()
            {
                if (cb_setEnable_Z == null)
                    cb_setEnable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnable_Z));
                return cb_setEnable_Z;
            }

            /// <summary>
            /// Entry point for calls from Java. jnienv is the calling thread's JNI environment,
            /// native__this is the Java object, and the bool arrives already converted to the
            /// delegate shape of two pointers, one boolean and a void return.
            /// </summary>
            private static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                // DoNotTransfer is used because the handle belongs to the JNI caller's frame.
                // GetObject finds or creates the managed wrapper without taking ownership, and the
                // call below is virtual, so a C# subclass override receives it.
                var __this = global::Java.Lang.Object.GetObject<Symbology.CanadaPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetEnable (p0);
            }

            /// <summary>
            /// Passes the flag to the Java setEnable(boolean) on this object's peer. The (Z)V key
            /// selects the overload with one boolean parameter and no return value, so the key and
            /// the parameter type must change together.
            /// </summary>
            [global::Android.Runtime.Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
            public virtual unsafe void SetEnable (bool p0)
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
                // JniArgumentValue(bool) stores the flag as a jboolean, which is the form the Z in
                // the descriptor expects.
                __args [0] = new Java.Interop.JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setEnable.(Z)V", this, __args);
            }

            /// <summary>
            /// One table per Java class. It binds the Java nested class to this managed type and
            /// caches the class handle and the method IDs looked up by the "name.descriptor" keys,
            /// so each key is resolved once instead of on every call.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$CanadaPost", typeof (Symbology.CanadaPost));

            /// <summary>
            /// DoNotGenerateAcw = true means no Java wrapper class is generated for Fid. The
            /// attribute ties Fid to the existing Java class nested inside CanadaPost.
            /// </summary>
            [global::Android.Runtime.Register ("com/intermec/aidc/Symbology$CanadaPost$Fid", DoNotGenerateAcw = true)]
            public class Fid : Java.Lang.Object
            {
                /// <summary>
                /// Register ties each constant to the Java static field of the same name. The
                /// values are C# constants, so they are compiled into every caller and do not
                /// follow later changes unless the caller is rebuilt.
                /// </summary>
                [global::Android.Runtime.Register ("ACTIVATION")]
                public const sbyte Activation = 64;

                /// <summary>
                /// 72 is 0x48. Like the other entries, it is stored as a signed byte to match
                /// Java's byte type.
                /// </summary>
                [global::Android.Runtime.Register ("CODE_MARK")]
                public const sbyte CodeMark = 72;

                /// <summary>
                /// Java bytes are signed, so the byte 0xC0 appears here as -64. Code that compares
                /// it with an unsigned byte must cast: unchecked((byte)Udsi) is 192, while Udsi ==
                /// 192 is false.
                /// </summary>
                [global::Android.Runtime.Register ("UDSI")]
                public const sbyte Udsi = -64;

                /// <summary>
                /// JNI handle of the Java Fid class. It comes from Fid's own _members, not
                /// CanadaPost's.
                /// </summary>
                internal static IntPtr class_ref
                {
                    get
                    {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                /// <summary>
                /// Exposes Fid's peer table to the runtime, which uses it to invoke members on
                /// instances. It is hidden from the debugger and from code completion because apps
                /// do not call it directly.
                /// </summary>
                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers
                {
                    get
                    {
                        return _members;
                    }
                }

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass
                {
                    get
                    {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                protected override Type ThresholdType
                {
                    get
                    {
                        return _members.ManagedPeerType;
                    }
                }

                /// <summary>
                /// The runtime uses this constructor to wrap an existing Java Fid object. transfer
                /// says whether the wrapper takes ownership of javaReference or leaves the caller's
                /// reference alone.
                /// </summary>
                protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }

                /// <summary>
                /// Fid's own peer table. A nested class can see its outer class's private statics,
                /// so without this field the overrides above would compile but report CanadaPost's
                /// Java class instead of Fid's.
                /// </summary>
                private static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$CanadaPost$Fid", typeof (Symbology.CanadaPost.Fid));
            }
        }

        [global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Codabar", DoNotGenerateAcw = true)]
        public partial class Codabar : Java.Lang.Object
        {
            /// <summary>
            /// Static delegate caches, one per Java-callable member. Each starts null, is filled by
            /// its Get…Handler on first use, and is then shared by all Codabar instances for the
            /// life of the process.
            /// </summary>
            private static Delegate cb_getCodeMark;
            private static Delegate cb_setCodeMark_Ljava_lang_String_;
            private static Delegate cb_isCLSILibrarySystemEnabled;
            private static Delegate cb_isEnabled;
            private static Delegate cb_isTransmitCheckDigitEnabled;
            private static Delegate cb_isVerifyCheckDigitEnabled;
            private static Delegate cb_getLength1;
            private static Delegate cb_setLength1_I;
            private static Delegate cb_getLength2;
            private static Delegate cb_setLength2_I;
            private static Delegate cb_getLength3;
            private static Delegate cb_setLength3_I;
            private static Delegate cb_getUserDefinedSymbologyId;
            private static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            private static Delegate cb_getConcatenation;
            private static Delegate cb_getConcatenationMode;
            private static Delegate cb_getLengthMode;
            private static Delegate cb_getStartStopTransmit;
            private static Delegate cb_setCLSILibrarySystemEnable_Z;
            private static Delegate cb_setConcatenation_I;
            private static Delegate cb_setConcatenationMode_I;
            private static Delegate cb_setEnable_Z;
            private static Delegate cb_setLengthMode_I;
            private static Delegate cb_setStartStopTransmit_I;
            private static Delegate cb_setTransmitCheckDigitEnable_Z;
            private static Delegate cb_setVerifyCheckDigitEnable_Z;

            /// <summary>
            /// JNI handle of the Java Codabar class. It is the same handle that ThresholdClass
            /// returns, because both read from _members.
            /// </summary>
            internal static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Hands the runtime the per-class table that every Codabar member call uses to resolve
            /// its Java method.
            /// </summary>
            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// The runtime uses this constructor when a Java Codabar object needs a managed
            /// wrapper. transfer decides whether javaReference is adopted or left with its owner.
            /// </summary>
            protected Codabar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Same cache-on-first-use pattern as the other handlers. The _JniMarshal_PP_L shape
            /// matches a call with no arguments that returns an object handle.
            /// </summary>
            private static Delegate GetGetCodeMarkHandler ()
            {
                if (cb_getCodeMark == null)
                    cb_getCodeMark = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCodeMark));
                return cb_getCodeMark;
            }

            /// <summary>
            /// Returns a new local reference to a Java copy of CodeMark. It is not deleted here,
            /// because as the return value it passes to the Java caller; the managed setter, by
            /// contrast, releases its own reference.
            /// </summary>
            private static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.CodeMark);
            }

            private static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
            {
                if (cb_setCodeMark_Ljava_lang_String_ == null)
                    cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCodeMark_Ljava_lang_String_));
                return cb_setCodeMark_Ljava_lang_String_;
            }

            private static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // DoNotTransfer: the incoming string handle belongs to the Java caller, so
                // GetString copies the characters and leaves the reference for the caller to
                // manage.
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.CodeMark = p0;
            }

            /// <summary>
            /// Reads and writes the code mark setting as a string. Every get makes a fresh JNI
            /// round trip and allocates a new .NET string, so a caller reading it repeatedly may
            /// want to keep the result.
            /// </summary>
            public virtual unsafe string CodeMark
            {
                [global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
                get
                {
                    return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
                set
                {
                    // Same create-use-delete pattern as the CanadaPost setter: the string handle
                    // lives only until the finally block below.
                    IntPtr native_p0 = JNIEnv.NewString (value);
                    try
                    {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_p0);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setCodeMark.(Ljava/lang/String;)V", this, __args);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef (native_p0);
                    }
                }
            }

            /// <summary>
            /// The _JniMarshal_PP_Z shape matches a call with no arguments that returns a boolean.
            /// </summary>
            private static Delegate GetIsCLSILibrarySystemEnabledHandler ()
            {
                if (cb_isCLSILibrarySystemEnabled == null)
                    cb_isCLSILibrarySystemEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsCLSILibrarySystemEnabled));
                return cb_isCLSILibrarySystemEnabled;
            }

            /// <summary>
            /// Lets a C# override of IsCLSILibrarySystemEnabled answer when Java calls
            /// isCLSILibrarySystemEnabled on the peer.
            /// </summary>
            private static bool n_IsCLSILibrarySystemEnabled (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsCLSILibrarySystemEnabled;
            }

            /// <summary>
            /// Read-only here, and the value is never stored on the managed side. After
            /// SetCLSILibrarySystemEnable(true), reading this property asks Java again and reports
            /// whatever Java now holds.
            /// </summary>
            public virtual unsafe bool IsCLSILibrarySystemEnabled
            {
                [global::Android.Runtime.Register ("isCLSILibrarySystemEnabled", "()Z", "GetIsCLSILibrarySystemEnabledHandler")]
                get
                {
                    // Passing null for the argument pointer is how a call with no arguments is
                    // made. The ()Z key must match the Java method exactly or the lookup fails.
                    bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCLSILibrarySystemEnabled.()Z", this, null);
                    return __ret;
                }
            }

            private static Delegate GetIsEnabledHandler ()
            {
                if (cb_isEnabled == null)
                    cb_isEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsEnabled));
                return cb_isEnabled;
            }

            private static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsEnabled;
            }

            /// <summary>
            /// Whether Java reports this symbology as switched on. Every read is a new call into
            /// Java.
            /// </summary>
            public virtual unsafe bool IsEnabled
            {
                [global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
                get
                {
                    bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabled.()Z", this, null);
                    return __ret;
                }
            }

            private static Delegate GetIsTransmitCheckDigitEnabledHandler ()
            {
                if (cb_isTransmitCheckDigitEnabled == null)
                    cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsTransmitCheckDigitEnabled));
                return cb_isTransmitCheckDigitEnabled;
            }

            private static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsTransmitCheckDigitEnabled;
            }

            /// <summary>
            /// Read from Java on each access. The property has no setter, so assigning it does not
            /// compile.
            /// </summary>
            public virtual unsafe bool IsTransmitCheckDigitEnabled
            {
                [global::Android.Runtime.Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
                get
                {
                    bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isTransmitCheckDigitEnabled.()Z", this, null);
                    return __ret;
                }
            }

            private static Delegate GetIsVerifyCheckDigitEnabledHandler ()
            {
                if (cb_isVerifyCheckDigitEnabled == null)
                    cb_isVerifyCheckDigitEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsVerifyCheckDigitEnabled));
                return cb_isVerifyCheckDigitEnabled;
            }

            private static bool n_IsVerifyCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsVerifyCheckDigitEnabled;
            }

            /// <summary>
            /// Same pattern as IsTransmitCheckDigitEnabled, bound to isVerifyCheckDigitEnabled.
            /// Each read is a JNI call.
            /// </summary>
            public virtual unsafe bool IsVerifyCheckDigitEnabled
            {
                [global::Android.Runtime.Register ("isVerifyCheckDigitEnabled", "()Z", "GetIsVerifyCheckDigitEnabledHandler")]
                get
                {
                    bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isVerifyCheckDigitEnabled.()Z", this, null);
                    return __ret;
                }
            }

            /// <summary>
            /// The _JniMarshal_PP_I shape matches a call with no arguments that returns an int. The
            /// three Length properties repeat this pattern with only the Java name changing.
            /// </summary>
            private static Delegate GetGetLength1Handler ()
            {
                if (cb_getLength1 == null)
                    cb_getLength1 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLength1));
                return cb_getLength1;
            }

            private static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Length1;
            }

            private static Delegate GetSetLength1_IHandler ()
            {
                if (cb_setLength1_I == null)
                    cb_setLength1_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLength1_I));
                return cb_setLength1_I;
            }

            /// <summary>
            /// Java's 32-bit int arrives as a C# int without conversion, so whatever value Java
            /// passes reaches the setter unchanged.
            /// </summary>
            private static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Length1 = p0;
            }

            /// <summary>
            /// The int goes to Java unchanged, with no range check on this side. For example,
            /// Length1 = -1 sends -1 to setLength1 as given.
            /// </summary>
            public virtual unsafe int Length1
            {
                [global::Android.Runtime.Register ("getLength1", "()I", "GetGetLength1Handler")]
                get
                {
                    int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLength1.()I", this, null);
                    return __ret;
                }
                [global::Android.Runtime.Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
                set
                {
                    // One int slot matching the (I) in the descriptor. A second parameter would
                    // need a larger array and a different key.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setLength1.(I)V", this, __args);
                }
            }

            private static Delegate GetGetLength2Handler ()
            {
                if (cb_getLength2 == null)
                    cb_getLength2 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLength2));
                return cb_getLength2;
            }

            private static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Length2;
            }

            private static Delegate GetSetLength2_IHandler ()
            {
                if (cb_setLength2_I == null)
                    cb_setLength2_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLength2_I));
                return cb_setLength2_I;
            }

            private static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Length2 = p0;
            }

            /// <summary>
            /// Same pass-through as Length1, bound to getLength2 and setLength2. Assigning it only
            /// calls setLength2 from the managed side.
            /// </summary>
            public virtual unsafe int Length2
            {
                [global::Android.Runtime.Register ("getLength2", "()I", "GetGetLength2Handler")]
                get
                {
                    int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLength2.()I", this, null);
                    return __ret;
                }
                [global::Android.Runtime.Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
                set
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setLength2.(I)V", this, __args);
                }
            }

            private static Delegate GetGetLength3Handler ()
            {
                if (cb_getLength3 == null)
                    cb_getLength3 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLength3));
                return cb_getLength3;
            }

            private static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Length3;
            }

            private static Delegate GetSetLength3_IHandler ()
            {
                if (cb_setLength3_I == null)
                    cb_setLength3_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLength3_I));
                return cb_setLength3_I;
            }

            private static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Length3 = p0;
            }

            /// <summary>
            /// Same pass-through as Length1, bound to getLength3 and setLength3.
            /// </summary>
            public virtual unsafe int Length3
            {
                [global::Android.Runtime.Register ("getLength3", "()I", "GetGetLength3Handler")]
                get
                {
                    int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLength3.()I", this, null);
                    return __ret;
                }
                [global::Android.Runtime.Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
                set
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setLength3.(I)V", this, __args);
                }
            }

            private static Delegate GetGetUserDefinedSymbologyIdHandler ()
            {
                if (cb_getUserDefinedSymbologyId == null)
                    cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUserDefinedSymbologyId));
                return cb_getUserDefinedSymbologyId;
            }

            /// <summary>
            /// Same ownership hand-off as n_GetCodeMark: the new string reference becomes the Java
            /// caller's return value.
            /// </summary>
            private static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.UserDefinedSymbologyId);
            }

            private static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
            {
                if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
                    cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetUserDefinedSymbologyId_Ljava_lang_String_));
                return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            }

            private static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.UserDefinedSymbologyId = p0;
            }

            /// <summary>
            /// Uses the same key strings as the CanadaPost property. Each class's _members resolves
            /// them against its own Java class, so the method IDs differ and neither property
            /// affects the other's object.
            /// </summary>
            public virtual unsafe string UserDefinedSymbologyId
            {
                [global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
                get
                {
                    return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set
                {
                    IntPtr native_p0 = JNIEnv.NewString (value);
                    try
                    {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_p0);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
                    }
                    finally
                    {
                        // Always releases the argument string, even when setUserDefinedSymbologyId
                        // throws.
                        JNIEnv.DeleteLocalRef (native_p0);
                    }
                }
            }

            /// <summary>
            /// Builds the delegate Java uses for getConcatenation the first time it is requested,
            /// then returns the cached one.
            /// </summary>
            private static Delegate GetGetConcatenationHandler ()
            {
                if (cb_getConcatenation == null)
                    cb_getConcatenation = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetConcatenation));
                return cb_getConcatenation;
            }

            private static int n_GetConcatenation (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.GetConcatenation ();
            }

            /// <summary>
            /// Exposed as a method rather than a property. It returns Java's int as is, with no
            /// mapping to an enum on this side, so callers compare raw ints.
            /// </summary>
            [global::Android.Runtime.Register ("getConcatenation", "()I", "GetGetConcatenationHandler")]
            public virtual unsafe int GetConcatenation ()
            {
                int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getConcatenation.()I", this, null);
                return __ret;
            }

            private static Delegate GetGetConcatenationModeHandler ()
            {
                if (cb_getConcatenationMode == null)
                    cb_getConcatenationMode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetConcatenationMode));
                return cb_getConcatenationMode;
            }

            private static int n_GetConcatenationMode (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.GetConcatenationMode ();
            }

            /// <summary>
            /// Returns the concatenation mode exactly as Java reports it. Like the other getters,
            /// it reads fresh from Java each call.
            /// </summary>
            [global::Android.Runtime.Register ("getConcatenationMode", "()I", "GetGetConcatenationModeHandler")]
            public virtual unsafe int GetConcatenationMode ()
            {
                int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getConcatenationMode.()I", this, null);
                return __ret;
            }

            private static Delegate GetGetLengthModeHandler ()
            {
                if (cb_getLengthMode == null)
                    cb_getLengthMode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLengthMode));
                return cb_getLengthMode;
            }

            private static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.GetLengthMode ();
            }

            /// <summary>
            /// Returns the length mode as a raw int from Java. It decides nothing about Length1,
            /// Length2 or Length3 on the managed side.
            /// </summary>
            [global::Android.Runtime.Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
            public virtual unsafe int GetLengthMode ()
            {
                int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLengthMode.()I", this, null);
                return __ret;
            }

            private static Delegate GetGetStartStopTransmitHandler ()
            {
                if (cb_getStartStopTransmit == null)
                    cb_getStartStopTransmit = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetStartStopTransmit));
                return cb_getStartStopTransmit;
            }

            private static int n_GetStartStopTransmit (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.GetStartStopTransmit ();
            }

            /// <summary>
            /// Returns Java's start/stop transmit setting as an unmapped int.
            /// </summary>
            [global::Android.Runtime.Register ("getStartStopTransmit", "()I", "GetGetStartStopTransmitHandler")]
            public virtual unsafe int GetStartStopTransmit ()
            {
                int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getStartStopTransmit.()I", this, null);
                return __ret;
            }

            /// <summary>
            /// The _JniMarshal_PPZ_V shape matches two pointers, one boolean and a void return, the
            /// same shape CanadaPost uses for setEnable.
            /// </summary>
            private static Delegate GetSetCLSILibrarySystemEnable_ZHandler ()
            {
                if (cb_setCLSILibrarySystemEnable_Z == null)
                    cb_setCLSILibrarySystemEnable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetCLSILibrarySystemEnable_Z));
                return cb_setCLSILibrarySystemEnable_Z;
            }

            private static void n_SetCLSILibrarySystemEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetCLSILibrarySystemEnable (p0);
            }

            /// <summary>
            /// Pairs with the read-only IsCLSILibrarySystemEnabled: the flag set here is what that
            /// property reads back from Java.
            /// </summary>
            [global::Android.Runtime.Register ("setCLSILibrarySystemEnable", "(Z)V", "GetSetCLSILibrarySystemEnable_ZHandler")]
            public virtual unsafe void SetCLSILibrarySystemEnable (bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setCLSILibrarySystemEnable.(Z)V", this, __args);
            }

            private static Delegate GetSetConcatenation_IHandler ()
            {
                if (cb_setConcatenation_I == null)
                    cb_setConcatenation_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetConcatenation_I));
                return cb_setConcatenation_I;
            }

            private static void n_SetConcatenation_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetConcatenation (p0);
            }

            /// <summary>
            /// Sends p0 to Java exactly as given. No validation happens on this side, so an
            /// out-of-range value is left for Java to accept or reject.
            /// </summary>
            [global::Android.Runtime.Register ("setConcatenation", "(I)V", "GetSetConcatenation_IHandler")]
            public virtual unsafe void SetConcatenation (int p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setConcatenation.(I)V", this, __args);
            }

            private static Delegate GetSetConcatenationMode_IHandler ()
            {
                if (cb_setConcatenationMode_I == null)
                    cb_setConcatenationMode_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetConcatenationMode_I));
                return cb_setConcatenationMode_I;
            }

            private static void n_SetConcatenationMode_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetConcatenationMode (p0);
            }

            /// <summary>
            /// Same single-int call as SetConcatenation, bound to setConcatenationMode. The (I)V
            /// key must stay in step with the int parameter.
            /// </summary>
            [global::Android.Runtime.Register ("setConcatenationMode", "(I)V", "GetSetConcatenationMode_IHandler")]
            public virtual unsafe void SetConcatenationMode (int p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setConcatenationMode.(I)V", this, __args);
            }

            /// <summary>
            /// Builds the delegate for Java's setEnable(boolean) on first request and caches it in
            /// cb_setEnable_Z, the same way as the other handlers.
            /// </summary>
            private static Delegate GetSetEnable_ZHandler ()
            {
                if (cb_setEnable_Z == null)
                    cb_setEnable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnable_Z));
                return cb_setEnable_Z;
            }
        }
    }
}
