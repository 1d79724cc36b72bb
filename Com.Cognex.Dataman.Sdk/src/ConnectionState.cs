/*
 * Wraps a Java enum for .NET through JNI, with each static property reading one Java static field
 * and turning the returned local reference into a managed peer. ValueOf and Values call the Java
 * static methods of the same names. All JNI access goes through the shared _members table, which
 * pairs the Java class with this managed type. class_ref, ThresholdClass and ThresholdType hand
 * parts of that table to the runtime. Instances are only wrapped from existing Java references and
 * are never built from .NET.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk
{

    // Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ConnectionState']"
    [global::Android.Runtime.Register("com/cognex/dataman/sdk/ConnectionState", DoNotGenerateAcw = true)]
    public sealed partial class ConnectionState : global::Java.Lang.Enum
    {
        /// <summary>
        /// Returns the raw JNI handle of the Java class, the same value as ThresholdClass; the new
        /// modifier hides the inherited member of the same name.
        /// </summary>
        new internal static nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ConnectionState']/field[@name='Connected']"
        [Register("Connected")]
        public static global::Com.Cognex.Dataman.Sdk.ConnectionState Connected
        {
            get
            {
                // The lookup key is the field name and its JNI type signature joined by a dot, and
                // the signature must match the Java field's declared type for the lookup to
                // succeed.
                var __v = _members.StaticFields.GetObjectValue("Connected.Lcom/cognex/dataman/sdk/ConnectionState;");
                // TransferLocalRef gives the local reference to GetObject, which releases it, so
                // the getter must not delete __v itself; every read makes a fresh JNI call instead
                // of caching the value.
                return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ConnectionState>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ConnectionState']/field[@name='Connecting']"
        [Register("Connecting")]
        public static global::Com.Cognex.Dataman.Sdk.ConnectionState Connecting
        {
            get
            {
                var __v = _members.StaticFields.GetObjectValue("Connecting.Lcom/cognex/dataman/sdk/ConnectionState;");
                return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ConnectionState>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ConnectionState']/field[@name='Disconnected']"
        [Register("Disconnected")]
        public static global::Com.Cognex.Dataman.Sdk.ConnectionState Disconnected
        {
            get
            {
                var __v = _members.StaticFields.GetObjectValue("Disconnected.Lcom/cognex/dataman/sdk/ConnectionState;");
                return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ConnectionState>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ConnectionState']/field[@name='Disconnecting']"
        [Register("Disconnecting")]
        public static global::Com.Cognex.Dataman.Sdk.ConnectionState Disconnecting
        {
            get
            {
                var __v = _members.StaticFields.GetObjectValue("Disconnecting.Lcom/cognex/dataman/sdk/ConnectionState;");
                return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ConnectionState>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The JNI class path here must match the one in the Register attribute, because every
        /// field read and method call on this type is resolved through this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/dataman/sdk/ConnectionState", typeof(global::Com.Cognex.Dataman.Sdk.ConnectionState));

        /// <summary>
        /// Called by the runtime when it wraps an existing Java reference, and transfer tells the
        /// base class whether to take over the handle or copy it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "transfer")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal ConnectionState(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Returning the shared table lets calls made through the base class resolve against this
        /// Java class and not against java.lang.Enum.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Gives the runtime the Java class handle to check against when it decides which calls go
        /// to Java.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime the managed type that is paired with the Java class in _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ConnectionState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("valueOf", "(Ljava/lang/String;)Lcom/cognex/dataman/sdk/ConnectionState;", "")]
        public static unsafe global::Com.Cognex.Dataman.Sdk.ConnectionState ValueOf(string p0)
        {
            // Creates a Java string copy of p0 as a JNI local reference, which must be freed by
            // hand.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // Holds the single argument on the stack; it is valid only for the duration of the
                // call that follows.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/cognex/dataman/sdk/ConnectionState;", __args);
                // Java's Enum.valueOf throws when the name matches no constant, so in that case
                // this return is never reached.
                return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ConnectionState>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs even when the call throws, so that repeated calls do not fill up the JNI
                // local reference table.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ConnectionState']/method[@name='values' and count(parameter)=0]"
        [Register("values", "()[Lcom/cognex/dataman/sdk/ConnectionState;", "")]
        public static unsafe global::Com.Cognex.Dataman.Sdk.ConnectionState[] Values()
        {
            // Java's values() returns a new array, and GetArray copies each element into a managed
            // array of wrappers while TransferLocalRef releases the Java array reference.
            return (global::Com.Cognex.Dataman.Sdk.ConnectionState[]) JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/cognex/dataman/sdk/ConnectionState;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Cognex.Dataman.Sdk.ConnectionState));
        }
    }
}
