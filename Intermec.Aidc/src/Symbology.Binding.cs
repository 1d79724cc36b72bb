/*
 * Wraps the Java Symbology class. Three properties read and write Java instance fields, each
 * holding a settings object for one barcode type, and ResetFactoryDefault forwards to a Java
 * method. Every JNI lookup goes through the static _members table, keyed by "name.signature"
 * strings that must match the Java class exactly, and a mismatch only shows up at run time. Reads
 * hand the returned local reference to the wrapper, which then owns it. Writes create a temporary
 * local reference and delete it afterwards. n_ResetFactoryDefault runs the other way: Java calls
 * into it through the delegate that GetResetFactoryDefaultHandler builds once.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
    public partial class Symbology : global::Java.Lang.Object
    {
        /// <summary>
        /// One member table per Java class, created once and shared by every instance; the class
        /// path uses slashes, as JNI expects.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/intermec/aidc/Symbology", typeof(Symbology));

        /// <summary>
        /// The getter fetches the field from Java on every read, and the setter replaces the Java
        /// field's object directly.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("swedenPost")]
        public SwedenPost _SwedenPost
        {
            get
            {
                var value = _members.InstanceFields.GetObjectValue("swedenPost.Lcom/intermec/aidc/Symbology$SwedenPost;", this);
                // TransferLocalRef hands the local reference over to the wrapper, so it must not
                // also be deleted here.
                return global::Java.Lang.Object.GetObject<SwedenPost>(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Makes a local reference to the value's Java object that lives only for this
                // call.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("swedenPost.Lcom/intermec/aidc/Symbology$SwedenPost;", this, new JniObjectReference(native_value, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    // Runs in finally so the local reference is freed even when SetValue throws;
                    // references left behind pile up in the thread's JNI local table.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same read and write pattern as _SwedenPost, against the telepen field.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("telepen")]
        public Telepen _Telepen
        {
            get
            {
                var value = _members.InstanceFields.GetObjectValue("telepen.Lcom/intermec/aidc/Symbology$Telepen;", this);
                return global::Java.Lang.Object.GetObject<Telepen>(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("telepen.Lcom/intermec/aidc/Symbology$Telepen;", this, new JniObjectReference(native_value, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same pattern again for the tlc39 field; only the field name and its type signature
        /// differ.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("tlc39")]
        public Tlc39 _Tlc39
        {
            get
            {
                var value = _members.InstanceFields.GetObjectValue("tlc39.Lcom/intermec/aidc/Symbology$Tlc39;", this);
                return global::Java.Lang.Object.GetObject<Tlc39>(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("tlc39.Lcom/intermec/aidc/Symbology$Tlc39;", this, new JniObjectReference(native_value, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// JNI class handle, looked up through _members and the same for every instance.
        /// </summary>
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

        /// <summary>
        /// ThresholdClass and ThresholdType both come from _members, so they always name this Java
        /// class and this managed type together.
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
        /// Wraps an existing Java object; transfer tells the base class whether it takes over
        /// javaReference.
        /// </summary>
        protected Symbology(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Named by the RegisterAttribute on ResetFactoryDefault. It builds the Java-to-managed
        /// delegate on the first request and keeps it in a static field, so later requests reuse it
        /// and it stays reachable while native code may call it.
        /// </summary>
        private static Delegate GetResetFactoryDefaultHandler()
        {
            if (cb_ResetFactoryDefault == null)
                cb_ResetFactoryDefault = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ResetFactoryDefault));
            return cb_ResetFactoryDefault;
        }

        private static void n_ResetFactoryDefault(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the handle belongs to the JNI caller and must not be deleted
            // by the wrapper.
            var __this = global::Java.Lang.Object.GetObject<Symbology>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual method, so a managed override runs when Java makes the
            // call.
            __this.ResetFactoryDefault();
        }

        [global::Android.Runtime.RegisterAttribute("ResetFactoryDefault", "()V", "GetResetFactoryDefaultHandler")]
        public virtual unsafe void ResetFactoryDefault()
        {
            // "()V" takes nothing and returns void, so null stands in for the argument array.
            _members.InstanceMethods.InvokeVirtualVoidMethod("ResetFactoryDefault.()V", this, null);
        }
    }
}
