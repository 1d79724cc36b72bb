/*
 * Wraps the Java Symbology$AustralianPost settings object. It turns the symbology on or off and
 * reads or writes its code mark and user-defined symbology identifier as strings. Each member
 * works in two directions. Managed calls go out through _members using "name.signature" strings,
 * and strings become Java local references that are freed afterwards. Calls from Java come in
 * through the static n_ methods; the Get...Handler methods create their delegates on first use and
 * keep them in the cb_ fields. The RegisterAttribute on each member names the handler that serves
 * each Java method. The nested Fid class carries three byte constants.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
    public partial class Symbology
    {
        [global::Android.Runtime.RegisterAttribute("com/intermec/aidc/Symbology$AustralianPost", DoNotGenerateAcw = true)]
        public partial class AustralianPost : global::Java.Lang.Object
        {
            /// <summary>
            /// Callback cache, one field per Java method that can call back into managed code; each
            /// stays null until its Get...Handler is first asked for it.
            /// </summary>
            private static Delegate cb_getCodeMark;
            private static Delegate cb_setCodeMark_Ljava_lang_String_;
            private static Delegate cb_isEnabled;
            private static Delegate cb_getUserDefinedSymbologyId;
            private static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            private static Delegate cb_setEnable_Z;

            /// <summary>
            /// The '$' is the JNI form for a nested Java class; every member lookup in this class
            /// resolves against this table, not Symbology's.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/intermec/aidc/Symbology$AustralianPost", typeof(AustralianPost));

            /// <summary>
            /// JNI class handle for Symbology$AustralianPost, the same for every instance.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Points at this nested class's own table, separate from the one its enclosing
            /// Symbology uses.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Both threshold members come from the same _members, so they stay consistent with
            /// each other.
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
            protected AustralianPost(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Lazily builds the delegate for n_GetCodeMark; the null check means CreateDelegate
            /// normally runs once, and the static field keeps the result reachable.
            /// </summary>
            private static Delegate GetGetCodeMarkHandler()
            {
                if (cb_getCodeMark == null)
                    cb_getCodeMark = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCodeMark));
                return cb_getCodeMark;
            }

            /// <summary>
            /// Entry point when Java calls getCodeMark. It finds the managed wrapper for the Java
            /// object, reads CodeMark (so an override applies) and returns the text as a new Java
            /// string.
            /// </summary>
            private static IntPtr n_GetCodeMark(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<AustralianPost>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The new local reference is the return value, so it is handed to Java and not
                // deleted here.
                return JNIEnv.NewString(__this.CodeMark);
            }

            /// <summary>
            /// Same lazy pattern as GetGetCodeMarkHandler, for the string-taking setter callback.
            /// </summary>
            private static Delegate GetSetCodeMark_Ljava_lang_String_Handler()
            {
                if (cb_setCodeMark_Ljava_lang_String_ == null)
                    cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCodeMark_Ljava_lang_String_));
                return cb_setCodeMark_Ljava_lang_String_;
            }

            private static void n_SetCodeMark_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<AustralianPost>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // DoNotTransfer: the argument string belongs to Java, so its text is copied into a
                // managed string without freeing the reference.
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                // Assigns through the property, so a managed override of the setter sees the value
                // Java passed.
                __this.CodeMark = p0;
            }

            /// <summary>
            /// Each get or set is one JNI call into the Java object; nothing is stored on the
            /// managed side.
            /// </summary>
            public virtual unsafe string CodeMark
            {
                [global::Android.Runtime.RegisterAttribute("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
                get
                {
                    // "()Ljava/lang/String;" means no arguments and a java.lang.String result.
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCodeMark.()Ljava/lang/String;", this, null);
                    // TransferLocalRef frees the returned Java string reference once its text has
                    // been copied out.
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.RegisterAttribute("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
                set
                {
                    // Turns value into a Java string held by a local reference, which must be
                    // freed below.
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        // One argument slot allocated on the stack rather than the heap; the
                        // stackalloc and pointer are why the accessor is marked unsafe.
                        JniArgumentValue* args = stackalloc JniArgumentValue[1];
                        args[0] = new JniArgumentValue(native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod("setCodeMark.(Ljava/lang/String;)V", this, args);
                    }
                    finally
                    {
                        // Freed in finally so the Java string is released even when the call
                        // throws.
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Caches the delegate for n_IsEnabled on first request, like the other handlers.
            /// </summary>
            private static Delegate GetIsEnabledHandler()
            {
                if (cb_isEnabled == null)
                    cb_isEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsEnabled));
                return cb_isEnabled;
            }

            private static bool n_IsEnabled(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<AustralianPost>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The bool goes straight back as the JNI boolean result; no reference needs
                // managing.
                return __this.IsEnabled;
            }

            /// <summary>
            /// Read-only; switching the symbology on or off goes through SetEnable instead.
            /// </summary>
            public virtual unsafe bool IsEnabled
            {
                [global::Android.Runtime.RegisterAttribute("isEnabled", "()Z", "GetIsEnabledHandler")]
                get
                {
                    // "()Z" returns a Java boolean, which arrives as a C# bool.
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod("isEnabled.()Z", this, null);
                }
            }

            /// <summary>
            /// Handler for the identifier getter, built and cached like the code mark handlers.
            /// </summary>
            private static Delegate GetGetUserDefinedSymbologyIdHandler()
            {
                if (cb_getUserDefinedSymbologyId == null)
                    cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUserDefinedSymbologyId));
                return cb_getUserDefinedSymbologyId;
            }

            private static IntPtr n_GetUserDefinedSymbologyId(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<AustralianPost>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // As with the code mark, the returned local reference is left for Java to own.
                return JNIEnv.NewString(__this.UserDefinedSymbologyId);
            }

            private static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler()
            {
                if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
                    cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetUserDefinedSymbologyId_Ljava_lang_String_));
                return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            }

            private static void n_SetUserDefinedSymbologyId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<AustralianPost>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The incoming string is borrowed from the caller, so it is copied and not freed.
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.UserDefinedSymbologyId = p0;
            }

            /// <summary>
            /// Same JNI round trip as CodeMark, against getUserDefinedSymbologyId and
            /// setUserDefinedSymbologyId.
            /// </summary>
            public virtual unsafe string UserDefinedSymbologyId
            {
                [global::Android.Runtime.RegisterAttribute("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
                get
                {
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null);
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.RegisterAttribute("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set
                {
                    // Local Java string for the setter, released in the finally below.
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
            /// Caches the delegate for n_SetEnable_Z on first request.
            /// </summary>
            private static Delegate GetSetEnable_ZHandler()
            {
                if (cb_setEnable_Z == null)
                    cb_setEnable_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetEnable_Z));
                return cb_setEnable_Z;
            }

            private static void n_SetEnable_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<AustralianPost>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Java boolean arrives already as bool, so unlike the string callbacks there
                // is nothing to convert or release.
                __this.SetEnable(p0);
            }

            /// <summary>
            /// "(Z)V" takes one boolean and returns nothing; p0 is true to enable.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
            public virtual unsafe void SetEnable(bool p0)
            {
                // A bool argument needs no local reference, so there is no try/finally here.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setEnable.(Z)V", this, args);
            }

            /// <summary>
            /// Wrapper for Symbology$AustralianPost$Fid; apart from JNI plumbing it holds only
            /// constants.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("com/intermec/aidc/Symbology$AustralianPost$Fid", DoNotGenerateAcw = true)]
            public class Fid : global::Java.Lang.Object
            {
                /// <summary>
                /// Java byte constants map to sbyte, which is signed like Java's byte; as C# consts
                /// they are copied into callers at compile time, so a change here reaches only code
                /// rebuilt against it.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("ACTIVATION")]
                public const sbyte Activation = 64;

                [global::Android.Runtime.RegisterAttribute("CODE_MARK")]
                public const sbyte CodeMark = 72;

                /// <summary>
                /// Negative values fit because sbyte spans -128 to 127.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("UDSI")]
                public const sbyte Udsi = -64;

                /// <summary>
                /// Fid has its own member table, keyed by the doubly nested class name.
                /// </summary>
                private static readonly JniPeerMembers _members = new XAPeerMembers("com/intermec/aidc/Symbology$AustralianPost$Fid", typeof(Fid));

                internal static IntPtr class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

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
                /// Wraps an existing Java reference; transfer decides ownership of it.
                /// </summary>
                protected Fid(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }
            }
        }
    }
}
