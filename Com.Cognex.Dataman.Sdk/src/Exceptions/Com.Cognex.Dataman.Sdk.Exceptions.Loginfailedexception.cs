/*
 * Binds a Java exception class to the managed LoginFailedException, which derives from
 * DataManException rather than DataManOperationException. The static member table serves its
 * overrides and both constructors. The public constructor takes no message, so creation needs no
 * argument buffer and no cleanup.
 */
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Cognex.Dataman.Sdk.Exceptions
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk.exceptions']/class[@name='LoginFailedException']"
    [global::Android.Runtime.Register("com/cognex/dataman/sdk/exceptions/LoginFailedException", DoNotGenerateAcw = true)]
    public class LoginFailedException : global::Com.Cognex.Dataman.Sdk.Exceptions.DataManException
    {
        /// <summary>
        /// Links this wrapper to its Java class by JNI name and managed type; the class handle and
        /// instance creation both come from here.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/dataman/sdk/exceptions/LoginFailedException", typeof(LoginFailedException));

        /// <summary>
        /// Hides the inherited class_ref so this type yields its own Java class handle instead of
        /// the parent's.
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
        /// Reports the Java class handle taken from this type's member table, not from the parent
        /// binding.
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
        /// Adopts a Java object that already exists; transfer says whether the wrapper takes over
        /// the reference.
        /// </summary>
        protected LoginFailedException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.exceptions']/class[@name='LoginFailedException']/constructor[@name='LoginFailedException' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe LoginFailedException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set when the body runs means a Java object is attached, so no new
            // instance is made.
            if (Handle != IntPtr.Zero)
                return;

            // JNI signature of a constructor with no parameters that returns void.
            const string __id = "()V";
            
            // Null stands for the empty argument list, and with no Java string to free, no
            // try/finally is needed.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, this.GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs only after SetHandle, because it works on this object and needs the handle
            // bound.
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }
    }
}
