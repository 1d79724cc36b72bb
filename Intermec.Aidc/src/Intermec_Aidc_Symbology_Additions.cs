/*
 * Wraps the Java class Symbology$Matrix2Of5 so C# code can read and change its code mark, enable
 * state, three lengths, length mode, start/stop transmission and user-defined ID. Each Java method
 * has three cooperating pieces: a virtual C# member that calls it by name and JNI signature
 * through the static _members table, a static n_ callback that Java invokes when a managed
 * subclass overrides that member, and a Get...Handler that lazily builds and caches the callback's
 * delegate in a cb_ field. Register attributes link these pieces by string, so renaming a handler
 * breaks the link. The nested classes Fid, LengthMode and StartStopTransmit hold constants for
 * these calls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	public partial class Symbology {

    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is generated for this type, because the Java
    /// class already exists. The Register name must match that class exactly, or JNI lookups fail.
    /// </summary>
    [Register("com/intermec/aidc/Symbology$Matrix2Of5", DoNotGenerateAcw = true)]
    public class Matrix2Of5 : Java.Lang.Object {

      /// <summary>
      /// These fields cache the delegates for the n_ callbacks, one per Java method. Each starts
      /// null, is filled on the first call to its Get...Handler, and that same delegate is returned
      /// on every later call.
      /// </summary>
      static Delegate cb_getCodeMark;
      static Delegate cb_setCodeMark_Ljava_lang_String_;
      static Delegate cb_isEnabled;
      static Delegate cb_getLength1;
      static Delegate cb_setLength1_I;
      static Delegate cb_getLength2;
      static Delegate cb_setLength2_I;
      static Delegate cb_getLength3;
      static Delegate cb_setLength3_I;
      static Delegate cb_getUserDefinedSymbologyId;
      static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
      static Delegate cb_getLengthMode;
      static Delegate cb_getStartStopTransmit;
      static Delegate cb_setEnable_Z;
      static Delegate cb_setLengthMode_I;
      static Delegate cb_setStartStopTransmit_I;

      /// <summary>
      /// Raw JNI handle of the Java class, read from _members. The static readonly initializer for
      /// _members has run before any of these accessors can execute.
      /// </summary>
      internal static IntPtr class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public override JniPeerMembers JniPeerMembers {
        get { return _members; }
      }

      /// <summary>
      /// ThresholdClass and ThresholdType give the Java.Lang.Object base the Java class and the
      /// managed type that this binding maps. Both come from the same _members table.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      protected override IntPtr ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      protected override Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      /// <summary>
      /// The runtime uses this constructor to wrap an existing Java object. No public constructor
      /// is declared, so outside code gets instances by wrapping Java objects rather than with new.
      /// </summary>
      protected Matrix2Of5(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
      }

      // CodeMark

      static Delegate GetGetCodeMarkHandler() {
        // The delegate is built on the first request and then reused.
        // JNINativeWrapper.CreateDelegate wraps n_GetCodeMark so that a managed exception is
        // handled before control returns to Java.
        if (cb_getCodeMark == null)
          cb_getCodeMark = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCodeMark));
        return cb_getCodeMark;
      }

      /// <summary>
      /// Runs when Java calls getCodeMark on an object whose managed peer overrides CodeMark. It
      /// finds the managed instance for the Java handle, reads the virtual property and hands a new
      /// Java string back to the caller.
      /// </summary>
      static IntPtr n_GetCodeMark(IntPtr jnienv, IntPtr native__this) {
        // DoNotTransfer is used because native__this belongs to the calling JNI frame, and this
        // wrapper must not release it.
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.NewString(instance.CodeMark);
      }

      static Delegate GetSetCodeMark_Ljava_lang_String_Handler() {
        if (cb_setCodeMark_Ljava_lang_String_ == null)
          cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCodeMark_Ljava_lang_String_));
        return cb_setCodeMark_Ljava_lang_String_;
      }

      static void n_SetCodeMark_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The incoming string reference is owned by the Java caller, so it is converted with
        // DoNotTransfer and is not deleted here.
        string value = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
        instance.CodeMark = value;
      }

      public virtual unsafe string CodeMark {
        [Register("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
        get {
          // The lookup key joins the method name and the JNI signature and must match the Java
          // method exactly. The call returns a local reference; GetString with TransferLocalRef
          // turns it into a C# string and frees the reference, so repeated reads leak nothing.
          var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCodeMark.()Ljava/lang/String;", this, null);
          return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
        set {
          // NewString creates a local reference for the argument. The finally block deletes it
          // even if the Java setter throws, because each JNI frame holds only a limited number of
          // local references.
          IntPtr nativeValue = JNIEnv.NewString(value);
          try {
            // The single argument lives in a stack buffer that exists only for this call, which is
            // why the accessor is marked unsafe. Java receives the string handle, not the C#
            // string.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(nativeValue);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setCodeMark.(Ljava/lang/String;)V", this, args);
          } finally {
            JNIEnv.DeleteLocalRef(nativeValue);
          }
        }
      }

      // IsEnabled

      static Delegate GetIsEnabledHandler() {
        if (cb_isEnabled == null)
          cb_isEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsEnabled));
        return cb_isEnabled;
      }

      static bool n_IsEnabled(IntPtr jnienv, IntPtr native__this) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return instance.IsEnabled;
      }

      /// <summary>
      /// This property has no setter; enabling and disabling go through SetEnable, which calls a
      /// separate Java method.
      /// </summary>
      public virtual unsafe bool IsEnabled {
        [Register("isEnabled", "()Z", "GetIsEnabledHandler")]
        get {
          return _members.InstanceMethods.InvokeVirtualBooleanMethod("isEnabled.()Z", this, null);
        }
      }

      // Length1

      static Delegate GetGetLength1Handler() {
        if (cb_getLength1 == null)
          cb_getLength1 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetLength1));
        return cb_getLength1;
      }

      static int n_GetLength1(IntPtr jnienv, IntPtr native__this) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return instance.Length1;
      }

      static Delegate GetSetLength1_IHandler() {
        if (cb_setLength1_I == null)
          cb_setLength1_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetLength1_I));
        return cb_setLength1_I;
      }

      /// <summary>
      /// Java passes the new length as p0, and it is forwarded to the virtual Length1 setter so
      /// that a managed override runs.
      /// </summary>
      static void n_SetLength1_I(IntPtr jnienv, IntPtr native__this, int p0) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        instance.Length1 = p0;
      }

      /// <summary>
      /// Length1, Length2 and Length3 pass ints straight to the Java getters and setters. There is
      /// no range check on the C# side, so any int, including negative ones, reaches Java
      /// unchanged.
      /// </summary>
      public virtual unsafe int Length1 {
        [Register("getLength1", "()I", "GetGetLength1Handler")]
        get {
          return _members.InstanceMethods.InvokeVirtualInt32Method("getLength1.()I", this, null);
        }
        [Register("setLength1", "(I)V", "GetSetLength1_IHandler")]
        set {
          // An int argument needs no reference cleanup, unlike the string setters, so there is no
          // try/finally here.
          JniArgumentValue* args = stackalloc JniArgumentValue[1];
          args[0] = new JniArgumentValue(value);
          _members.InstanceMethods.InvokeVirtualVoidMethod("setLength1.(I)V", this, args);
        }
      }

      // Length2

      static Delegate GetGetLength2Handler() {
        if (cb_getLength2 == null)
          cb_getLength2 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetLength2));
        return cb_getLength2;
      }

      static int n_GetLength2(IntPtr jnienv, IntPtr native__this) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return instance.Length2;
      }

      static Delegate GetSetLength2_IHandler() {
        if (cb_setLength2_I == null)
          cb_setLength2_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetLength2_I));
        return cb_setLength2_I;
      }

      static void n_SetLength2_I(IntPtr jnienv, IntPtr native__this, int p0) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        instance.Length2 = p0;
      }

      public virtual unsafe int Length2 {
        [Register("getLength2", "()I", "GetGetLength2Handler")]
        get {
          return _members.InstanceMethods.InvokeVirtualInt32Method("getLength2.()I", this, null);
        }
        [Register("setLength2", "(I)V", "GetSetLength2_IHandler")]
        set {
          JniArgumentValue* args = stackalloc JniArgumentValue[1];
          args[0] = new JniArgumentValue(value);
          _members.InstanceMethods.InvokeVirtualVoidMethod("setLength2.(I)V", this, args);
        }
      }

      // Length3

      static Delegate GetGetLength3Handler() {
        if (cb_getLength3 == null)
          cb_getLength3 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetLength3));
        return cb_getLength3;
      }

      static int n_GetLength3(IntPtr jnienv, IntPtr native__this) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return instance.Length3;
      }

      static Delegate GetSetLength3_IHandler() {
        if (cb_setLength3_I == null)
          cb_setLength3_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetLength3_I));
        return cb_setLength3_I;
      }

      static void n_SetLength3_I(IntPtr jnienv, IntPtr native__this, int p0) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        instance.Length3 = p0;
      }

      public virtual unsafe int Length3 {
        [Register("getLength3", "()I", "GetGetLength3Handler")]
        get {
          return _members.InstanceMethods.InvokeVirtualInt32Method("getLength3.()I", this, null);
        }
        [Register("setLength3", "(I)V", "GetSetLength3_IHandler")]
        set {
          JniArgumentValue* args = stackalloc JniArgumentValue[1];
          args[0] = new JniArgumentValue(value);
          _members.InstanceMethods.InvokeVirtualVoidMethod("setLength3.(I)V", this, args);
        }
      }

      // UserDefinedSymbologyId

      static Delegate GetGetUserDefinedSymbologyIdHandler() {
        if (cb_getUserDefinedSymbologyId == null)
          cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUserDefinedSymbologyId));
        return cb_getUserDefinedSymbologyId;
      }

      static IntPtr n_GetUserDefinedSymbologyId(IntPtr jnienv, IntPtr native__this) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The new Java string is returned as a local reference, and the JNI frame releases it once
        // control goes back to Java.
        return JNIEnv.NewString(instance.UserDefinedSymbologyId);
      }

      static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler() {
        if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
          cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetUserDefinedSymbologyId_Ljava_lang_String_));
        return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
      }

      static void n_SetUserDefinedSymbologyId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string value = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
        instance.UserDefinedSymbologyId = value;
      }

      /// <summary>
      /// Handled exactly like CodeMark: the returned local reference is freed on read, and the
      /// argument reference is deleted in finally on write.
      /// </summary>
      public virtual unsafe string UserDefinedSymbologyId {
        [Register("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
        get {
          var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null);
          return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
        set {
          IntPtr nativeValue = JNIEnv.NewString(value);
          try {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(nativeValue);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, args);
          } finally {
            JNIEnv.DeleteLocalRef(nativeValue);
          }
        }
      }

      // GetLengthMode

      static Delegate GetGetLengthModeHandler() {
        if (cb_getLengthMode == null)
          cb_getLengthMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetLengthMode));
        return cb_getLengthMode;
      }

      static int n_GetLengthMode(IntPtr jnienv, IntPtr native__this) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return instance.GetLengthMode();
      }

      /// <summary>
      /// Returns the Java int as is, with no mapping to an enum. The named values are the
      /// LengthMode constants 0, 1 and 2.
      /// </summary>
      [Register("getLengthMode", "()I", "GetGetLengthModeHandler")]
      public virtual unsafe int GetLengthMode() {
        return _members.InstanceMethods.InvokeVirtualInt32Method("getLengthMode.()I", this, null);
      }

      // GetStartStopTransmit

      static Delegate GetGetStartStopTransmitHandler() {
        if (cb_getStartStopTransmit == null)
          cb_getStartStopTransmit = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetStartStopTransmit));
        return cb_getStartStopTransmit;
      }

      static int n_GetStartStopTransmit(IntPtr jnienv, IntPtr native__this) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return instance.GetStartStopTransmit();
      }

      /// <summary>
      /// Returns the Java int unchanged; StartStopTransmit.Regular is 0 and ChinaPost is 1.
      /// </summary>
      [Register("getStartStopTransmit", "()I", "GetGetStartStopTransmitHandler")]
      public virtual unsafe int GetStartStopTransmit() {
        return _members.InstanceMethods.InvokeVirtualInt32Method("getStartStopTransmit.()I", this, null);
      }

      // SetEnable

      static Delegate GetSetEnable_ZHandler() {
        if (cb_setEnable_Z == null)
          cb_setEnable_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetEnable_Z));
        return cb_setEnable_Z;
      }

      /// <summary>
      /// The Java boolean arrives as p0 and is forwarded to the virtual SetEnable, so an override
      /// in a subclass sees the call.
      /// </summary>
      static void n_SetEnable_Z(IntPtr jnienv, IntPtr native__this, bool p0) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        instance.SetEnable(p0);
      }

      /// <summary>
      /// p0 is passed as a JNI boolean, and the resulting state can be read back through IsEnabled.
      /// </summary>
      [Register("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
      public virtual unsafe void SetEnable(bool p0) {
        JniArgumentValue* args = stackalloc JniArgumentValue[1];
        args[0] = new JniArgumentValue(p0);
        _members.InstanceMethods.InvokeVirtualVoidMethod("setEnable.(Z)V", this, args);
      }

      // SetLengthMode

      static Delegate GetSetLengthMode_IHandler() {
        if (cb_setLengthMode_I == null)
          cb_setLengthMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetLengthMode_I));
        return cb_setLengthMode_I;
      }

      static void n_SetLengthMode_I(IntPtr jnienv, IntPtr native__this, int p0) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        instance.SetLengthMode(p0);
      }

      /// <summary>
      /// Any int is sent, and nothing here limits it to the LengthMode values. For example,
      /// SetLengthMode(LengthMode.Length1MinimumLength2Maximum) sends 2.
      /// </summary>
      [Register("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
      public virtual unsafe void SetLengthMode(int p0) {
        JniArgumentValue* args = stackalloc JniArgumentValue[1];
        args[0] = new JniArgumentValue(p0);
        _members.InstanceMethods.InvokeVirtualVoidMethod("setLengthMode.(I)V", this, args);
      }

      // SetStartStopTransmit

      static Delegate GetSetStartStopTransmit_IHandler() {
        if (cb_setStartStopTransmit_I == null)
          cb_setStartStopTransmit_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetStartStopTransmit_I));
        return cb_setStartStopTransmit_I;
      }

      static void n_SetStartStopTransmit_I(IntPtr jnienv, IntPtr native__this, int p0) {
        var instance = Java.Lang.Object.GetObject<Matrix2Of5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        instance.SetStartStopTransmit(p0);
      }

      /// <summary>
      /// Like SetLengthMode, this sends p0 without checking it; StartStopTransmit.Regular and
      /// ChinaPost are the named values 0 and 1.
      /// </summary>
      [Register("setStartStopTransmit", "(I)V", "GetSetStartStopTransmit_IHandler")]
      public virtual unsafe void SetStartStopTransmit(int p0) {
        JniArgumentValue* args = stackalloc JniArgumentValue[1];
        args[0] = new JniArgumentValue(p0);
        _members.InstanceMethods.InvokeVirtualVoidMethod("setStartStopTransmit.(I)V", this, args);
      }

      /// <summary>
      /// Every member above shares this table. It is built from the Java class name and this
      /// managed type, resolves and caches JNI method IDs under the name.signature strings, and
      /// supplies class_ref and the threshold values.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers("com/intermec/aidc/Symbology$Matrix2Of5", typeof(Matrix2Of5));

      /// <summary>
      /// Holds sbyte constants registered under the Java field names ACTIVATION through UDSI. As C#
      /// consts they compile into callers, so reading one makes no JNI call.
      /// </summary>
      [Register("com/intermec/aidc/Symbology$Matrix2Of5$Fid", DoNotGenerateAcw = true)]
      public class Fid : Java.Lang.Object {

        [Register("ACTIVATION")]
        public const sbyte Activation = 64;

        [Register("CODE_MARK")]
        public const sbyte CodeMark = 72;

        [Register("LENGTH_1")]
        public const sbyte Length1 = 80;

        [Register("LENGTH_2")]
        public const sbyte Length2 = 81;

        [Register("LENGTH_3")]
        public const sbyte Length3 = 82;

        [Register("LENGTH_MODE")]
        public const sbyte LengthMode = 83;

        [Register("START_STOP")]
        public const sbyte StartStop = 67;

        /// <summary>
        /// Stored as sbyte, whose range is -128 to 127, so this value is negative in C#.
        /// </summary>
        [Register("UDSI")]
        public const sbyte Udsi = -64;

        internal static IntPtr class_ref {
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
          get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType {
          get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Like the outer class, Fid only wraps an existing Java object and has no public
        /// constructor.
        /// </summary>
        protected Fid(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers("com/intermec/aidc/Symbology$Matrix2Of5$Fid", typeof(Fid));
      }

      /// <summary>
      /// Besides the wrapping constructor, this class has a public constructor that takes the
      /// Matrix2Of5 instance that its Java constructor requires.
      /// </summary>
      [Register("com/intermec/aidc/Symbology$Matrix2Of5$LengthMode", DoNotGenerateAcw = true)]
      public class LengthMode : Java.Lang.Object {

        [Register("LENGTH_1_2_3_FIXED")]
        public const int Length123Fixed = 1;

        [Register("LENGTH_1_MINIMUM")]
        public const int Length1Minimum = 0;

        [Register("LENGTH_1_MINIMUM_LENGTH_2_MAXIMUM")]
        public const int Length1MinimumLength2Maximum = 2;

        internal static IntPtr class_ref {
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
          get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType {
          get { return _members.ManagedPeerType; }
        }

        protected LengthMode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register(".ctor", "(Lcom/intermec/aidc/Symbology$Matrix2Of5;)V", "")]
        public unsafe LengthMode(Matrix2Of5 __self) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
          // Builds the JNI signature from the declaring type's JNI name, which gives
          // (Lcom/intermec/aidc/Symbology$Matrix2Of5;)V, the same text as in the Register
          // attribute.
          string signature = "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";)V";
          // If a handle was already set during base construction, the Java object exists, so the
          // constructor stops here and creates no second one.
          if (Handle != IntPtr.Zero)
            return;

          try {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null __self is sent as a null Java reference rather than throwing here. The cast
            // to object makes this a plain reference comparison.
            args[0] = new JniArgumentValue((object)__self == null ? IntPtr.Zero : __self.Handle);
            // Creation is split into steps. StartCreateInstance allocates the Java object for
            // GetType(), so a managed subclass gets its own Java type. SetHandle then binds that
            // object to this wrapper, and FinishCreateInstance runs the Java constructor. The
            // handle must be set before the constructor runs so that callbacks made during
            // construction find this instance.
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            // TransferLocalRef hands the local reference to this wrapper, which takes ownership of
            // it and frees the local one.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
          } finally {
            // Keeps __self reachable until the Java constructor has returned, so its Java object
            // is not collected while args holds only its raw handle.
            GC.KeepAlive(__self);
          }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers("com/intermec/aidc/Symbology$Matrix2Of5$LengthMode", typeof(LengthMode));
      }

      /// <summary>
      /// Same shape as LengthMode: int constants plus a constructor that takes the Matrix2Of5
      /// instance.
      /// </summary>
      [Register("com/intermec/aidc/Symbology$Matrix2Of5$StartStopTransmit", DoNotGenerateAcw = true)]
      public class StartStopTransmit : Java.Lang.Object {

        [Register("CHINA_POST")]
        public const int ChinaPost = 1;

        [Register("REGULAR")]
        public const int Regular = 0;

        internal static IntPtr class_ref {
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
          get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType {
          get { return _members.ManagedPeerType; }
        }

        protected StartStopTransmit(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        /// <summary>
        /// Follows the same creation sequence as the LengthMode constructor, with the signature
        /// built the same way from the declaring type.
        /// </summary>
        [Register(".ctor", "(Lcom/intermec/aidc/Symbology$Matrix2Of5;)V", "")]
        public unsafe StartStopTransmit(Matrix2Of5 __self) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
          string signature = "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";)V";
          if (Handle != IntPtr.Zero)
            return;

          try {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue((object)__self == null ? IntPtr.Zero : __self.Handle);
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
          } finally {
            GC.KeepAlive(__self);
          }
        }

        /// <summary>
        /// A separate table for this nested class, keyed by its own Java class name, so its
        /// constructor lookups do not use the outer class's members.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/intermec/aidc/Symbology$Matrix2Of5$StartStopTransmit", typeof(StartStopTransmit));
      }

    }
  }
}
