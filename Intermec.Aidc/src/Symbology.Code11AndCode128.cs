/*
 * Exposes the scanner's Code 11 and Code 128 settings to .NET by forwarding each call across JNI
 * to a Java peer object. Managed members look up the Java method by a "name.signature" key in a
 * per-class JniPeerMembers table and invoke it virtually on the peer. The static n_ methods run
 * the other way: when Java calls into a managed object, they find the managed wrapper for the
 * native handle and call its virtual member. The Get...Handler methods build each of those
 * callback delegates once and cache it in a static field. Nested classes hold the constant values
 * that the int setters take.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
    public partial class Symbology : Java.Lang.Object
    {
        public partial class Code11 : Java.Lang.Object
        {
            static Delegate cb_getVerifyCheckDigit;
            static Delegate cb_setEnable_Z;
            static Delegate cb_setLengthMode_I;
            static Delegate cb_setTransmitCheckDigitEnable_Z;
            static Delegate cb_setVerifyCheckDigit_I;

            /// <summary>
            /// Shared lookup table for Code11's Java class. Every instance call below resolves its
            /// Java method through it, keyed by "name.signature", so each __id string must match
            /// the Java signature exactly or the lookup fails at runtime.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code11", typeof (Code11));

            /// <summary>
            /// The Register attribute pairs this method with the Java name and the JNI signature
            /// "()I" (no arguments, returns int). The third argument names the static method that
            /// supplies the callback delegate when Java calls back into managed code.
            /// </summary>
            [Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
            public virtual unsafe int GetLengthMode ()
            {
                const string __id = "getLengthMode.()I";
                // The argument pointer is null because the signature takes no parameters. The raw
                // int from Java is returned unchanged; nothing here maps it onto the LengthMode
                // constants.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }

            /// <summary>
            /// Creates the callback delegate on first request and reuses it afterwards. Holding it
            /// in a static field keeps it reachable, so native code can keep calling through it.
            /// </summary>
            static Delegate GetGetVerifyCheckDigitHandler ()
            {
                if (cb_getVerifyCheckDigit == null)
                    cb_getVerifyCheckDigit = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetVerifyCheckDigit));
                return cb_getVerifyCheckDigit;
            }

            /// <summary>
            /// Java calls this for getVerifyCheckDigit. DoNotTransfer leaves the incoming JNI
            /// reference owned by the caller. The virtual call then runs any managed override of
            /// GetVerifyCheckDigit.
            /// </summary>
            static int n_GetVerifyCheckDigit (IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<Code11> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.GetVerifyCheckDigit ();
            }

            [Register ("getVerifyCheckDigit", "()I", "GetGetVerifyCheckDigitHandler")]
            public virtual unsafe int GetVerifyCheckDigit ()
            {
                const string __id = "getVerifyCheckDigit.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }

            /// <summary>
            /// Same lazy caching as the other handlers. _JniMarshal_PPZ_V describes the native
            /// shape: env pointer, object pointer and a boolean, returning nothing.
            /// </summary>
            static Delegate GetSetEnable_ZHandler ()
            {
                if (cb_setEnable_Z == null)
                    cb_setEnable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnable_Z));
                return cb_setEnable_Z;
            }

            /// <summary>
            /// Receives the Java boolean already marshaled to bool and forwards it to the managed
            /// SetEnable on the resolved wrapper.
            /// </summary>
            static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = Java.Lang.Object.GetObject<Code11> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetEnable (p0);
            }

            [Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
            public virtual unsafe void SetEnable (bool p0)
            {
                const string __id = "setEnable.(Z)V";
                // One argument slot is allocated on the stack. The slot is only valid for the
                // duration of this call, which is why the method is marked unsafe and why the slot
                // is filled immediately before the invoke.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            static Delegate GetSetLengthMode_IHandler ()
            {
                if (cb_setLengthMode_I == null)
                    cb_setLengthMode_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLengthMode_I));
                return cb_setLengthMode_I;
            }

            static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = Java.Lang.Object.GetObject<Code11> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetLengthMode (p0);
            }

            /// <summary>
            /// The int goes to Java without any range check here. The values defined in the nested
            /// LengthMode class are 0 (Length1Minimum), 1 (Length123Fixed) and 2
            /// (Length1MinimumLength2Maximum).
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
            /// Caches the delegate for the boolean transmit-check-digit callback, following the
            /// same create-once pattern.
            /// </summary>
            static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
            {
                if (cb_setTransmitCheckDigitEnable_Z == null)
                    cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetTransmitCheckDigitEnable_Z));
                return cb_setTransmitCheckDigitEnable_Z;
            }

            /// <summary>
            /// Resolves the wrapper for the Java object and passes the flag to the managed
            /// SetTransmitCheckDigitEnable.
            /// </summary>
            static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = Java.Lang.Object.GetObject<Code11> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetTransmitCheckDigitEnable (p0);
            }

            [Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
            public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
            {
                const string __id = "setTransmitCheckDigitEnable.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Caches the int-argument delegate; _JniMarshal_PPI_V describes env pointer, object
            /// pointer and an int, returning void.
            /// </summary>
            static Delegate GetSetVerifyCheckDigit_IHandler ()
            {
                if (cb_setVerifyCheckDigit_I == null)
                    cb_setVerifyCheckDigit_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetVerifyCheckDigit_I));
                return cb_setVerifyCheckDigit_I;
            }

            static void n_SetVerifyCheckDigit_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = Java.Lang.Object.GetObject<Code11> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetVerifyCheckDigit (p0);
            }

            /// <summary>
            /// Takes an int that is forwarded unchecked. The nested VerifyCheckDigit class defines
            /// OneDigit = 1 and TowDigits = 2 for it.
            /// </summary>
            [Register ("setVerifyCheckDigit", "(I)V", "GetSetVerifyCheckDigit_IHandler")]
            public virtual unsafe void SetVerifyCheckDigit (int p0)
            {
                const string __id = "setVerifyCheckDigit.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Holds only constant byte values copied from the Java class. DoNotGenerateAcw = true
            /// means no Java callable wrapper is produced for this type, since it binds a Java
            /// class that already exists.
            /// </summary>
            [Register ("com/intermec/aidc/Symbology$Code11$Fid", DoNotGenerateAcw = true)]
            public class Fid : Java.Lang.Object
            {
                [Register ("ACTIVATION")]
                public const sbyte Activation = 64;

                [Register ("CEHCK_DIGIT_TRANSMISSION")]
                public const sbyte CehckDigitTransmission = 84;

                [Register ("CHECK_DIGIT_VERIFICATION")]
                public const sbyte CheckDigitVerification = 76;

                [Register ("CODE_MARK")]
                public const sbyte CodeMark = 72;

                [Register ("LENGTH_1")]
                public const sbyte Length1 = 80;

                [Register ("LENGTH_2")]
                public const sbyte Length2 = 81;

                [Register ("LENGTH_3")]
                public const sbyte Length3 = 82;

                [Register ("LENGTH_MODE")]
                public const sbyte LengthMode = 83;

                /// <summary>
                /// Stored as a signed byte. Read as an unsigned byte, the same bit pattern is 192
                /// (256 - 64), so any code that widens it must keep the sign in mind.
                /// </summary>
                [Register ("UDSI")]
                public const sbyte Udsi = -64;

                /// <summary>
                /// Fid's own peer table, separate from Code11's, because it binds a different Java
                /// class.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code11$Fid", typeof (Fid));

                /// <summary>
                /// Returns the JNI class handle taken from the peer type in _members.
                /// </summary>
                internal static IntPtr class_ref {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

                /// <summary>
                /// The base Java.Lang.Object compares the runtime type against ThresholdType and
                /// ThresholdClass to choose between a direct call to this Java class and virtual
                /// dispatch for subclasses.
                /// </summary>
                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                protected override Type ThresholdType {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Wraps an existing Java object. The transfer value decides whether the wrapper
                /// takes over the given reference or leaves it with the caller.
                /// </summary>
                protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }
            }

            /// <summary>
            /// Constant ints for the Code11 length-mode setter; the values sit between 0 and 2.
            /// </summary>
            [Register ("com/intermec/aidc/Symbology$Code11$LengthMode", DoNotGenerateAcw = true)]
            public class LengthMode : Java.Lang.Object
            {
                [Register ("LENGTH_1_2_3_FIXED")]
                public const int Length123Fixed = 1;

                [Register ("LENGTH_1_MINIMUM")]
                public const int Length1Minimum = 0;

                [Register ("LENGTH_1_MINIMUM_LENGTH_2_MAXIMUM")]
                public const int Length1MinimumLength2Maximum = 2;

                static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code11$LengthMode", typeof (LengthMode));

                internal static IntPtr class_ref {
                    get { return _members.JniPeerType.PeerReference.Handle; }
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
                protected override Type ThresholdType {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Wraps an existing Java LengthMode object without creating a new one.
                /// </summary>
                protected LengthMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }

                /// <summary>
                /// Creates a new Java instance of this inner class. A non-static Java inner class
                /// takes its outer object as a hidden first constructor argument, which is why the
                /// signature takes a Code11.
                /// </summary>
                [Register (".ctor", "(Lcom/intermec/aidc/Symbology$Code11;)V", "")]
                public unsafe LengthMode (Code11 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    // Builds the constructor signature from the JNI name of the declaring type,
                    // Code11. This yields the same "(L...Symbology$Code11;)V" shape given in the
                    // Register attribute.
                    string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

                    // A handle is already set when this wrapper is being created for a Java object
                    // that exists. Returning early stops a second Java object from being made.
                    if (Handle != IntPtr.Zero)
                        return;

                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        // A null outer object becomes IntPtr.Zero, so Java receives a null outer
                        // reference.
                        __args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
                        // StartCreateInstance allocates the Java object for the runtime type.
                        // SetHandle then takes over the returned local reference, and only after
                        // that does FinishCreateInstance run the Java constructor. The wrapper is
                        // therefore already bound if the constructor calls back into managed code.
                        var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                        _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                    } finally {
                        // Keeps __self reachable until the JNI calls finish. Its handle was read
                        // earlier, and without this the outer wrapper could be collected,
                        // releasing the handle while Java still uses it.
                        GC.KeepAlive (__self);
                    }
                }
            }

            /// <summary>
            /// Constant ints accepted by SetVerifyCheckDigit; 1 and 2 are the only values defined.
            /// </summary>
            [Register ("com/intermec/aidc/Symbology$Code11$VerifyCheckDigit", DoNotGenerateAcw = true)]
            public class VerifyCheckDigit : Java.Lang.Object
            {
                [Register ("ONE_DIGIT")]
                public const int OneDigit = 1;

                [Register ("TOW_DIGITS")]
                public const int TowDigits = 2;

                static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code11$VerifyCheckDigit", typeof (VerifyCheckDigit));

                internal static IntPtr class_ref {
                    get { return _members.JniPeerType.PeerReference.Handle; }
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
                protected override Type ThresholdType {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Wraps an existing Java VerifyCheckDigit object without allocating a new one.
                /// </summary>
                protected VerifyCheckDigit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }

                /// <summary>
                /// Follows the same outer-instance constructor pattern as LengthMode: it returns
                /// early if already bound, otherwise allocates, binds and then constructs.
                /// </summary>
                [Register (".ctor", "(Lcom/intermec/aidc/Symbology$Code11;)V", "")]
                public unsafe VerifyCheckDigit (Code11 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

                    if (Handle != IntPtr.Zero)
                        return;

                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
                        var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                        _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                    } finally {
                        GC.KeepAlive (__self);
                    }
                }
            }
        }

        [Register ("com/intermec/aidc/Symbology$Code128", DoNotGenerateAcw = true)]
        public partial class Code128 : Java.Lang.Object
        {
            /// <summary>
            /// One cached callback delegate per Java getter or setter of Code128. Each stays null
            /// until its matching Get...Handler method first runs, and is then reused.
            /// </summary>
            static Delegate cb_getCode128CodeMark;
            static Delegate cb_setCode128CodeMark_Ljava_lang_String_;
            static Delegate cb_getCode128UserDefinedSymbologyId;
            static Delegate cb_setCode128UserDefinedSymbologyId_Ljava_lang_String_;
            static Delegate cb_getFnc1Conversion;
            static Delegate cb_setFnc1Conversion_Ljava_lang_String_;
            static Delegate cb_getGS1_128CodeMark;
            static Delegate cb_setGS1_128CodeMark_Ljava_lang_String_;
            static Delegate cb_getGS1_128UserDefinedSymbologyId;
            static Delegate cb_setGS1_128UserDefinedSymbologyId_Ljava_lang_String_;
            static Delegate cb_isConcatenateISBTCodesEnabled;
            static Delegate cb_isEnabled;
            static Delegate cb_isGS1_128Enabled;
            static Delegate cb_isGS1_128IdentifierEnabled;
            static Delegate cb_isGTINcompliantEnabled;
            static Delegate cb_isISBT128Enabled;
            static Delegate cb_getLength1;
            static Delegate cb_setLength1_I;
            static Delegate cb_getLength2;
            static Delegate cb_setLength2_I;
            static Delegate cb_getLength3;
            static Delegate cb_setLength3_I;
            static Delegate cb_getISBTConcatTrans;
            static Delegate cb_getLengthMode;
            static Delegate cb_getReaderTolerance;
            static Delegate cb_getReadingRange;
            static Delegate cb_getUnconventionalGS1With128;
            static Delegate cb_getVerifyCheckDigit;
            static Delegate cb_setConcatenateISBTCodesEnable_Z;
            static Delegate cb_setEnable_Z;
            static Delegate cb_setGS1_128Enable_Z;
            static Delegate cb_setGS1_128IdentifierEnable_Z;
            static Delegate cb_setGTINcompliantEnable_Z;
            static Delegate cb_setISBT128Enable_Z;
            static Delegate cb_setISBTConcatTrans_I;
            static Delegate cb_setLengthMode_I;
            static Delegate cb_setReaderTolerance_I;
            static Delegate cb_setReadingRange_I;
            static Delegate cb_setUnconventionalGS1With128_I;
            static Delegate cb_setVerifyCheckDigit_I;

            /// <summary>
            /// Wraps a Java instance field rather than a method. Reads and writes go through
            /// InstanceFields using the "deviceId.Ljava/lang/String;" key.
            /// </summary>
            [Register ("deviceId")]
            protected string DeviceId {
                get {
                    const string __id = "deviceId.Ljava/lang/String;";
                    var __v = _members.InstanceFields.GetObjectValue (__id, this);
                    // TransferLocalRef lets the conversion release the local reference returned by
                    // the field read, so repeated reads do not fill the JNI local reference table.
                    return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    const string __id = "deviceId.Ljava/lang/String;";
                    // Creates a Java string as a local reference. It is passed with reference type
                    // Invalid, meaning it is used only as a raw handle and not owned by the
                    // JniObjectReference.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
                    } finally {
                        // Runs even if SetValue throws. The Java field keeps its own reference to
                        // the string, so deleting the local one here does not clear the field.
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Returns the JNI class handle for Code128, taken from its peer table.
            /// </summary>
            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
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
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Code128 object; no public constructor is declared in this
            /// class.
            /// </summary>
            protected Code128 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Caches the delegate for the getter callback; _JniMarshal_PP_L returns an object
            /// reference.
            /// </summary>
            static Delegate GetGetCode128CodeMarkHandler ()
            {
                if (cb_getCode128CodeMark == null)
                    cb_getCode128CodeMark = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCode128CodeMark));
                return cb_getCode128CodeMark;
            }

            /// <summary>
            /// Java calls this when it reads the code mark from a managed object. The managed
            /// string is turned into a new Java string whose local reference becomes the return
            /// value to Java.
            /// </summary>
            static IntPtr n_GetCode128CodeMark (IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.Code128CodeMark);
            }

            /// <summary>
            /// Caches the delegate for the string setter callback, built once.
            /// </summary>
            static Delegate GetSetCode128CodeMark_Ljava_lang_String_Handler ()
            {
                if (cb_setCode128CodeMark_Ljava_lang_String_ == null)
                    cb_setCode128CodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCode128CodeMark_Ljava_lang_String_));
                return cb_setCode128CodeMark_Ljava_lang_String_;
            }

            /// <summary>
            /// native_p0 belongs to the calling Java frame, so the conversion uses DoNotTransfer
            /// and leaves that reference alone.
            /// </summary>
            static void n_SetCode128CodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Code128CodeMark = p0;
            }

            /// <summary>
            /// A get/set pair that maps to getCode128CodeMark and setCode128CodeMark. Each accessor
            /// carries its own Register attribute because each binds a separate Java method.
            /// </summary>
            public virtual unsafe string Code128CodeMark {
                [Register ("getCode128CodeMark", "()Ljava/lang/String;", "GetGetCode128CodeMarkHandler")]
                get {
                    const string __id = "getCode128CodeMark.()Ljava/lang/String;";
                    // The Java call returns a local reference, which the next line converts to a
                    // .NET string and releases.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register ("setCode128CodeMark", "(Ljava/lang/String;)V", "GetSetCode128CodeMark_Ljava_lang_String_Handler")]
                set {
                    const string __id = "setCode128CodeMark.(Ljava/lang/String;)V";
                    // A new Java string is made for every assignment. It is freed in the finally
                    // block whether or not the Java setter throws.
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

            static Delegate GetGetCode128UserDefinedSymbologyIdHandler ()
            {
                if (cb_getCode128UserDefinedSymbologyId == null)
                    cb_getCode128UserDefinedSymbologyId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCode128UserDefinedSymbologyId));
                return cb_getCode128UserDefinedSymbologyId;
            }

            /// <summary>
            /// Mirrors the code-mark callback for the user-defined symbology id: it reads the
            /// managed property and returns it as a new Java string.
            /// </summary>
            static IntPtr n_GetCode128UserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.Code128UserDefinedSymbologyId);
            }

            static Delegate GetSetCode128UserDefinedSymbologyId_Ljava_lang_String_Handler ()
            {
                if (cb_setCode128UserDefinedSymbologyId_Ljava_lang_String_ == null)
                    cb_setCode128UserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCode128UserDefinedSymbologyId_Ljava_lang_String_));
                return cb_setCode128UserDefinedSymbologyId_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the incoming Java string without taking ownership, then assigns it through
            /// the managed property so a managed override runs.
            /// </summary>
            static void n_SetCode128UserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Code128UserDefinedSymbologyId = p0;
            }

            /// <summary>
            /// Forwards to getCode128UserDefinedSymbologyId and setCode128UserDefinedSymbologyId,
            /// using the same string marshaling as Code128CodeMark.
            /// </summary>
            public virtual unsafe string Code128UserDefinedSymbologyId {
                [Register ("getCode128UserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetCode128UserDefinedSymbologyIdHandler")]
                get {
                    const string __id = "getCode128UserDefinedSymbologyId.()Ljava/lang/String;";
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register ("setCode128UserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetCode128UserDefinedSymbologyId_Ljava_lang_String_Handler")]
                set {
                    const string __id = "setCode128UserDefinedSymbologyId.(Ljava/lang/String;)V";
                    // The local Java string lives only for this call and is deleted in the finally
                    // block below.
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

            static Delegate GetGetFnc1ConversionHandler ()
            {
                if (cb_getFnc1Conversion == null)
                    cb_getFnc1Conversion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetFnc1Conversion));
                return cb_getFnc1Conversion;
            }

            /// <summary>
            /// Returns the managed Fnc1Conversion value to Java as a newly created Java string.
            /// </summary>
            static IntPtr n_GetFnc1Conversion (IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.Fnc1Conversion);
            }

            static Delegate GetSetFnc1Conversion_Ljava_lang_String_Handler ()
            {
                if (cb_setFnc1Conversion_Ljava_lang_String_ == null)
                    cb_setFnc1Conversion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetFnc1Conversion_Ljava_lang_String_));
                return cb_setFnc1Conversion_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the caller-owned Java string and stores it through the managed
            /// Fnc1Conversion setter.
            /// </summary>
            static void n_SetFnc1Conversion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Fnc1Conversion = p0;
            }

            /// <summary>
            /// Wraps getFnc1Conversion and setFnc1Conversion. The value crosses as a string, and
            /// nothing here checks its content before it reaches Java.
            /// </summary>
            public virtual unsafe string Fnc1Conversion {
                [Register ("getFnc1Conversion", "()Ljava/lang/String;", "GetGetFnc1ConversionHandler")]
                get {
                    const string __id = "getFnc1Conversion.()Ljava/lang/String;";
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register ("setFnc1Conversion", "(Ljava/lang/String;)V", "GetSetFnc1Conversion_Ljava_lang_String_Handler")]
                set {
                    const string __id = "setFnc1Conversion.(Ljava/lang/String;)V";
                    // Creates the Java string handed to setFnc1Conversion. The finally block below
                    // frees it even if the call fails.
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
            /// Lazily builds the getter delegate for the GS1-128 code mark and keeps it in
            /// cb_getGS1_128CodeMark.
            /// </summary>
            static Delegate GetGetGS1_128CodeMarkHandler ()
            {
                if (cb_getGS1_128CodeMark == null)
                    cb_getGS1_128CodeMark = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGS1_128CodeMark));
                return cb_getGS1_128CodeMark;
            }

            /// <summary>
            /// Reads the managed GS1_128CodeMark property on the resolved wrapper and returns it to
            /// Java as a new string reference.
            /// </summary>
            static IntPtr n_GetGS1_128CodeMark (IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.GS1_128CodeMark);
            }

            /// <summary>
            /// Caches the setter delegate for the GS1-128 code mark on first request.
            /// </summary>
            static Delegate GetSetGS1_128CodeMark_Ljava_lang_String_Handler ()
            {
                if (cb_setGS1_128CodeMark_Ljava_lang_String_ == null)
                    cb_setGS1_128CodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetGS1_128CodeMark_Ljava_lang_String_));
                return cb_setGS1_128CodeMark_Ljava_lang_String_;
            }

            /// <summary>
            /// Handles a Java-side set of the GS1-128 code mark. The Java string is converted
            /// without ownership and assigned through the managed property.
            /// </summary>
            static void n_SetGS1_128CodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.GS1_128CodeMark = p0;
            }
        }
    }
}
