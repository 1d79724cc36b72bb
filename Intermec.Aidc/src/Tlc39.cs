/*
 * Exposes the Java Tlc39 settings class to .NET as a managed peer: the code-mark string, an
 * integer security level, a custom symbology ID and two read-only flags. Each managed member calls
 * its Java counterpart through _members, using the method name and JNI signature as the lookup
 * key. A matching static connector lazily creates and caches a delegate, so Java calls on a
 * subclassed instance reach the managed override through an n_ method, which finds the managed
 * peer for the raw handle and calls the virtual member.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
    public partial class Symbology : Java.Lang.Object {
        [Register ("com/intermec/aidc/Symbology$Tlc39", DoNotGenerateAcw = true)]
        public partial class Tlc39 : Java.Lang.Object {
            /// <summary>
            /// Raw handle of the Java Tlc39 class, taken from the peer type registered in _members.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Points the base Java.Lang.Object at this class's member table, so inherited calls
            /// resolve against the Tlc39 Java class.
            /// </summary>
            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// The Java class and managed type the base class uses to choose between virtual and
            /// direct calls.
            /// </summary>
            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used by the runtime to wrap a Java object that already exists, taking ownership of
            /// the reference as the transfer argument says.
            /// </summary>
            protected Tlc39 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Cached callback for getCodeMark; it starts null and is filled the first time the
            /// runtime asks for the handler.
            /// </summary>
            static Delegate? cb_getCodeMark;
#pragma warning disable 0169
            static Delegate GetGetCodeMarkHandler ()
            {
                if (cb_getCodeMark is null)
                    cb_getCodeMark = JNINativeWrapper.CreateDelegate ((Func<nint, nint, nint>) n_GetCodeMark);
                return cb_getCodeMark;
            }

            /// <summary>
            /// Returns the managed CodeMark to Java as a new string reference, or as a null handle
            /// when CodeMark is null.
            /// </summary>
            static nint n_GetCodeMark (nint jnienv, nint native__this)
            {
                Symbology.Tlc39 __this = global::Java.Lang.Object.GetObject<Symbology.Tlc39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.CodeMark);
            }
#pragma warning restore 0169

            static Delegate? cb_setCodeMark_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
            {
                if (cb_setCodeMark_Ljava_lang_String_ is null)
                    cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<nint, nint, nint>) n_SetCodeMark_Ljava_lang_String_);
                return cb_setCodeMark_Ljava_lang_String_;
            }

            /// <summary>
            /// Copies the incoming Java string into a managed string without taking ownership of
            /// the reference, then assigns it through the virtual CodeMark setter.
            /// </summary>
            static void n_SetCodeMark_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
            {
                Symbology.Tlc39 __this = global::Java.Lang.Object.GetObject<Symbology.Tlc39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.CodeMark = p0;
            }
#pragma warning restore 0169

            /// <summary>
            /// The code-mark string is stored on the Java side; each get copies it into a new
            /// managed string, so changing the returned string has no effect on the scanner
            /// setting.
            /// </summary>
            public virtual unsafe string? CodeMark {
                [Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
                get {
                    // TransferLocalRef deletes the returned local reference once it has been read;
                    // a null Java result gives null.
                    return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
                set {
                    // The temporary Java string made from the value is released in the finally
                    // block, even if the Java setter throws.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setCodeMark.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            static Delegate? cb_getECISecurity;
#pragma warning disable 0169
            static Delegate GetGetECISecurityHandler ()
            {
                if (cb_getECISecurity is null)
                    cb_getECISecurity = JNINativeWrapper.CreateDelegate ((Func<nint, nint, int>) n_GetECISecurity);
                return cb_getECISecurity;
            }

            static int n_GetECISecurity (nint jnienv, nint native__this)
            {
                Symbology.Tlc39 __this = global::Java.Lang.Object.GetObject<Symbology.Tlc39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.ECISecurity;
            }
#pragma warning restore 0169

            static Delegate? cb_setECISecurity_I;
#pragma warning disable 0169
            static Delegate GetSetECISecurity_IHandler ()
            {
                if (cb_setECISecurity_I is null)
                    cb_setECISecurity_I = JNINativeWrapper.CreateDelegate ((Action<nint, nint, int>) n_SetECISecurity_I);
                return cb_setECISecurity_I;
            }

            static void n_SetECISecurity_I (nint jnienv, nint native__this, int p0)
            {
                Symbology.Tlc39 __this = global::Java.Lang.Object.GetObject<Symbology.Tlc39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ECISecurity = p0;
            }
#pragma warning restore 0169

            /// <summary>
            /// Security level passed as an int in both directions; the managed side does no range
            /// checking, so the Java method alone decides which values are accepted.
            /// </summary>
            public virtual unsafe int ECISecurity {
                [Register ("getECISecurity", "()I", "GetGetECISecurityHandler")]
                get {
                    int __result = _members.InstanceMethods.InvokeVirtualInt32Method ("getECISecurity.()I", this, null);
                    return __result;
                }
                [Register ("setECISecurity", "(I)V", "GetSetECISecurity_IHandler")]
                set {
                    // A single stack-allocated argument carries the value, which is only needed
                    // for the duration of the synchronous call.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setECISecurity.(I)V", this, __args);
                }
            }

            static Delegate? cb_isEnabled;
#pragma warning disable 0169
            /// <summary>
            /// Connector for isEnabled; it is built once and its Func returns the bool that goes
            /// back to Java.
            /// </summary>
            static Delegate GetIsEnabledHandler ()
            {
                if (cb_isEnabled is null)
                    cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<nint, nint, bool>) n_IsEnabled);
                return cb_isEnabled;
            }

            /// <summary>
            /// Lets Java callers see the virtual IsEnabled, so a managed override takes effect.
            /// </summary>
            static bool n_IsEnabled (nint jnienv, nint native__this)
            {
                Symbology.Tlc39 __this = global::Java.Lang.Object.GetObject<Symbology.Tlc39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.IsEnabled;
            }
#pragma warning restore 0169

            /// <summary>
            /// Read-only view of whether this symbology is enabled; each read queries the Java
            /// object afresh.
            /// </summary>
            public virtual unsafe bool IsEnabled {
                [Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
                get {
                    bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabled.()Z", this, null);
                    return __result;
                }
            }

            static Delegate? cb_isLinearOnlyXmitModeEnabled;
#pragma warning disable 0169
            static Delegate GetIsLinearOnlyXmitModeEnabledHandler ()
            {
                if (cb_isLinearOnlyXmitModeEnabled is null)
                    cb_isLinearOnlyXmitModeEnabled = JNINativeWrapper.CreateDelegate ((Func<nint, nint, bool>) n_IsLinearOnlyXmitModeEnabled);
                return cb_isLinearOnlyXmitModeEnabled;
            }

            static bool n_IsLinearOnlyXmitModeEnabled (nint jnienv, nint native__this)
            {
                Symbology.Tlc39 __this = global::Java.Lang.Object.GetObject<Symbology.Tlc39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.IsLinearOnlyXmitModeEnabled;
            }
#pragma warning restore 0169

            /// <summary>
            /// Read-only flag read from Java on every access; this class offers no managed way to
            /// change it.
            /// </summary>
            public virtual unsafe bool IsLinearOnlyXmitModeEnabled {
                [Register ("isLinearOnlyXmitModeEnabled", "()Z", "GetIsLinearOnlyXmitModeEnabledHandler")]
                get {
                    bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLinearOnlyXmitModeEnabled.()Z", this, null);
                    return __result;
                }
            }

            static Delegate? cb_getUserDefinedSymbologyId;
#pragma warning disable 0169
            /// <summary>
            /// Connector for getUserDefinedSymbologyId, cached on first use like the other
            /// handlers.
            /// </summary>
            static Delegate GetGetUserDefinedSymbologyIdHandler ()
            {
                if (cb_getUserDefinedSymbologyId is null)
                    cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<nint, nint, nint>) n_GetUserDefinedSymbologyId);
                return cb_getUserDefinedSymbologyId;
            }

            /// <summary>
            /// Converts the managed ID into a new Java string reference for the Java caller; a null
            /// ID becomes a null handle.
            /// </summary>
            static nint n_GetUserDefinedSymbologyId (nint jnienv, nint native__this)
            {
                Symbology.Tlc39 __this = global::Java.Lang.Object.GetObject<Symbology.Tlc39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.UserDefinedSymbologyId);
            }
#pragma warning restore 0169

            static Delegate? cb_setUserDefinedSymbologyId_Ljava_lang_String_;

            static Delegate? cb_setEnable_Z;

            static Delegate? cb_setLinearOnlyXmitModeEnable_Z;

            static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Tlc39", typeof (Tlc39));

            public virtual unsafe string UserDefinedSymbologyId {
                [Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
                get {
                    const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set {
                    const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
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
