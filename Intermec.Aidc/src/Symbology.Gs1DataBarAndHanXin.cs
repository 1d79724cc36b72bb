/*
 * Wraps the Java symbology-configuration classes for four code types, so managed code can read and
 * change each one's enable state, code mark and user-defined symbology ID through JNI. Each
 * wrapper has a static _members table bound to its Java class name. Public members build a
 * "name.signature" key and call the Java method through that table, turning strings into and out
 * of JNI references on the way. Each nested Fid class carries sbyte constants that mirror Java
 * fields. The private n_ methods and their Get…Handler factories carry calls the other way: when
 * Java calls a method on a managed subclass, they find the managed peer and dispatch to its
 * virtual member, so a managed override runs.
 */
using Android.Runtime;
using Android.Content;
using System;

namespace Intermec.Aidc
{
    public partial class Symbology 
    {
        public partial class Gs1DataBarExpanded : global::Java.Lang.Object
        {
            /// <summary>
            /// Every get or set is a round trip into Java and nothing is cached on the managed
            /// side, so two reads call the Java getter twice and always see its current value.
            /// </summary>
            public virtual unsafe string UserDefinedSymbologyId
            {
                // The third attribute argument names the static method that supplies the callback
                // delegate when a managed subclass overrides this getter for Java callers.
                [global::Android.Runtime.RegisterAttribute("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
                get
                {
                    // The key joins the Java method name with its JNI signature: no arguments and
                    // a java.lang.String result. _members uses the key to resolve the method ID,
                    // so the name and signature must match the Java declaration exactly.
                    const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
                    // The null argument array matches the empty parameter list. The returned
                    // reference is a JNI local reference that this call now owns.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef lets GetString take ownership and delete the local
                    // reference after copying the characters, so repeated reads do not pile up
                    // references; a null Java result yields a null string.
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
                // Names the handler that Java uses to reach a managed override of this setter.
                [global::Android.Runtime.RegisterAttribute("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set
                {
                    // Signature (Ljava/lang/String;)V: one String argument and no result.
                    const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
                    // NewString creates a new Java string as a local reference owned by this
                    // method; a null value becomes a null reference.
                    nint native_value = global::Android.Runtime.JNIEnv.NewString(value);
                    // The try/finally makes sure the local reference is deleted even when the Java
                    // setter throws, so a loop of failing calls cannot exhaust the thread's
                    // local-reference table.
                    try
                    {
                        // One stack slot is enough for the single argument; stackalloc memory
                        // needs no freeing and is the reason the accessor is marked unsafe.
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                        __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                        // Java reads the string during this call, so the reference must stay alive
                        // until the call returns, which is why it is deleted only afterwards.
                        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                    }
                    finally
                    {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Builds the callback delegate on the first request and keeps it in a static field, so
            /// every later request returns the same instance and the delegate stays reachable for
            /// as long as Java may call it. JNINativeWrapper.CreateDelegate wraps n_SetEnable_Z in
            /// the runtime's handling for calls that arrive from Java.
            /// </summary>
            private static global::System.Delegate GetSetEnable_ZHandler()
            {
                if (cb_setEnable_Z == null)
                    cb_setEnable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetEnable_Z));
                return cb_setEnable_Z;
            }

            /// <summary>
            /// Entry point for Java calling setEnable on an object whose managed type overrides
            /// SetEnable: it maps the raw this handle to the managed peer and calls the virtual
            /// method with the boolean unchanged.
            /// </summary>
            private static void n_SetEnable_Z(nint jnienv, nint native__this, bool p0)
            {
                // DoNotTransfer is used because the this reference belongs to the JNI call frame;
                // taking ownership would delete a reference Java still needs.
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarExpanded>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // The virtual call is what lets a managed override of SetEnable run for calls that
                // start in Java.
                __this.SetEnable(p0);
            }

            /// <summary>
            /// Forwards p0 unchanged to Java setEnable. No flag is kept here, so the enable state
            /// is read back only through Java.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
            public virtual unsafe void SetEnable(bool p0)
            {
                // (Z)V: one boolean argument and no result.
                const string __id = "setEnable.(Z)V";
                // A bool is passed by value and needs no JNI reference, so unlike the string
                // setters there is nothing to delete and no try/finally.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }

            /// <summary>
            /// Static, so all instances of this wrapper share one binding to the Java class and its
            /// resolved method IDs, and every accessor above goes through it. The name string must
            /// match the Java class exactly, including the $ that separates nested classes, or
            /// method lookups fail.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/intermec/aidc/Symbology$Gs1DataBarExpanded", typeof(global::Intermec.Aidc.Symbology.Gs1DataBarExpanded));

            /// <summary>
            /// Holds only constants and peer plumbing. The constants are compile-time sbyte values,
            /// so reading them never calls into Java.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("com/intermec/aidc/Symbology$Gs1DataBarExpanded$Fid", DoNotGenerateAcw=true)]
            public class Fid : global::Java.Lang.Object
            {
                /// <summary>
                /// Each constant mirrors the Java static field named in its attribute. sbyte
                /// matches Java's signed byte, which has a range of -128 to 127.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("ACTIVATION")]
                public const sbyte Activation = (sbyte)66;

                /// <summary>
                /// Activation and CodeMark here are 66 and 74, eight apart; the same gap appears in
                /// the Limited (65 and 73) and OmniDirectional (64 and 72) Fid classes.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("CODE_MARK")]
                public const sbyte CodeMark = (sbyte)74;

                /// <summary>
                /// This is negative because the type is signed. The three Udsi values run -64, -63
                /// and -62 across OmniDirectional, Limited and Expanded.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("UDSI")]
                public const sbyte Udsi = (sbyte)-62;

                /// <summary>
                /// Exposes the JNI class handle held by _members to other code in this assembly.
                /// _members owns the reference, so callers must not delete it.
                /// </summary>
                internal static nint class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                /// <summary>
                /// Gives the Java.Lang.Object base this class's member table. It is hidden from the
                /// debugger and the editor because it is binding plumbing and not part of the API.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public override global::Java.Interop.JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                /// <summary>
                /// Returns the same class handle as class_ref, for the base class to pair with
                /// ThresholdType.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override nint ThresholdClass
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                /// <summary>
                /// The managed type registered with _members, which here is Fid itself.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override global::System.Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Only wraps an existing Java reference; transfer tells the base class whether
                /// this wrapper takes over the handle or must keep its own reference. The
                /// constructor is protected, so code outside gets instances only through the
                /// runtime's wrapping of Java objects.
                /// </summary>
                protected Fid(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// Separate from the outer wrapper's _members, because the nested Java class has
                /// its own name and class handle.
                /// </summary>
                static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/intermec/aidc/Symbology$Gs1DataBarExpanded$Fid", typeof(global::Intermec.Aidc.Symbology.Gs1DataBarExpanded.Fid));
            }
        }

        /// <summary>
        /// Follows the same binding pattern as Gs1DataBarExpanded, with all its members written in
        /// this one class body: code mark, enable state and user-defined symbology ID, each with
        /// its callback path for Java.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/intermec/aidc/Symbology$Gs1DataBarLimited", DoNotGenerateAcw=true)]
        public class Gs1DataBarLimited : global::Java.Lang.Object
        {
            /// <summary>
            /// One cached callback delegate for each overridable Java method. Each is null until
            /// its Get…Handler method first runs, and after that it is reused for the life of the
            /// process.
            /// </summary>
            static global::System.Delegate cb_getCodeMark;
            static global::System.Delegate cb_setCodeMark_Ljava_lang_String_;
            static global::System.Delegate cb_isEnabled;
            static global::System.Delegate cb_getUserDefinedSymbologyId;
            static global::System.Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            static global::System.Delegate cb_setEnable_Z;

            /// <summary>
            /// JNI class handle owned by _members and shared with other code in this assembly;
            /// callers must not delete it.
            /// </summary>
            internal static nint class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Base-class access to the member table, hidden from tools as plumbing.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Same class handle as class_ref, for the base class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// The managed type registered with _members, which is Gs1DataBarLimited.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java object. The transfer argument decides whether the wrapper
            /// takes ownership of javaReference.
            /// </summary>
            protected Gs1DataBarLimited(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Same lazy build-and-cache scheme as the other handler factories; this delegate wraps
            /// n_GetCodeMark.
            /// </summary>
            private static global::System.Delegate GetGetCodeMarkHandler()
            {
                if (cb_getCodeMark == null)
                    cb_getCodeMark = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCodeMark));
                return cb_getCodeMark;
            }

            /// <summary>
            /// The Java-to-managed path for getCodeMark: it reads the managed CodeMark, which may
            /// be an override, and hands it back as a new Java string local reference. Java
            /// receives that reference as the return value, so it is not deleted here.
            /// </summary>
            private static nint n_GetCodeMark(nint jnienv, nint native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarLimited>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // A null CodeMark goes back to Java as a null reference.
                return global::Android.Runtime.JNIEnv.NewString(__this.CodeMark);
            }

            /// <summary>
            /// Caches the delegate for n_SetCodeMark_Ljava_lang_String_, created once on first use.
            /// </summary>
            private static global::System.Delegate GetSetCodeMark_Ljava_lang_String_Handler()
            {
                if (cb_setCodeMark_Ljava_lang_String_ == null)
                    cb_setCodeMark_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCodeMark_Ljava_lang_String_));
                return cb_setCodeMark_Ljava_lang_String_;
            }

            /// <summary>
            /// native_value is borrowed from the Java call, so GetString copies it with
            /// DoNotTransfer and leaves the reference for Java to release.
            /// </summary>
            private static void n_SetCodeMark_Ljava_lang_String_(nint jnienv, nint native__this, nint native_value)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarLimited>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var value = global::Android.Runtime.JNIEnv.GetString(native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // Assigning through the property lets a managed override of the CodeMark setter
                // run.
                __this.CodeMark = value;
            }

            /// <summary>
            /// Reads and writes go straight to Java getCodeMark and setCodeMark every time. The
            /// setter creates a temporary Java string and deletes it in finally, as the
            /// UserDefinedSymbologyId setter does.
            /// </summary>
            public virtual unsafe string CodeMark
            {
                [global::Android.Runtime.RegisterAttribute("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
                get
                {
                    // No arguments and a String result; the key must match the Java declaration
                    // exactly.
                    const string __id = "getCodeMark.()Ljava/lang/String;";
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // GetString takes over and deletes the returned local reference; a null result
                    // yields null.
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.RegisterAttribute("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
                set
                {
                    // One String argument and no result.
                    const string __id = "setCodeMark.(Ljava/lang/String;)V";
                    // New local reference owned by this setter; a null value becomes a null
                    // reference.
                    nint native_value = global::Android.Runtime.JNIEnv.NewString(value);
                    try
                    {
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                        __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                    }
                    finally
                    {
                        // Runs whether or not setCodeMark throws, so each call leaves no reference
                        // behind.
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Caches the delegate that lets Java reach n_IsEnabled.
            /// </summary>
            private static global::System.Delegate GetIsEnabledHandler()
            {
                if (cb_isEnabled == null)
                    cb_isEnabled = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsEnabled));
                return cb_isEnabled;
            }

            /// <summary>
            /// Returns the managed IsEnabled, which may be overridden, straight to Java. A bool
            /// needs no reference handling.
            /// </summary>
            private static bool n_IsEnabled(nint jnienv, nint native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarLimited>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return __this.IsEnabled;
            }

            /// <summary>
            /// Read-only: enabling and disabling go through SetEnable. Each read asks Java again,
            /// so it also reflects changes made on the Java side.
            /// </summary>
            public virtual unsafe bool IsEnabled
            {
                [global::Android.Runtime.RegisterAttribute("isEnabled", "()Z", "GetIsEnabledHandler")]
                get
                {
                    // ()Z: no arguments and a boolean result.
                    const string __id = "isEnabled.()Z";
                    // The boolean comes back by value, so unlike the string getters there is no
                    // reference to free.
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                }
            }

            /// <summary>
            /// Caches the delegate for n_GetUserDefinedSymbologyId on first request.
            /// </summary>
            private static global::System.Delegate GetGetUserDefinedSymbologyIdHandler()
            {
                if (cb_getUserDefinedSymbologyId == null)
                    cb_getUserDefinedSymbologyId = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUserDefinedSymbologyId));
                return cb_getUserDefinedSymbologyId;
            }

            /// <summary>
            /// Returns the managed UserDefinedSymbologyId to Java as a new local string reference,
            /// which Java consumes as the return value.
            /// </summary>
            private static nint n_GetUserDefinedSymbologyId(nint jnienv, nint native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarLimited>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.NewString(__this.UserDefinedSymbologyId);
            }

            /// <summary>
            /// Caches the delegate for the Java-to-managed setter path.
            /// </summary>
            private static global::System.Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler()
            {
                if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
                    cb_setUserDefinedSymbologyId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetUserDefinedSymbologyId_Ljava_lang_String_));
                return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            }

            /// <summary>
            /// The argument reference is borrowed, so it is copied with DoNotTransfer and not
            /// deleted here.
            /// </summary>
            private static void n_SetUserDefinedSymbologyId_Ljava_lang_String_(nint jnienv, nint native__this, nint native_value)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarLimited>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var value = global::Android.Runtime.JNIEnv.GetString(native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // Goes through the property so that an overriding setter runs.
                __this.UserDefinedSymbologyId = value;
            }

            /// <summary>
            /// A live pass-through to the Java getter and setter with the same reference handling
            /// as CodeMark: the getter takes over its result, and the setter deletes its temporary
            /// string in finally.
            /// </summary>
            public virtual unsafe string UserDefinedSymbologyId
            {
                [global::Android.Runtime.RegisterAttribute("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
                get
                {
                    const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.RegisterAttribute("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set
                {
                    const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
                    // This local reference is owned here and deleted in the finally block below,
                    // even if the call throws.
                    nint native_value = global::Android.Runtime.JNIEnv.NewString(value);
                    try
                    {
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                        __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                    }
                    finally
                    {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Caches the delegate for n_SetEnable_Z, created on first request.
            /// </summary>
            private static global::System.Delegate GetSetEnable_ZHandler()
            {
                if (cb_setEnable_Z == null)
                    cb_setEnable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetEnable_Z));
                return cb_setEnable_Z;
            }

            /// <summary>
            /// Maps Java's this to the managed peer and calls the virtual SetEnable, so an override
            /// sees calls made from Java.
            /// </summary>
            private static void n_SetEnable_Z(nint jnienv, nint native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarLimited>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.SetEnable(p0);
            }

            /// <summary>
            /// Passes p0 by value to Java setEnable; nothing needs releasing afterwards.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
            public virtual unsafe void SetEnable(bool p0)
            {
                const string __id = "setEnable.(Z)V";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }

            /// <summary>
            /// Shared by all instances of this wrapper. Its class name must match the Java nested
            /// class exactly for method lookups to succeed.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/intermec/aidc/Symbology$Gs1DataBarLimited", typeof(global::Intermec.Aidc.Symbology.Gs1DataBarLimited));

            /// <summary>
            /// Constants and plumbing only; no Java call is needed to read the values.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("com/intermec/aidc/Symbology$Gs1DataBarLimited$Fid", DoNotGenerateAcw=true)]
            public class Fid : global::Java.Lang.Object
            {
                /// <summary>
                /// Mirrors the Java ACTIVATION field; 65 lies between the Omni value 64 and the
                /// Expanded value 66.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("ACTIVATION")]
                public const sbyte Activation = (sbyte)65;

                /// <summary>
                /// 73, which keeps the gap of eight above Activation seen in the other Fid classes.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("CODE_MARK")]
                public const sbyte CodeMark = (sbyte)73;

                /// <summary>
                /// Negative within the signed-byte range, one above the OmniDirectional value of
                /// -64.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("UDSI")]
                public const sbyte Udsi = (sbyte)-63;

                /// <summary>
                /// Class handle owned by this Fid's own _members; callers must not delete it.
                /// </summary>
                internal static nint class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                /// <summary>
                /// Base-class access to this Fid's member table.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public override global::Java.Interop.JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                /// <summary>
                /// Same handle as class_ref, for the base class.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override nint ThresholdClass
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                /// <summary>
                /// The managed type registered with _members.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override global::System.Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Wraps an existing Java reference, with ownership set by transfer.
                /// </summary>
                protected Fid(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// Separate binding for the nested Fid Java class.
                /// </summary>
                static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/intermec/aidc/Symbology$Gs1DataBarLimited$Fid", typeof(global::Intermec.Aidc.Symbology.Gs1DataBarLimited.Fid));
            }
        }

        /// <summary>
        /// Same members and reference handling as Gs1DataBarLimited. Only the Java class names and
        /// the Fid constant values differ.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/intermec/aidc/Symbology$Gs1DataBarOmniDirectional", DoNotGenerateAcw=true)]
        public class Gs1DataBarOmniDirectional : global::Java.Lang.Object
        {
            /// <summary>
            /// Callback delegate cache, one field per overridable Java method, each filled on first
            /// use.
            /// </summary>
            static global::System.Delegate cb_getCodeMark;
            static global::System.Delegate cb_setCodeMark_Ljava_lang_String_;
            static global::System.Delegate cb_isEnabled;
            static global::System.Delegate cb_getUserDefinedSymbologyId;
            static global::System.Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            static global::System.Delegate cb_setEnable_Z;

            /// <summary>
            /// JNI class handle owned by _members; do not delete it.
            /// </summary>
            internal static nint class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Base-class access to the member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Same handle as class_ref, for the base class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// The managed type registered with _members.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java reference. transfer decides whether the wrapper owns the
            /// handle.
            /// </summary>
            protected Gs1DataBarOmniDirectional(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Builds the n_GetCodeMark delegate once and reuses it.
            /// </summary>
            private static global::System.Delegate GetGetCodeMarkHandler()
            {
                if (cb_getCodeMark == null)
                    cb_getCodeMark = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCodeMark));
                return cb_getCodeMark;
            }

            /// <summary>
            /// Java-to-managed getter path: the returned local string reference becomes Java's
            /// return value.
            /// </summary>
            private static nint n_GetCodeMark(nint jnienv, nint native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarOmniDirectional>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.NewString(__this.CodeMark);
            }

            private static global::System.Delegate GetSetCodeMark_Ljava_lang_String_Handler()
            {
                if (cb_setCodeMark_Ljava_lang_String_ == null)
                    cb_setCodeMark_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCodeMark_Ljava_lang_String_));
                return cb_setCodeMark_Ljava_lang_String_;
            }

            /// <summary>
            /// Copies the borrowed argument string and assigns it through the property so an
            /// override runs.
            /// </summary>
            private static void n_SetCodeMark_Ljava_lang_String_(nint jnienv, nint native__this, nint native_value)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarOmniDirectional>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var value = global::Android.Runtime.JNIEnv.GetString(native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.CodeMark = value;
            }

            /// <summary>
            /// Passes straight through to Java with no managed caching. The setter deletes its
            /// temporary reference in finally.
            /// </summary>
            public virtual unsafe string CodeMark
            {
                [global::Android.Runtime.RegisterAttribute("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
                get
                {
                    const string __id = "getCodeMark.()Ljava/lang/String;";
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef hands the returned reference to GetString for deletion.
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.RegisterAttribute("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
                set
                {
                    const string __id = "setCodeMark.(Ljava/lang/String;)V";
                    // Owned local reference, deleted in the finally block below.
                    nint native_value = global::Android.Runtime.JNIEnv.NewString(value);
                    try
                    {
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                        __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                    }
                    finally
                    {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Caches the delegate for n_IsEnabled.
            /// </summary>
            private static global::System.Delegate GetIsEnabledHandler()
            {
                if (cb_isEnabled == null)
                    cb_isEnabled = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsEnabled));
                return cb_isEnabled;
            }

            /// <summary>
            /// Returns the possibly overridden IsEnabled to Java by value.
            /// </summary>
            private static bool n_IsEnabled(nint jnienv, nint native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarOmniDirectional>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return __this.IsEnabled;
            }

            /// <summary>
            /// Read-only. State changes go through SetEnable, and each read queries Java again.
            /// </summary>
            public virtual unsafe bool IsEnabled
            {
                [global::Android.Runtime.RegisterAttribute("isEnabled", "()Z", "GetIsEnabledHandler")]
                get
                {
                    const string __id = "isEnabled.()Z";
                    // The boolean result needs no reference cleanup.
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                }
            }

            /// <summary>
            /// Caches the delegate for n_GetUserDefinedSymbologyId.
            /// </summary>
            private static global::System.Delegate GetGetUserDefinedSymbologyIdHandler()
            {
                if (cb_getUserDefinedSymbologyId == null)
                    cb_getUserDefinedSymbologyId = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUserDefinedSymbologyId));
                return cb_getUserDefinedSymbologyId;
            }

            /// <summary>
            /// Returns a new local string reference that Java consumes as the result.
            /// </summary>
            private static nint n_GetUserDefinedSymbologyId(nint jnienv, nint native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarOmniDirectional>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.NewString(__this.UserDefinedSymbologyId);
            }

            private static global::System.Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler()
            {
                if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
                    cb_setUserDefinedSymbologyId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetUserDefinedSymbologyId_Ljava_lang_String_));
                return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            }

            /// <summary>
            /// The argument reference is borrowed, so it is copied with DoNotTransfer and then
            /// assigned through the property.
            /// </summary>
            private static void n_SetUserDefinedSymbologyId_Ljava_lang_String_(nint jnienv, nint native__this, nint native_value)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarOmniDirectional>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var value = global::Android.Runtime.JNIEnv.GetString(native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.UserDefinedSymbologyId = value;
            }

            /// <summary>
            /// Live Java getter and setter with the same ownership rules as CodeMark.
            /// </summary>
            public virtual unsafe string UserDefinedSymbologyId
            {
                [global::Android.Runtime.RegisterAttribute("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
                get
                {
                    const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.RegisterAttribute("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set
                {
                    const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
                    // Deleted in finally after the Java call returns.
                    nint native_value = global::Android.Runtime.JNIEnv.NewString(value);
                    try
                    {
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                        __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                    }
                    finally
                    {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Caches the delegate for n_SetEnable_Z.
            /// </summary>
            private static global::System.Delegate GetSetEnable_ZHandler()
            {
                if (cb_setEnable_Z == null)
                    cb_setEnable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetEnable_Z));
                return cb_setEnable_Z;
            }

            /// <summary>
            /// Dispatches a Java setEnable call to the managed virtual SetEnable.
            /// </summary>
            private static void n_SetEnable_Z(nint jnienv, nint native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarOmniDirectional>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.SetEnable(p0);
            }

            /// <summary>
            /// Passes p0 by value to Java setEnable.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
            public virtual unsafe void SetEnable(bool p0)
            {
                const string __id = "setEnable.(Z)V";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }

            /// <summary>
            /// Shared binding to the OmniDirectional Java class for all instances.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/intermec/aidc/Symbology$Gs1DataBarOmniDirectional", typeof(global::Intermec.Aidc.Symbology.Gs1DataBarOmniDirectional));

            /// <summary>
            /// Constants and plumbing only, with values fixed at compile time.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("com/intermec/aidc/Symbology$Gs1DataBarOmniDirectional$Fid", DoNotGenerateAcw=true)]
            public class Fid : global::Java.Lang.Object
            {
                /// <summary>
                /// 64, the lowest Activation value of the three DataBar Fid classes.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("ACTIVATION")]
                public const sbyte Activation = (sbyte)64;

                /// <summary>
                /// 72, eight above Activation, matching the other Fid classes.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("CODE_MARK")]
                public const sbyte CodeMark = (sbyte)72;

                /// <summary>
                /// -64, one below the Limited value and two below the Expanded value.
                /// </summary>
                [global::Android.Runtime.RegisterAttribute("UDSI")]
                public const sbyte Udsi = (sbyte)-64;

                /// <summary>
                /// Class handle owned by this Fid's _members.
                /// </summary>
                internal static nint class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                /// <summary>
                /// Base-class access to the member table.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public override global::Java.Interop.JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                /// <summary>
                /// Same handle as class_ref.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override nint ThresholdClass
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                /// <summary>
                /// The managed type registered with _members.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override global::System.Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Wraps an existing Java reference with the given ownership.
                /// </summary>
                protected Fid(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// Binding for this Fid's own Java class.
                /// </summary>
                static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/intermec/aidc/Symbology$Gs1DataBarOmniDirectional$Fid", typeof(global::Intermec.Aidc.Symbology.Gs1DataBarOmniDirectional.Fid));
            }
        }

        [global::Android.Runtime.RegisterAttribute("com/intermec/aidc/Symbology$HanXin", DoNotGenerateAcw=true)]
        public partial class HanXin : global::Java.Lang.Object
        {
            /// <summary>
            /// The same per-method callback cache as the DataBar wrappers; each field stays null
            /// until its handler factory runs.
            /// </summary>
            static global::System.Delegate cb_getCodeMark;
            static global::System.Delegate cb_setCodeMark_Ljava_lang_String_;
            static global::System.Delegate cb_isEnabled;
            static global::System.Delegate cb_getUserDefinedSymbologyId;
            static global::System.Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            static global::System.Delegate cb_setEnable_Z;

            /// <summary>
            /// Class handle owned by _members; callers must not delete it.
            /// </summary>
            internal static nint class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Base-class access to the member table, hidden from tools.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Same handle as class_ref, for the base class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// The managed type registered with _members.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java reference. The transfer argument decides whether the wrapper
            /// takes ownership.
            /// </summary>
            protected HanXin(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Builds the getCodeMark callback delegate on first request and caches it in
            /// cb_getCodeMark.
            /// </summary>
            private static global::System.Delegate GetGetCodeMarkHandler()
            {
                // The null check makes later calls reuse the first delegate, so Java always holds
                // the same reachable instance.
                if (cb_getCodeMark == null)
                    cb_getCodeMark = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCodeMark));
                return cb_getCodeMark;
            }

            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/intermec/aidc/Symbology$HanXin", typeof(global::Intermec.Aidc.Symbology.HanXin));

            static nint n_GetCodeMark(nint jnienv, nint native__this)
            {
                global::Intermec.Aidc.Symbology.HanXin __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.HanXin>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                return global::Android.Runtime.JNIEnv.NewString(__this.CodeMark);
            }

            public virtual unsafe string CodeMark
            {
                [global::Android.Runtime.Register("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
                get
                {
                    const string __id = "getCodeMark.()Ljava/lang/String;";
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.Register("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
                set
                {
                    const string __id = "setCodeMark.(Ljava/lang/String;)V";
                    nint native_value = global::Android.Runtime.JNIEnv.NewString(value);
                    try
                    {
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                        __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                    }
                    finally
                    {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }
        }
    }
}
