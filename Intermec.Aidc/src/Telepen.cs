/*
 * Mirrors the Java Telepen settings class so .NET code can read and change that symbology's
 * scanner settings. Each managed member forwards to the matching Java method through the shared
 * _members table, which looks up the method by the "name.signature" key it is given. For every
 * member there is also a lazily built JNI callback, so that when Java code calls a method on an
 * object whose managed type overrides it, the managed override runs. The nested Fid, Format and
 * LengthMode classes wrap Java classes that expose only constants, plus constructors that tie a
 * new Java object to an outer Telepen instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
    public partial class Symbology : Java.Lang.Object {
        public partial class Telepen : Java.Lang.Object {
            static Delegate cb_getFormat;
            static Delegate cb_getLength2;
            static Delegate cb_getLength3;
            static Delegate cb_getLengthMode;
            static Delegate cb_getUserDefinedSymbologyId;
            static Delegate cb_setEnable_Z;
            static Delegate cb_setFormat_I;
            static Delegate cb_setLength2_I;
            static Delegate cb_setLength3_I;
            static Delegate cb_setLengthMode_I;
            static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;

            /// <summary>
            /// First length setting, held entirely on the Java side: the getter and setter keep no
            /// managed copy, so every read is a JNI call that returns whatever the Java object
            /// currently holds.
            /// </summary>
            public virtual unsafe int Length1 {
                [Register ("getLength1", "()I", "GetGetLength1Handler")]
                get {
                    // When a managed subclass overrides this property and calls base, _members
                    // calls the Java method on this class directly rather than dispatching
                    // virtually back into the override, so the call cannot recurse.
                    int __result = _members.InstanceMethods.InvokeVirtualInt32Method ("getLength1.()I", this, null);
                    return __result;
                }
                [Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
                set {
                    // A one-slot argument array on the stack avoids a heap allocation per call;
                    // the pointer stays valid only until the setter returns, which is long enough
                    // because the invoke call is synchronous.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setLength1.(I)V", this, __args);
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Connector named in Length2's Register attribute; the runtime calls it to get the
            /// delegate it binds to the Java getLength2 method when a managed subclass overrides
            /// Length2.
            /// </summary>
            static Delegate GetGetLength2Handler ()
            {
                // The delegate is created once and cached in a static field, so later
                // registrations reuse the same instance and the wrapper is not rebuilt on each
                // call.
                if (cb_getLength2 is null)
                    cb_getLength2 = JNINativeWrapper.CreateDelegate ((Func<nint, nint, int>) n_GetLength2);
                return cb_getLength2;
            }

            /// <summary>
            /// Entry point called from Java: it maps the raw object handle back to its managed peer
            /// and reads the virtual property, so a C# override is what answers the Java caller.
            /// </summary>
            static int n_GetLength2 (nint jnienv, nint native__this)
            {
                // DoNotTransfer leaves the JNI reference owned by the Java caller, so the peer
                // lookup neither takes ownership of that reference nor deletes it.
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.Length2;
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Same lazy-caching connector pattern as the getter, for setLength2; the Action
            /// delegate matches a void Java method taking one int.
            /// </summary>
            static Delegate GetSetLength2_IHandler ()
            {
                if (cb_setLength2_I is null)
                    cb_setLength2_I = JNINativeWrapper.CreateDelegate ((Action<nint, nint, int>) n_SetLength2_I);
                return cb_setLength2_I;
            }

            /// <summary>
            /// Java-to-managed setter path: the int arrives unchanged from Java and is assigned
            /// through the virtual Length2 setter, so any managed override sees the value first.
            /// </summary>
            static void n_SetLength2_I (nint jnienv, nint native__this, int p0)
            {
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.Length2 = p0;
            }
#pragma warning restore 0169

            /// <summary>
            /// Second length setting; it works the same way as Length1, storing nothing on the
            /// managed side.
            /// </summary>
            public virtual unsafe int Length2 {
                [Register ("getLength2", "()I", "GetGetLength2Handler")]
                get {
                    int __result = _members.InstanceMethods.InvokeVirtualInt32Method ("getLength2.()I", this, null);
                    return __result;
                }
                [Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
                set {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setLength2.(I)V", this, __args);
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Connector for getLength3, built once and then reused.
            /// </summary>
            static Delegate GetGetLength3Handler ()
            {
                if (cb_getLength3 is null)
                    cb_getLength3 = JNINativeWrapper.CreateDelegate ((Func<nint, nint, int>) n_GetLength3);
                return cb_getLength3;
            }

            /// <summary>
            /// Returns the managed Length3 value to a Java caller.
            /// </summary>
            static int n_GetLength3 (nint jnienv, nint native__this)
            {
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.Length3;
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Connector for setLength3, built once and then reused.
            /// </summary>
            static Delegate GetSetLength3_IHandler ()
            {
                if (cb_setLength3_I is null)
                    cb_setLength3_I = JNINativeWrapper.CreateDelegate ((Action<nint, nint, int>) n_SetLength3_I);
                return cb_setLength3_I;
            }

            /// <summary>
            /// Passes an int from Java into the managed Length3 setter.
            /// </summary>
            static void n_SetLength3_I (nint jnienv, nint native__this, int p0)
            {
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.Length3 = p0;
            }
#pragma warning restore 0169

            /// <summary>
            /// Third length setting, forwarded through _members exactly as Length1 and Length2 are.
            /// </summary>
            public virtual unsafe int Length3 {
                [Register ("getLength3", "()I", "GetGetLength3Handler")]
                get {
                    int __result = _members.InstanceMethods.InvokeVirtualInt32Method ("getLength3.()I", this, null);
                    return __result;
                }
                [Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
                set {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setLength3.(I)V", this, __args);
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Connector for getUserDefinedSymbologyId; its delegate returns nint because a Java
            /// String goes back to Java as a reference handle.
            /// </summary>
            static Delegate GetGetUserDefinedSymbologyIdHandler ()
            {
                if (cb_getUserDefinedSymbologyId is null)
                    cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<nint, nint, nint>) n_GetUserDefinedSymbologyId);
                return cb_getUserDefinedSymbologyId;
            }

            /// <summary>
            /// Turns the managed string into a new Java string reference for the caller; a null
            /// property value gives a null handle, so Java receives null.
            /// </summary>
            static nint n_GetUserDefinedSymbologyId (nint jnienv, nint native__this)
            {
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.UserDefinedSymbologyId);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
            {
                if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ is null)
                    cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<nint, nint, nint>) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
                return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed setter path for the string property: the incoming Java string is
            /// copied into a managed string before it reaches the virtual setter.
            /// </summary>
            static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
            {
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // DoNotTransfer because the argument reference belongs to the JNI call frame; a
                // null Java string yields null here despite the null-forgiving operator.
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.UserDefinedSymbologyId = p0;
            }
#pragma warning restore 0169

            /// <summary>
            /// Custom symbology ID string, passed across JNI as a Java String in both directions;
            /// null round-trips as a Java null.
            /// </summary>
            public virtual unsafe string? UserDefinedSymbologyId {
                [Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
                get {
                    // The Java method returns a local reference; TransferLocalRef lets GetString
                    // read the characters and then delete that reference, so repeated reads do not
                    // pile up local references.
                    return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set {
                    // NewString creates a Java string local reference from the managed value, or a
                    // null handle when the value is null.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        // Deleting the local reference in finally releases it even when the Java
                        // setter throws, which keeps the JNI local reference table from filling
                        // during long loops.
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Connector for getFormat, built once so the runtime can bind a managed override of
            /// GetFormat.
            /// </summary>
            static Delegate GetGetFormatHandler ()
            {
                if (cb_getFormat is null)
                    cb_getFormat = JNINativeWrapper.CreateDelegate ((Func<nint, nint, int>) n_GetFormat);
                return cb_getFormat;
            }

            /// <summary>
            /// Calls the virtual GetFormat so that a subclass's override answers Java callers.
            /// </summary>
            static int n_GetFormat (nint jnienv, nint native__this)
            {
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.GetFormat ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Reads the output format as a plain int from Java; the Format nested class holds the
            /// constants it is compared against, for example 1 for Numeric.
            /// </summary>
            [Register ("getFormat", "()I", "GetGetFormatHandler")]
            public virtual unsafe int GetFormat ()
            {
                int __result = _members.InstanceMethods.InvokeVirtualInt32Method ("getFormat.()I", this, null);
                return __result;
            }

#pragma warning disable 0169
            static Delegate GetGetLengthModeHandler ()
            {
                if (cb_getLengthMode is null)
                    cb_getLengthMode = JNINativeWrapper.CreateDelegate ((Func<nint, nint, int>) n_GetLengthMode);
                return cb_getLengthMode;
            }

            static int n_GetLengthMode (nint jnienv, nint native__this)
            {
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.GetLengthMode ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Reads the length mode as an int from Java; compare it against the LengthMode
            /// constants, such as 0 for Length1Minimum.
            /// </summary>
            [Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
            public virtual unsafe int GetLengthMode ()
            {
                int __result = _members.InstanceMethods.InvokeVirtualInt32Method ("getLengthMode.()I", this, null);
                return __result;
            }

#pragma warning disable 0169
            /// <summary>
            /// Connector for setEnable; the Java boolean arrives as a bool in the delegate.
            /// </summary>
            static Delegate GetSetEnable_ZHandler ()
            {
                if (cb_setEnable_Z is null)
                    cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((Action<nint, nint, bool>) n_SetEnable_Z);
                return cb_setEnable_Z;
            }

            /// <summary>
            /// Forwards a Java-side setEnable call to the virtual managed SetEnable.
            /// </summary>
            static void n_SetEnable_Z (nint jnienv, nint native__this, bool p0)
            {
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetEnable (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Turns decoding of this symbology on or off in the Java object; no value is kept on
            /// the managed side.
            /// </summary>
            [Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
            public virtual unsafe void SetEnable (bool p0)
            {
                // The key combines the Java method name with its JNI signature, where Z is boolean
                // and V is void; _members uses it to find and cache the method ID.
                const string __id = "setEnable.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

#pragma warning disable 0169
            static Delegate GetSetFormat_IHandler ()
            {
                if (cb_setFormat_I is null)
                    cb_setFormat_I = JNINativeWrapper.CreateDelegate ((Action<nint, nint, int>) n_SetFormat_I);
                return cb_setFormat_I;
            }

            static void n_SetFormat_I (nint jnienv, nint native__this, int p0)
            {
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetFormat (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the output format by passing the int straight through; no range check happens
            /// here, so any value reaches the Java method.
            /// </summary>
            [Register ("setFormat", "(I)V", "GetSetFormat_IHandler")]
            public virtual unsafe void SetFormat (int p0)
            {
                const string __id = "setFormat.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

#pragma warning disable 0169
            static Delegate GetSetLengthMode_IHandler ()
            {
                if (cb_setLengthMode_I is null)
                    cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((Action<nint, nint, int>) n_SetLengthMode_I);
                return cb_setLengthMode_I;
            }

            static void n_SetLengthMode_I (nint jnienv, nint native__this, int p0)
            {
                Symbology.Telepen __this = global::Java.Lang.Object.GetObject<Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetLengthMode (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the length mode; for example
            /// SetLengthMode(LengthMode.Length1MunimumLength2Maximum) sends 2 to Java unchanged.
            /// </summary>
            [Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
            public virtual unsafe void SetLengthMode (int p0)
            {
                const string __id = "setLengthMode.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Binding table for the Java Telepen class; every invoke in this class looks up and
            /// caches its method ID here, and the type argument ties managed lookups back to
            /// Telepen.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Telepen", typeof (Telepen));

            /// <summary>
            /// Holds only sbyte constants copied from the Java class; DoNotGenerateAcw means no
            /// Java wrapper class is generated for it.
            /// </summary>
            [Register ("com/intermec/aidc/Symbology$Telepen$Fid", DoNotGenerateAcw = true)]
            public class Fid : Java.Lang.Object {
                [Register ("ACTIVATION")]
                public const sbyte Activation = 64;

                [Register ("CODE_MARK")]
                public const sbyte CodeMark = 72;

                [Register ("FORMAT")]
                public const sbyte Format = 88;

                [Register ("LENGTH_1")]
                public const sbyte Length1 = 80;

                [Register ("LENGTH_2")]
                public const sbyte Length2 = 81;

                [Register ("LENGTH_3")]
                public const sbyte Length3 = 82;

                [Register ("LENGTH_MODE")]
                public const sbyte LengthMode = 83;

                [Register ("UDSI")]
                public const sbyte Udsi = -64;

                /// <summary>
                /// Handle of the Java Fid class; inside Fid the name _members binds to Fid's own
                /// field, not to Telepen's, because the nested declaration hides the outer one.
                /// </summary>
                internal static IntPtr class_ref {
                    get {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                /// <summary>
                /// Gives the base Java.Lang.Object the member table for this class, so inherited
                /// calls resolve against the Fid Java class.
                /// </summary>
                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

                /// <summary>
                /// The Java class and managed type the base class uses to decide whether a call can
                /// dispatch virtually or must target this class directly.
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
                /// Wraps an existing Java object; the runtime uses this signature when it must
                /// build a managed peer for a handle it receives.
                /// </summary>
                protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }

                static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Telepen$Fid", typeof (Fid));
            }

            /// <summary>
            /// Constant holder for the output-format codes used by GetFormat and SetFormat: 0 for
            /// Ascii and 1 for Numeric.
            /// </summary>
            [Register ("com/intermec/aidc/Symbology$Telepen$Format", DoNotGenerateAcw = true)]
            public class Format : Java.Lang.Object {
                [Register ("ASCII")]
                public const int Ascii = 0;

                [Register ("NUMERIC")]
                public const int Numeric = 1;

                internal static IntPtr class_ref {
                    get {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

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

                protected Format (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }

                /// <summary>
                /// The Java class is an inner class, so its constructor takes the enclosing Telepen
                /// object as its only argument.
                /// </summary>
                [Register (".ctor", "(Lcom/intermec/aidc/Symbology$Telepen;)V", "")]
                public unsafe Format (Symbology.Telepen __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    // Builds the constructor signature from the JNI name of the declaring type,
                    // Telepen, giving the form (L<Telepen JNI name>;)V to match the Register
                    // attribute.
                    string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

                    // A handle is already set when the runtime activates this object for an
                    // existing Java instance; creating a second Java object would then be wrong,
                    // so construction stops here.
                    if (Handle != IntPtr.Zero)
                        return;

                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        // A null outer instance is passed as a null handle; the cast to
                        // Java.Lang.Object selects the base Handle property.
                        __args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
                        // Creation runs in two steps: StartCreateInstance allocates the Java
                        // object, SetHandle binds it to this peer and takes over the local
                        // reference, and FinishCreateInstance runs the Java constructor with the
                        // same arguments.
                        var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                        _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                    } finally {
                        // Only the raw handle of __self went into the argument slot, so KeepAlive
                        // stops the collector from finalizing it, and releasing that handle,
                        // before the Java constructor has run.
                        global::System.GC.KeepAlive (__self);
                    }
                }

                static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Telepen$Format", typeof (Format));
            }

            /// <summary>
            /// Constant holder for the int codes taken by SetLengthMode and returned by
            /// GetLengthMode: 0, 1 and 2.
            /// </summary>
            [Register ("com/intermec/aidc/Symbology$Telepen$LengthMode", DoNotGenerateAcw = true)]
            public class LengthMode : Java.Lang.Object {
                [Register ("LENGTH_1_2_3_FIXED")]
                public const int Length123Fixed = 1;

                [Register ("LENGTH_1_MINIMUM")]
                public const int Length1Minimum = 0;

                [Register ("LENGTH_1_MUNIMUM_LENGTH_2_MAXIMUM")]
                public const int Length1MunimumLength2Maximum = 2;

                internal static IntPtr class_ref {
                    get {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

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

                protected LengthMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }

                /// <summary>
                /// Same two-step creation as the Format constructor, with the outer Telepen object
                /// passed as the only argument.
                /// </summary>
                [Register (".ctor", "(Lcom/intermec/aidc/Symbology$Telepen;)V", "")]
                public unsafe LengthMode (Symbology.Telepen __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

                    if (Handle != IntPtr.Zero)
                        return;

                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
                        var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                        _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                    } finally {
                        global::System.GC.KeepAlive (__self);
                    }
                }

                /// <summary>
                /// Member table for the LengthMode Java class, separate from Telepen's so that
                /// constructor lookups target the right class.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Telepen$LengthMode", typeof (LengthMode));
            }
        }
    }
}
