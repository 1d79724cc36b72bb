/*
 * Binds a Java exception class to the managed OperationCanceledException, a
 * DataManOperationException defined in this namespace. A static member table drives the overrides
 * and construction. New instances are made by turning the message into a Java string, creating the
 * Java object, binding its handle to this wrapper and finishing construction, with the string
 * reference always released.
 */
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Cognex.Dataman.Sdk.Exceptions
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk.exceptions']/class[@name='OperationCanceledException']"
    [global::Android.Runtime.Register("com/cognex/dataman/sdk/exceptions/OperationCanceledException", DoNotGenerateAcw = true)]
    public class OperationCanceledException : global::Com.Cognex.Dataman.Sdk.Exceptions.DataManOperationException
    {
        /// <summary>
        /// All class lookups and instance creation in this type use this table, built from the JNI
        /// class name and the managed type.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/dataman/sdk/exceptions/OperationCanceledException", typeof(OperationCanceledException));

        /// <summary>
        /// Declared with new so that this binding's class reference, not the parent's, is returned
        /// for this type.
        /// </summary>
        internal new static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Both threshold members read the same member table, keeping the reported Java class and
        /// managed type in step.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java reference that already exists instead of creating one; transfer controls
        /// who owns that reference afterwards.
        /// </summary>
        protected OperationCanceledException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.exceptions']/class[@name='OperationCanceledException']/constructor[@name='OperationCanceledException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe OperationCanceledException(string? p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Since the base received IntPtr.Zero, a handle present here was attached by other
            // means, and the method returns to avoid a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Makes a local JNI reference to a Java string holding the message; the finally block
            // releases it.
            var native_p0 = JNIEnv.NewString(p0);
            const string __id = "(Ljava/lang/String;)V";
            
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                // The runtime type is passed rather than a fixed one, so creation reflects the
                // actual managed class of this object.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, this.GetType(), __args);
                // Binding the handle before FinishCreateInstance matters, since that call receives
                // this object and relies on the handle.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
    }
}
