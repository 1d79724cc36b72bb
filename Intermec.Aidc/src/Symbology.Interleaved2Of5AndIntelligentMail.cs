/*
 * Wraps two Java classes of the scanner library so .NET code can use them. Interleaved2Of5
 * forwards each property and method to the Java method of the same name over JNI, and
 * IntelligentMail.Fid only carries byte constants. Every outbound call works the same way: it
 * looks up the Java method through the shared _members table using a name-plus-signature key,
 * packs the arguments into a stack buffer, and converts the result back to a .NET value. The
 * reverse path runs when Java calls one of these methods on an object that has a managed subclass.
 * In that case the runtime fetches a cached callback through the handler getter named in the
 * Register attribute, finds the managed wrapper, and calls the virtual member. Apart from the
 * static delegate caches, no state is kept on the managed side, and every setting lives in the
 * Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
    #region Symbology
    public partial class Symbology : Java.Lang.Object
    {
        [Register("com/intermec/aidc/Symbology$Interleaved2Of5", DoNotGenerateAcw = true)]
        public partial class Interleaved2Of5 : Java.Lang.Object
        {
            /// <summary>
            /// Holds the lookup state for the Java class, shared by all instances. JNI names use
            /// slashes between packages and a dollar sign before a nested class, so
            /// com.intermec.aidc.Symbology.Interleaved2Of5 becomes this string. Every
            /// InstanceMethods call below goes through this object, which resolves each Java method
            /// from its id string and reuses it on later calls.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/intermec/aidc/Symbology$Interleaved2Of5", typeof(Interleaved2Of5));

            /// <summary>
            /// Hides the inherited class_ref so code in this assembly gets the JNI class handle for
            /// Interleaved2Of5 rather than the base type's. It reads from _members on each access.
            /// </summary>
            internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Gives the base Java.Lang.Object this class's member table, so inherited machinery
            /// resolves methods against Interleaved2Of5. It is hidden from the debugger and
            /// IntelliSense because apps have no reason to touch it.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// ThresholdClass and ThresholdType tell the base class which Java class and which .NET
            /// type this binding corresponds to. The base class compares an object's runtime type
            /// against ThresholdType to tell whether it is a managed subclass.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Must name the same type that _members was built with, or the subclass check compares
            /// against the wrong type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing Java object handle instead of creating a new Java object; the
            /// runtime uses it when a Java Interleaved2Of5 reaches .NET. transfer says whether the
            /// wrapper takes over the caller's reference or makes its own. Passing the wrong
            /// ownership either leaks the reference or releases one that is still in use.
            /// </summary>
            protected Interleaved2Of5(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Caches the callback Java invokes when getCodeMark runs on an object with a managed
            /// override. It stays null until first requested and is then reused for the life of the
            /// process. Every cb_ field below follows this pattern for its own Java method.
            /// </summary>
            static Delegate? cb_getCodeMark;
            /// <summary>
            /// Named by the third argument of the Register attribute on the CodeMark getter; the
            /// runtime looks it up by that name when it registers native methods for a managed
            /// subclass, so renaming it without updating the attribute breaks the link. The null
            /// check is not locked, so two racing threads can each build an equivalent delegate.
            /// </summary>
            static Delegate GetGetCodeMarkHandler()
            {
                if (cb_getCodeMark is null)
                    cb_getCodeMark = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCodeMark);
                return cb_getCodeMark;
            }

            /// <summary>
            /// Entry point from Java: jnienv is the calling thread's JNI environment and
            /// native__this is the Java object the method was called on. It finds the managed
            /// wrapper and reads the virtual CodeMark, so a subclass override supplies the value.
            /// </summary>
            static IntPtr n_GetCodeMark(IntPtr jnienv, IntPtr native__this)
            {
                // DoNotTransfer leaves the handle owned by the Java caller, because the wrapper is
                // only lent the reference for this call and must not release it.
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Converts the .NET string into a new Java string reference, which is handed back
                // to Java as the return value and therefore is not deleted here.
                return JNIEnv.NewString(__this.CodeMark);
            }

            /// <summary>
            /// Counterpart cache for setCodeMark, whose JNI callback receives the Java string
            /// argument as a third handle.
            /// </summary>
            static Delegate? cb_setCodeMark_Ljava_lang_String_;
            static Delegate GetSetCodeMark_Ljava_lang_String_Handler()
            {
                if (cb_setCodeMark_Ljava_lang_String_ is null)
                    cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetCodeMark_Ljava_lang_String_);
                return cb_setCodeMark_Ljava_lang_String_;
            }

            static void n_SetCodeMark_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Copies the Java string into a .NET string without taking ownership of native_p0,
                // which remains the caller's reference.
                var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.CodeMark = p0;
            }

            /// <summary>
            /// Reads and writes the code mark stored on the Java object. Nothing is cached here, so
            /// each get crosses into Java and returns a fresh .NET string. The property is declared
            /// nullable, so callers should handle a null result.
            /// </summary>
            public unsafe virtual string? CodeMark
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='getCodeMark' and count(parameter)=0]"
                [Register("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
                get
                {
                    // The key is the Java method name, a dot, and its JNI descriptor; () followed
                    // by Ljava/lang/String; means no arguments and a java.lang.String result. A
                    // wrong descriptor makes the method lookup fail at call time, not at build
                    // time.
                    const string __id = "getCodeMark.()Ljava/lang/String;";
                    try
                    {
                            // Calls through virtual dispatch, so a Java subclass's override of
                            // getCodeMark runs. When this is a managed subclass, Java.Interop
                            // calls the Java method nonvirtually instead, so base.CodeMark inside
                            // an override reaches the Java code rather than looping back into the
                            // override.
                            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef lets GetString release the local reference after copying
                    // the characters, so repeated reads don't fill the JNI local reference table.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }

                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
                [Register("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
                set
                {
                    // Descriptor (Ljava/lang/String;)V means one java.lang.String argument and a
                    // void result.
                    const string __id = "setCodeMark.(Ljava/lang/String;)V";
                    // The Java string is created before the try, so the finally block always has a
                    // handle to delete.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                    // Reserves one argument slot on the stack; the buffer lives until the setter
                    // returns, which covers the synchronous JNI call.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                    } finally {
                            // Deletes the local reference even when setCodeMark throws. If the
                            // Java object stored the string, its own field keeps the value alive,
                            // so deleting this reference does not drop it.
                            JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Only a getter is bound for isEnabled; the state is changed through SetEnable further
            /// down.
            /// </summary>
            static Delegate? cb_isEnabled;
            static Delegate GetIsEnabledHandler()
            {
                if (cb_isEnabled is null)
                    cb_isEnabled = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsEnabled);
                return cb_isEnabled;
            }

            static bool n_IsEnabled(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.IsEnabled;
            }

            /// <summary>
            /// Reads the enabled flag from Java on every access; descriptor ()Z means no arguments
            /// and a Java boolean result.
            /// </summary>
            public unsafe virtual bool IsEnabled
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='isEnabled' and count(parameter)=0]"
                [Register("isEnabled", "()Z", "GetIsEnabledHandler")]
                get
                {
                    const string __id = "isEnabled.()Z";
                    try
                    {
                            // Returns the Java boolean already converted to bool, so unlike the
                            // string getters there is no reference to release.
                            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Read side of the transmit-check-digit flag. Writes go through
            /// SetTransmitCheckDigitEnable, so changing and confirming the setting takes both
            /// members.
            /// </summary>
            static Delegate? cb_isTransmitCheckDigitEnabled;
            static Delegate GetIsTransmitCheckDigitEnabledHandler()
            {
                if (cb_isTransmitCheckDigitEnabled is null)
                    cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsTransmitCheckDigitEnabled);
                return cb_isTransmitCheckDigitEnabled;
            }

            static bool n_IsTransmitCheckDigitEnabled(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.IsTransmitCheckDigitEnabled;
            }

            /// <summary>
            /// Like IsEnabled, this is a read-only property over a Java boolean getter and reflects
            /// whatever the Java object currently holds.
            /// </summary>
            public unsafe virtual bool IsTransmitCheckDigitEnabled
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='isTransmitCheckDigitEnabled' and count(parameter)=0]"
                [Register("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
                get
                {
                    const string __id = "isTransmitCheckDigitEnabled.()Z";
                    try
                    {
                            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Length1, Length2 and Length3 each bind a Java getter and setter pair over a plain
            /// int. Their callbacks and caches have the same shape as CodeMark's, but they carry
            /// the int directly, with no reference to create or free.
            /// </summary>
            static Delegate? cb_getLength1;
            static Delegate GetGetLength1Handler()
            {
                if (cb_getLength1 is null)
                    cb_getLength1 = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetLength1);
                return cb_getLength1;
            }

            /// <summary>
            /// Returns the managed property value as the Java int result, so a subclass override of
            /// Length1 is what Java sees.
            /// </summary>
            static int n_GetLength1(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.Length1;
            }

            static Delegate? cb_setLength1_I;
            static Delegate GetSetLength1_IHandler()
            {
                if (cb_setLength1_I is null)
                    cb_setLength1_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetLength1_I);
                return cb_setLength1_I;
            }

            static void n_SetLength1_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.Length1 = p0;
            }

            /// <summary>
            /// The managed side does no range check. Setting Length1 = 14 packs 14 into one
            /// argument and calls setLength1(14); any limit comes from the Java method, and if that
            /// method throws, the error surfaces as a Java exception in .NET.
            /// </summary>
            public unsafe virtual int Length1
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='getLength1' and count(parameter)=0]"
                [Register("getLength1", "()I", "GetGetLength1Handler")]
                get
                {
                    const string __id = "getLength1.()I";
                    try
                    {
                            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                    }
                    finally
                    {
                    }
                }

                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='setLength1' and count(parameter)=1 and parameter[1][@type='int']]"
                [Register("setLength1", "(I)V", "GetSetLength1_IHandler")]
                set
                {
                    // Descriptor (I)V means one int argument and a void result.
                    const string __id = "setLength1.(I)V";
                    try
                    {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // JniArgumentValue holds the int by value, so unlike the string setters there
                    // is nothing to free in the finally block.
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Same layout as Length1, bound to getLength2 and setLength2.
            /// </summary>
            static Delegate? cb_getLength2;
            static Delegate GetGetLength2Handler()
            {
                if (cb_getLength2 is null)
                    cb_getLength2 = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetLength2);
                return cb_getLength2;
            }

            static int n_GetLength2(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.Length2;
            }

            static Delegate? cb_setLength2_I;
            static Delegate GetSetLength2_IHandler()
            {
                if (cb_setLength2_I is null)
                    cb_setLength2_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetLength2_I);
                return cb_setLength2_I;
            }

            static void n_SetLength2_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.Length2 = p0;
            }

            /// <summary>
            /// Second length value on the Java object. On this side its reads and writes are
            /// independent of Length1 and Length3, so any rule linking the three can only live in
            /// Java.
            /// </summary>
            public unsafe virtual int Length2
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='getLength2' and count(parameter)=0]"
                [Register("getLength2", "()I", "GetGetLength2Handler")]
                get
                {
                    const string __id = "getLength2.()I";
                    try
                    {
                            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                    }
                    finally
                    {
                    }
                }

                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='setLength2' and count(parameter)=1 and parameter[1][@type='int']]"
                [Register("setLength2", "(I)V", "GetSetLength2_IHandler")]
                set
                {
                    const string __id = "setLength2.(I)V";
                    try
                    {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Same layout again, bound to getLength3 and setLength3.
            /// </summary>
            static Delegate? cb_getLength3;
            static Delegate GetGetLength3Handler()
            {
                if (cb_getLength3 is null)
                    cb_getLength3 = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetLength3);
                return cb_getLength3;
            }

            static int n_GetLength3(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.Length3;
            }

            static Delegate? cb_setLength3_I;
            static Delegate GetSetLength3_IHandler()
            {
                if (cb_setLength3_I is null)
                    cb_setLength3_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetLength3_I);
                return cb_setLength3_I;
            }

            static void n_SetLength3_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.Length3 = p0;
            }

            /// <summary>
            /// Third length value, read and written straight through to Java like the other two.
            /// </summary>
            public unsafe virtual int Length3
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='getLength3' and count(parameter)=0]"
                [Register("getLength3", "()I", "GetGetLength3Handler")]
                get
                {
                    const string __id = "getLength3.()I";
                    try
                    {
                            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                    }
                    finally
                    {
                    }
                }

                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='setLength3' and count(parameter)=1 and parameter[1][@type='int']]"
                [Register("setLength3", "(I)V", "GetSetLength3_IHandler")]
                set
                {
                    const string __id = "setLength3.(I)V";
                    try
                    {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Callback cache for getUserDefinedSymbologyId, which returns a Java string like the
            /// code-mark getter.
            /// </summary>
            static Delegate? cb_getUserDefinedSymbologyId;
            static Delegate GetGetUserDefinedSymbologyIdHandler()
            {
                if (cb_getUserDefinedSymbologyId is null)
                    cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetUserDefinedSymbologyId);
                return cb_getUserDefinedSymbologyId;
            }

            static IntPtr n_GetUserDefinedSymbologyId(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString(__this.UserDefinedSymbologyId);
            }

            static Delegate? cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler()
            {
                if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ is null)
                    cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetUserDefinedSymbologyId_Ljava_lang_String_);
                return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
            }

            static void n_SetUserDefinedSymbologyId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.UserDefinedSymbologyId = p0;
            }

            /// <summary>
            /// Handled exactly like CodeMark: the getter releases the returned local reference
            /// after copying it, and the setter creates a Java string and deletes its local
            /// reference in the finally block.
            /// </summary>
            public unsafe virtual string? UserDefinedSymbologyId
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
                [Register("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
                get
                {
                    const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
                    try
                    {
                            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }

                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
                [Register("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set
                {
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

            /// <summary>
            /// LengthMode is bound as a GetLengthMode and SetLengthMode method pair rather than a
            /// property. Values pass through as raw ints whose meaning is defined on the Java side.
            /// </summary>
            static Delegate? cb_getLengthMode;
            static Delegate GetGetLengthModeHandler()
            {
                if (cb_getLengthMode is null)
                    cb_getLengthMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetLengthMode);
                return cb_getLengthMode;
            }

            static int n_GetLengthMode(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.GetLengthMode();
            }

            /// <summary>
            /// Returns the current length mode from Java without conversion or caching.
            /// </summary>
            [Register("getLengthMode", "()I", "GetGetLengthModeHandler")]
            public unsafe virtual int GetLengthMode()
            {
                const string __id = "getLengthMode.()I";
                try
                {
                            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Reading range is likewise a Get/Set method pair over an int.
            /// </summary>
            static Delegate? cb_getReadingRange;
            static Delegate GetGetReadingRangeHandler()
            {
                if (cb_getReadingRange is null)
                    cb_getReadingRange = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetReadingRange);
                return cb_getReadingRange;
            }

            static int n_GetReadingRange(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.GetReadingRange();
            }

            /// <summary>
            /// Returns the Java value as is; the managed side neither caches nor checks it.
            /// </summary>
            [Register("getReadingRange", "()I", "GetGetReadingRangeHandler")]
            public unsafe virtual int GetReadingRange()
            {
                const string __id = "getReadingRange.()I";
                try
                {
                            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Reading tolerance follows the same int get/set pattern as reading range.
            /// </summary>
            static Delegate? cb_getReadingTolerance;
            static Delegate GetGetReadingToleranceHandler()
            {
                if (cb_getReadingTolerance is null)
                    cb_getReadingTolerance = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetReadingTolerance);
                return cb_getReadingTolerance;
            }

            static int n_GetReadingTolerance(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.GetReadingTolerance();
            }

            /// <summary>
            /// Calls getReadingTolerance on every use, so two calls can return different values if
            /// the Java object changed in between.
            /// </summary>
            [Register("getReadingTolerance", "()I", "GetGetReadingToleranceHandler")]
            public unsafe virtual int GetReadingTolerance()
            {
                const string __id = "getReadingTolerance.()I";
                try
                {
                            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Check-digit verification is exposed as an int rather than a bool, so it can hold
            /// more than two settings; SetVerifyCheckDigit writes it.
            /// </summary>
            static Delegate? cb_getVerifyCheckDigit;
            static Delegate GetGetVerifyCheckDigitHandler()
            {
                if (cb_getVerifyCheckDigit is null)
                    cb_getVerifyCheckDigit = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetVerifyCheckDigit);
                return cb_getVerifyCheckDigit;
            }

            static int n_GetVerifyCheckDigit(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.GetVerifyCheckDigit();
            }

            [Register("getVerifyCheckDigit", "()I", "GetGetVerifyCheckDigitHandler")]
            public unsafe virtual int GetVerifyCheckDigit()
            {
                const string __id = "getVerifyCheckDigit.()I";
                try
                {
                            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Callback cache for setEnable, the only member here that changes the flag IsEnabled
            /// reads.
            /// </summary>
            static Delegate? cb_setEnable_Z;
            static Delegate GetSetEnable_ZHandler()
            {
                if (cb_setEnable_Z is null)
                    cb_setEnable_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetEnable_Z);
                return cb_setEnable_Z;
            }

            static void n_SetEnable_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetEnable(p0);
            }

            /// <summary>
            /// Turns the symbology on or off in the Java object by passing a Java boolean
            /// (descriptor Z). Reading IsEnabled afterwards asks Java again for the stored value.
            /// </summary>
            [Register("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
            public unsafe virtual void SetEnable(bool p0)
            {
                const string __id = "setEnable.(Z)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Callback cache for setLengthMode, which pairs with GetLengthMode above.
            /// </summary>
            static Delegate? cb_setLengthMode_I;
            static Delegate GetSetLengthMode_IHandler()
            {
                if (cb_setLengthMode_I is null)
                    cb_setLengthMode_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetLengthMode_I);
                return cb_setLengthMode_I;
            }

            static void n_SetLengthMode_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetLengthMode(p0);
            }

            /// <summary>
            /// Passes the mode int straight to Java. For example, SetLengthMode(2) followed by
            /// GetLengthMode() returns whatever Java stored, with no managed copy in between.
            /// </summary>
            [Register("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
            public unsafe virtual void SetLengthMode(int p0)
            {
                const string __id = "setLengthMode.(I)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Callback cache for setReadingRange.
            /// </summary>
            static Delegate? cb_setReadingRange_I;
            static Delegate GetSetReadingRange_IHandler()
            {
                if (cb_setReadingRange_I is null)
                    cb_setReadingRange_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetReadingRange_I);
                return cb_setReadingRange_I;
            }

            static void n_SetReadingRange_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetReadingRange(p0);
            }

            /// <summary>
            /// Writes the reading-range int to Java unchanged; GetReadingRange reads it back.
            /// </summary>
            [Register("setReadingRange", "(I)V", "GetSetReadingRange_IHandler")]
            public unsafe virtual void SetReadingRange(int p0)
            {
                const string __id = "setReadingRange.(I)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
                finally
                {
                }
            }

            static Delegate? cb_setReadingTolerance_I;
            static Delegate GetSetReadingTolerance_IHandler()
            {
                if (cb_setReadingTolerance_I is null)
                    cb_setReadingTolerance_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetReadingTolerance_I);
                return cb_setReadingTolerance_I;
            }

            static void n_SetReadingTolerance_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetReadingTolerance(p0);
            }

            /// <summary>
            /// Writes the reading-tolerance int to Java unchanged; GetReadingTolerance reads it
            /// back.
            /// </summary>
            [Register("setReadingTolerance", "(I)V", "GetSetReadingTolerance_IHandler")]
            public unsafe virtual void SetReadingTolerance(int p0)
            {
                const string __id = "setReadingTolerance.(I)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Callback cache for setTransmitCheckDigitEnable. Its name differs from the
            /// isTransmitCheckDigitEnabled getter, and each method is looked up by its own id
            /// string.
            /// </summary>
            static Delegate? cb_setTransmitCheckDigitEnable_Z;
            static Delegate GetSetTransmitCheckDigitEnable_ZHandler()
            {
                if (cb_setTransmitCheckDigitEnable_Z is null)
                    cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetTransmitCheckDigitEnable_Z);
                return cb_setTransmitCheckDigitEnable_Z;
            }

            static void n_SetTransmitCheckDigitEnable_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetTransmitCheckDigitEnable(p0);
            }

            /// <summary>
            /// Sets the transmit-check-digit flag in Java; IsTransmitCheckDigitEnabled reads it
            /// back.
            /// </summary>
            [Register("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
            public unsafe virtual void SetTransmitCheckDigitEnable(bool p0)
            {
                const string __id = "setTransmitCheckDigitEnable.(Z)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
                finally
                {
                }
            }

            static Delegate? cb_setVerifyCheckDigit_I;
            static Delegate GetSetVerifyCheckDigit_IHandler()
            {
                if (cb_setVerifyCheckDigit_I is null)
                    cb_setVerifyCheckDigit_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetVerifyCheckDigit_I);
                return cb_setVerifyCheckDigit_I;
            }

            static void n_SetVerifyCheckDigit_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetVerifyCheckDigit(p0);
            }

            /// <summary>
            /// Writes the check-digit verification value, passed unchanged as an int to
            /// setVerifyCheckDigit.
            /// </summary>
            [Register("setVerifyCheckDigit", "(I)V", "GetSetVerifyCheckDigit_IHandler")]
            public unsafe virtual void SetVerifyCheckDigit(int p0)
            {
                const string __id = "setVerifyCheckDigit.(I)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
                finally
                {
                }
            }
        }

        public partial class IntelligentMail : Java.Lang.Object
        {
            /// <summary>
            /// Nested three levels deep on the Java side, so the JNI name has two dollar signs:
            /// Symbology, then IntelligentMail, then Fid. Managed code uses the class only for its
            /// constants.
            /// </summary>
            [Register("com/intermec/aidc/Symbology$IntelligentMail$Fid", DoNotGenerateAcw = true)]
            public class Fid : Java.Lang.Object
            {
                /// <summary>
                /// Mirrors the Java static field ACTIVATION named in the Register attribute.
                /// Because it is a C# const, its value is copied into calling code at build time,
                /// and callers keep that value until they are rebuilt.
                /// </summary>
                [Register("ACTIVATION")]
                public const sbyte Activation = 64;

                /// <summary>
                /// Mirrors CODE_MARK; sbyte matches Java's signed 8-bit byte.
                /// </summary>
                [Register("CODE_MARK")]
                public const sbyte CodeMark = 72;

                /// <summary>
                /// Mirrors UDSI. The value is negative because Java bytes are signed with a range
                /// of -128 to 127, so it must stay an sbyte to hold this value without conversion.
                /// </summary>
                [Register("UDSI")]
                public const sbyte Udsi = -64;

                /// <summary>
                /// Member table for Fid, following the Interleaved2Of5 pattern; reading the
                /// constants above never goes through it.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/intermec/aidc/Symbology$IntelligentMail$Fid", typeof(Symbology.IntelligentMail.Fid));

                internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override global::System.Type ThresholdType => _members.ManagedPeerType;

                /// <summary>
                /// Wraps an existing Java Fid handle; the runtime needs this constructor to build a
                /// wrapper when a Java Fid reaches .NET.
                /// </summary>
                protected Fid(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }

            }
        }
    }
    #endregion
}
