/*
 * Carries the listener callbacks of DataManSystem across the Java/managed boundary in both
 * directions. Each Invoker wraps a Java object that implements a listener interface. Its managed
 * method looks up a JNI method ID on a cached global class reference and calls the Java method.
 * Its static n_ method is reached from Java: it turns the raw handles into managed peers and
 * forwards the call to the managed listener. Each Implementor is a managed class with a registered
 * Java peer; when Java calls it, it raises its EventHandler chain with the stored sender and a new
 * EventArgs object. An invoker's constructor must set up its class reference before any call, and
 * Dispose releases it.
 */
using Android.Runtime;
using System;

namespace Com.Cognex.Dataman.Sdk
{
    public partial class DataManSystem : Java.Lang.Object
    {

        internal partial class IOnConnectionErrorListenerInvoker : Java.Lang.Object, IOnConnectionErrorListener
        {
            /// <summary>
            /// Calls the Java onConnectionError through JNI. The method ID is looked up on first
            /// use and reused after that. The lookup runs against class_ref, the runtime class of
            /// the wrapped object, so a subclass that implements the interface still resolves. The
            /// descriptor takes a DataManSystem and a java.lang.Exception and returns void (V).
            /// </summary>
            public unsafe void OnConnectionError(DataManSystem dms, Java.Lang.Exception exception)
            {
                if (id_onConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_ == IntPtr.Zero)
                    id_onConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_ = JNIEnv.GetMethodID(class_ref, "onConnectionError", "(Lcom/cognex/dataman/sdk/DataManSystem;Ljava/lang/Exception;)V");
                // Arguments go in a stack-allocated JValue block, one slot per Java parameter in
                // declaration order. A null managed argument becomes IntPtr.Zero, which Java
                // receives as null.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(dms == null ? IntPtr.Zero : ((Java.Lang.Object)dms).Handle);
                __args[1] = new JValue(exception == null ? IntPtr.Zero : exception.Handle);
                // CallVoidMethod dispatches virtually on the Java object that this wrapper holds,
                // so the Java implementation's override is the code that runs.
                JNIEnv.CallVoidMethod(((Java.Lang.Object)this).Handle, id_onConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_, __args);
            }

            /// <summary>
            /// Returns the delegate that Java uses to reach n_OnConnectionError, building it on the
            /// first request. The static field keeps that single delegate reachable, so it cannot
            /// be collected while native code still holds the entry point.
            /// </summary>
            private static Delegate GetOnConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_Handler()
            {
                // The cast fixes the native shape of the call. The two P slots are the JNIEnv
                // pointer and the receiver, each L is an object reference, and V is the void
                // return; together they match the four IntPtr parameters of the target.
                // JNINativeWrapper.CreateDelegate wraps the static method in a delegate that
                // native code can call.
                if (cb_onConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_ == null)
                    cb_onConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_);
                return cb_onConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_;
            }

            /// <summary>
            /// Entry point that Java reaches when onConnectionError is called on the peer. Each
            /// handle is resolved to its managed wrapper with DoNotTransfer, because the references
            /// belong to the current JNI call and must not be freed by the wrappers. The call then
            /// goes to the managed listener, which may be an implementor that raises an event.
            /// </summary>
            private static void n_OnConnectionError_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_Exception_(IntPtr jnienv, IntPtr native__this, IntPtr native_dms, IntPtr native_exception)
            {
                DataManSystem.IOnConnectionErrorListener __this = global::Java.Lang.Object.GetObject<DataManSystem.IOnConnectionErrorListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                DataManSystem dms = global::Java.Lang.Object.GetObject<DataManSystem>(native_dms, JniHandleOwnership.DoNotTransfer);
                global::Java.Lang.Exception exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(native_exception, JniHandleOwnership.DoNotTransfer);
                __this.OnConnectionError(dms, exception);
            }

            /// <summary>
            /// Runs inside the base constructor's argument list, so a handle whose Java object does
            /// not implement OnConnectionErrorListener is rejected before any wrapper exists. The
            /// exception message names the object's actual Java class.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.cognex.dataman.sdk.DataManSystem.OnConnectionErrorListener'.");
                return handle;
            }

            /// <summary>
            /// Releases the class reference taken in the constructor. Setting it to IntPtr.Zero
            /// afterwards makes a second Dispose skip the delete, so the same global reference is
            /// never freed twice. The base class then releases the peer.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Wraps an existing Java listener. GetObjectClass returns a local reference to the
            /// object's runtime class. That reference is promoted to a global one so it stays valid
            /// after this JNI frame returns, and the local reference is deleted at once so it does
            /// not take a slot in the frame's local table. Every later method-ID lookup and the
            /// cleanup in Dispose depend on class_ref being set here.
            /// </summary>
            public IOnConnectionErrorListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(((Java.Lang.Object)this).Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Reports the managed peer type registered in _members.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Hides the inherited GetObject so callers get the listener interface directly from a
            /// raw handle. The transfer argument decides whether the returned wrapper takes over
            /// the caller's JNI reference.
            /// </summary>
            public static new IOnConnectionErrorListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnConnectionErrorListener>(handle, transfer);
            }

            /// <summary>
            /// Binds the JNI name of the Java listener interface to this invoker type; the $ marks
            /// a type nested inside DataManSystem. The static table is built once and is the source
            /// of the peer type reported above.
            /// </summary>
            private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/cognex/dataman/sdk/DataManSystem$OnConnectionErrorListener", typeof(IOnConnectionErrorListenerInvoker));
        }

        /// <summary>
        /// Register gives this managed class a Java peer name, so Java code holding an
        /// OnConnectionErrorListener can call into it.
        /// </summary>
        [Android.Runtime.Register("mono/com/cognex/dataman/sdk/DataManSystem_OnConnectionErrorListenerImplementor")]
        internal sealed class IOnConnectionErrorListenerImplementor : Java.Lang.Object, IOnConnectionErrorListener
        {
            /// <summary>
            /// Object passed as sender to every handler, fixed at construction.
            /// </summary>
            object sender;
            /// <summary>
            /// Multicast chain of subscribers; null means there are none, which is exactly what
            /// __IsEmpty tests.
            /// </summary>
            public EventHandler<ConnectionErrorEventArgs> Handler;
            /// <summary>
            /// Creates the Java peer before anything else. StartCreateInstance allocates an
            /// instance of the registered Java class for the no-argument "()V" constructor, and
            /// TransferLocalRef hands that local reference to the base. FinishCreateInstance then
            /// runs the Java constructor on the handle. The sender is stored only after both steps.
            /// </summary>
            public IOnConnectionErrorListenerImplementor(object sender) : base(JNIEnv.StartCreateInstance("mono/com/cognex/dataman/sdk/DataManSystem_OnConnectionErrorListenerImplementor", "()V", new JValue[] { }), JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance(base.Handle, "()V", new JValue[] { });
                this.sender = sender;
            }

            /// <summary>
            /// Called from Java through the peer. Handler is read once into a local, so a
            /// subscriber removed on another thread between the null check and the call cannot
            /// cause a NullReferenceException. With no subscribers the callback is dropped without
            /// effect. Each call builds a new ConnectionErrorEventArgs.
            /// </summary>
            public void OnConnectionError(DataManSystem dms, Java.Lang.Exception exception)
            {
                EventHandler<ConnectionErrorEventArgs> handler = Handler;
                if (handler != null)
                    handler(sender, new ConnectionErrorEventArgs(dms, exception));
            }

            /// <summary>
            /// Returns true once the chain is empty. Removing the last delegate with -= or
            /// Delegate.Remove yields null, so this means no subscriber is left. A null value
            /// argument throws NullReferenceException.
            /// </summary>
            internal static bool __IsEmpty(IOnConnectionErrorListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Read-only carrier for one connection-error callback: the reporting system and the Java
        /// exception, as the callback received them.
        /// </summary>
        public class ConnectionErrorEventArgs : EventArgs
        {
            public ConnectionErrorEventArgs(DataManSystem dms, Java.Lang.Exception exception)
            {
                this.dms = dms;
                this.exception = exception;
            }

            DataManSystem dms;
            public DataManSystem Dms
            {
                get
                {
                    return dms;
                }
            }
            Java.Lang.Exception exception;
            public Java.Lang.Exception Exception
            {
                get
                {
                    return exception;
                }
            }
        }

        /// <summary>
        /// Register with DoNotGenerateAcw maps this invoker onto the existing Java interface
        /// instead of producing a new Java class for it.
        /// </summary>
        [Android.Runtime.Register("com/cognex/dataman/sdk/DataManSystem$OnDisconnectedListener", DoNotGenerateAcw = true)]
        internal class IOnDisconnectedListenerInvoker : Java.Lang.Object, IOnDisconnectedListener
        {
            /// <summary>
            /// Class handle of the OnDisconnectedListener interface, read from _members; Validate
            /// tests incoming handles against it.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Global reference to the wrapped object's runtime class, owned by this instance. It
            /// is set in the constructor and freed and zeroed in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Cached method ID for onDisconnected; IntPtr.Zero means it has not been looked up
            /// yet.
            /// </summary>
            IntPtr id_onDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_;
            /// <summary>
            /// Works like the connection-error invoker with a single argument. The descriptor takes
            /// a DataManSystem and returns void, and a null dms is sent as a Java null.
            /// </summary>
            public unsafe void OnDisconnected(DataManSystem dms)
            {
                if (id_onDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_ == IntPtr.Zero)
                    id_onDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_ = JNIEnv.GetMethodID(class_ref, "onDisconnected", "(Lcom/cognex/dataman/sdk/DataManSystem;)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(dms == null ? IntPtr.Zero : ((Java.Lang.Object)dms).Handle);
                JNIEnv.CallVoidMethod(((Java.Lang.Object)this).Handle, id_onDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_, __args);
            }

            /// <summary>
            /// Static delegate cache, shared by all instances because its target n_ method is
            /// static.
            /// </summary>
            private static Delegate cb_onDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_;

            /// <summary>
            /// Builds the delegate once. _JniMarshal_PPL_V matches the three IntPtr parameters of
            /// n_OnDisconnected: the environment, the receiver and one object reference.
            /// </summary>
            private static Delegate GetOnDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_Handler()
            {
                if (cb_onDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_ == null)
                    cb_onDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_);
                return cb_onDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_;
            }

            /// <summary>
            /// Java-to-managed entry. It wraps the receiver and dms without taking ownership of
            /// their JNI references, then calls the managed listener's OnDisconnected.
            /// </summary>
            private static void n_OnDisconnected_Lcom_cognex_dataman_sdk_DataManSystem_(IntPtr jnienv, IntPtr native__this, IntPtr native_dms)
            {
                DataManSystem.IOnDisconnectedListener __this = global::Java.Lang.Object.GetObject<DataManSystem.IOnDisconnectedListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                DataManSystem dms = global::Java.Lang.Object.GetObject<DataManSystem>(native_dms, JniHandleOwnership.DoNotTransfer);
                __this.OnDisconnected(dms);
            }

            /// <summary>
            /// Rejects a handle whose object is not an OnDisconnectedListener before the base
            /// constructor wraps it; the message names the real Java class.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.cognex.dataman.sdk.DataManSystem.OnDisconnectedListener'.");
                return handle;
            }

            /// <summary>
            /// Frees class_ref at most once, then leaves the instance handle to the base.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Builds class_ref by promoting a local class reference to a global one and freeing
            /// the local immediately. It must be in place before OnDisconnected looks up its method
            /// ID.
            /// </summary>
            public IOnDisconnectedListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(((Java.Lang.Object)this).Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Hands class_ref to the base class; after Dispose this returns IntPtr.Zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Returns the shared member table bound to the OnDisconnectedListener JNI name.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the listener interface for a raw handle; ownership follows transfer.
            /// </summary>
            public static new IOnDisconnectedListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnDisconnectedListener>(handle, transfer);
            }

            /// <summary>
            /// Ties the JNI name of OnDisconnectedListener to this invoker type. It is static, so
            /// it is built once and shared.
            /// </summary>
            private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/cognex/dataman/sdk/DataManSystem$OnDisconnectedListener", typeof(IOnDisconnectedListenerInvoker));
        }

        /// <summary>
        /// Java peer name for the disconnect implementor.
        /// </summary>
        [Android.Runtime.Register("mono/com/cognex/dataman/sdk/DataManSystem_OnDisconnectedListenerImplementor")]
        internal sealed class IOnDisconnectedListenerImplementor : Java.Lang.Object, IOnDisconnectedListener
        {
            object sender;
            public EventHandler<DisconnectedEventArgs> Handler;
            /// <summary>
            /// Allocates and constructs the Java peer with its no-argument constructor before
            /// storing the sender, in the same order as the connection-error implementor.
            /// </summary>
            public IOnDisconnectedListenerImplementor(object sender) : base(JNIEnv.StartCreateInstance("mono/com/cognex/dataman/sdk/DataManSystem_OnDisconnectedListenerImplementor", "()V", new JValue[] { }), JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance(base.Handle, "()V", new JValue[] { });
                this.sender = sender;
            }

            /// <summary>
            /// Raises Handler from a local copy, so a concurrent unsubscribe cannot null it between
            /// the check and the call. A new DisconnectedEventArgs is built per call.
            /// </summary>
            public void OnDisconnected(DataManSystem dms)
            {
                EventHandler<DisconnectedEventArgs> handler = Handler;
                if (handler != null)
                    handler(sender, new DisconnectedEventArgs(dms));
            }

            /// <summary>
            /// True when no disconnect subscriber remains; value must not be null.
            /// </summary>
            internal static bool __IsEmpty(IOnDisconnectedListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Carries only the DataManSystem that reported the disconnect.
        /// </summary>
        public class DisconnectedEventArgs : EventArgs
        {
            public DisconnectedEventArgs(DataManSystem dms)
            {
                this.dms = dms;

            }
            DataManSystem dms;
            public DataManSystem Dms
            {
                get
                {
                    return dms;
                }
            }
        }

        /// <summary>
        /// Maps this invoker onto the existing Java interface OnHeartbeatResponseMissedListener
        /// without creating a new Java class.
        /// </summary>
        [Android.Runtime.Register("com/cognex/dataman/sdk/DataManSystem$OnHeartbeatResponseMissedListener", DoNotGenerateAcw = true)]
        internal class IOnHeartbeatResponseMissedListenerInvoker : Java.Lang.Object, IOnHeartbeatResponseMissedListener
        {
            /// <summary>
            /// Interface class handle from _members, used only by Validate.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Per-instance global class reference, valid from the constructor until Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Per-instance cache of the onHeartbeatResponseMissed method ID, IntPtr.Zero until the
            /// first call.
            /// </summary>
            IntPtr id_onHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_;
            /// <summary>
            /// Calls onHeartbeatResponseMissed on the Java object with one DataManSystem argument,
            /// mapping null to IntPtr.Zero. The descriptor returns void.
            /// </summary>
            public unsafe void OnHeartbeatResponseMissed(DataManSystem dms)
            {
                if (id_onHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_ == IntPtr.Zero)
                    id_onHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_ = JNIEnv.GetMethodID(class_ref, "onHeartbeatResponseMissed", "(Lcom/cognex/dataman/sdk/DataManSystem;)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(dms == null ? IntPtr.Zero : ((Java.Lang.Object)dms).Handle);
                JNIEnv.CallVoidMethod(((Java.Lang.Object)this).Handle, id_onHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_, __args);
            }

            /// <summary>
            /// Static delegate cache, filled once by the getter below.
            /// </summary>
            private static Delegate cb_onHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_;

            /// <summary>
            /// The PPL_V shape matches env, receiver and one reference in
            /// n_OnHeartbeatResponseMissed.
            /// </summary>
            private static Delegate GetOnHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_Handler()
            {
                if (cb_onHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_ == null)
                    cb_onHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_);
                return cb_onHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_;
            }

            /// <summary>
            /// Entry from Java. Handles are wrapped with DoNotTransfer because the JNI frame still
            /// owns them, then the call reaches the managed listener.
            /// </summary>
            private static void n_OnHeartbeatResponseMissed_Lcom_cognex_dataman_sdk_DataManSystem_(IntPtr jnienv, IntPtr native__this, IntPtr native_dms)
            {
                DataManSystem.IOnHeartbeatResponseMissedListener __this = global::Java.Lang.Object.GetObject<DataManSystem.IOnHeartbeatResponseMissedListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                DataManSystem dms = global::Java.Lang.Object.GetObject<DataManSystem>(native_dms, JniHandleOwnership.DoNotTransfer);
                __this.OnHeartbeatResponseMissed(dms);
            }

            /// <summary>
            /// Type check on the incoming handle; a mismatch throws InvalidCastException naming the
            /// real class.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.cognex.dataman.sdk.DataManSystem.OnHeartbeatResponseMissedListener'.");
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference once and zeroes it, then disposes the base.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Promotes the runtime class to a global reference and frees the local reference
            /// before returning.
            /// </summary>
            public IOnHeartbeatResponseMissedListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(((Java.Lang.Object)this).Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Exposes the global class reference; it is zero after Dispose.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Member table bound to the heartbeat listener's JNI name.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the listener interface for a raw handle, with ownership decided by transfer.
            /// </summary>
            public static new IOnHeartbeatResponseMissedListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnHeartbeatResponseMissedListener>(handle, transfer);
            }

            /// <summary>
            /// Static binding of the heartbeat listener's JNI name to this invoker.
            /// </summary>
            private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/cognex/dataman/sdk/DataManSystem$OnHeartbeatResponseMissedListener", typeof(IOnHeartbeatResponseMissedListenerInvoker));
        }

        /// <summary>
        /// Java peer name for the heartbeat implementor.
        /// </summary>
        [Android.Runtime.Register("mono/com/cognex/dataman/sdk/DataManSystem_OnHeartbeatResponseMissedListenerImplementor")]
        internal sealed class IOnHeartbeatResponseMissedListenerImplementor : Java.Lang.Object, IOnHeartbeatResponseMissedListener
        {
            object sender;
            public EventHandler<HeartbeatResponseMissedEventArgs> Handler;
            /// <summary>
            /// Java allocation, then the Java constructor, then the sender; the handle must exist
            /// before FinishCreateInstance can run.
            /// </summary>
            public IOnHeartbeatResponseMissedListenerImplementor(object sender) : base(JNIEnv.StartCreateInstance("mono/com/cognex/dataman/sdk/DataManSystem_OnHeartbeatResponseMissedListenerImplementor", "()V", new JValue[] { }), JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance(base.Handle, "()V", new JValue[] { });
                this.sender = sender;
            }

            /// <summary>
            /// Local copy of Handler guards against concurrent unsubscribe; with no subscribers
            /// nothing is raised.
            /// </summary>
            public void OnHeartbeatResponseMissed(DataManSystem dms)
            {
                EventHandler<HeartbeatResponseMissedEventArgs> handler = Handler;
                if (handler != null)
                    handler(sender, new HeartbeatResponseMissedEventArgs(dms));
            }

            /// <summary>
            /// True once every heartbeat subscriber has been removed.
            /// </summary>
            internal static bool __IsEmpty(IOnHeartbeatResponseMissedListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Carries only the DataManSystem whose heartbeat response was missed.
        /// </summary>
        public class HeartbeatResponseMissedEventArgs : EventArgs
        {
            public HeartbeatResponseMissedEventArgs(DataManSystem dms)
            {
                this.dms = dms;

            }
            DataManSystem dms;
            public DataManSystem Dms
            {
                get
                {
                    return dms;
                }
            }
        }

        /// <summary>
        /// Maps this invoker onto the existing Java interface OnImageArrivedListener.
        /// </summary>
        [Android.Runtime.Register("com/cognex/dataman/sdk/DataManSystem$OnImageArrivedListener", DoNotGenerateAcw = true)]
        internal class IOnImageArrivedListenerInvoker : Java.Lang.Object, IOnImageArrivedListener
        {
            /// <summary>
            /// Class handle for OnImageArrivedListener, read from _members for Validate.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Global class reference owned by this instance.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Method ID cache for onImageArrived. The descriptor used below places an int between
            /// the system and the Bitmap.
            /// </summary>
            IntPtr id_onImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_;
            public unsafe void OnImageArrived(DataManSystem dms, int resultId, Android.Graphics.Bitmap image)
            {
                if (id_onImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_ == IntPtr.Zero)
                    id_onImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_ = JNIEnv.GetMethodID(class_ref, "onImageArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;ILandroid/graphics/Bitmap;)V");
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(dms == null ? IntPtr.Zero : ((Java.Lang.Object)dms).Handle);
                __args[1] = new JValue(resultId);
                __args[2] = new JValue(image == null ? IntPtr.Zero : ((Java.Lang.Object)image).Handle);
                JNIEnv.CallVoidMethod(((Java.Lang.Object)this).Handle, id_onImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_, __args);
            }

            /// <summary>
            /// Static cache for the native-callable delegate of n_OnImageArrived.
            /// </summary>
            private static Delegate cb_onImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_;

            /// <summary>
            /// _JniMarshal_PPLIL_V spells env, receiver, object, int, object and void, in the same
            /// order as the parameters of n_OnImageArrived. Any other order would read the int
            /// where a handle is expected.
            /// </summary>
            private static Delegate GetOnImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_Handler()
            {
                if (cb_onImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_ == null)
                    cb_onImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLIL_V)n_OnImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_);
                return cb_onImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_;
            }

            /// <summary>
            /// resultId arrives as a plain int and needs no conversion; only the two references are
            /// resolved to managed peers, both without taking ownership.
            /// </summary>
            private static void n_OnImageArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILandroid_graphics_Bitmap_(IntPtr jnienv, IntPtr native__this, IntPtr native_dms, int resultId, IntPtr native_image)
            {
                DataManSystem.IOnImageArrivedListener __this = global::Java.Lang.Object.GetObject<DataManSystem.IOnImageArrivedListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                DataManSystem dms = global::Java.Lang.Object.GetObject<DataManSystem>(native_dms, JniHandleOwnership.DoNotTransfer);
                Android.Graphics.Bitmap image = global::Java.Lang.Object.GetObject<Android.Graphics.Bitmap>(native_image, JniHandleOwnership.DoNotTransfer);
                __this.OnImageArrived(dms, resultId, image);
            }

            /// <summary>
            /// Rejects handles whose object does not implement OnImageArrivedListener.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.cognex.dataman.sdk.DataManSystem.OnImageArrivedListener'.");
                return handle;
            }

            /// <summary>
            /// Single release of class_ref, then disposal of the base.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Sets up class_ref before OnImageArrived can need a method ID.
            /// </summary>
            public IOnImageArrivedListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(((Java.Lang.Object)this).Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Class reference given to the base; it is zero after Dispose.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Member table bound to the image listener's JNI name.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Listener interface from a raw handle; ownership follows transfer.
            /// </summary>
            public static new IOnImageArrivedListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnImageArrivedListener>(handle, transfer);
            }

            /// <summary>
            /// Static binding of the OnImageArrivedListener JNI name to this invoker type.
            /// </summary>
            private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/cognex/dataman/sdk/DataManSystem$OnImageArrivedListener", typeof(IOnImageArrivedListenerInvoker));
        }

        /// <summary>
        /// Java peer name for the image implementor.
        /// </summary>
        [Android.Runtime.Register("mono/com/cognex/dataman/sdk/DataManSystem_OnImageArrivedListenerImplementor")]
        internal sealed class IOnImageArrivedListenerImplementor : Java.Lang.Object, IOnImageArrivedListener
        {
            object sender;
            public EventHandler<ImageArrivedEventArgs> Handler;
            /// <summary>
            /// Constructs the Java peer with "()V" before storing the sender.
            /// </summary>
            public IOnImageArrivedListenerImplementor(object sender) : base(JNIEnv.StartCreateInstance("mono/com/cognex/dataman/sdk/DataManSystem_OnImageArrivedListenerImplementor", "()V", new JValue[] { }), JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance(base.Handle, "()V", new JValue[] { });
                this.sender = sender;
            }

            /// <summary>
            /// Raises Handler from a local copy with the system, result id and bitmap passed
            /// through unchanged; with no subscribers the image is not delivered to anyone.
            /// </summary>
            public void OnImageArrived(DataManSystem dms, int resultId, Android.Graphics.Bitmap image)
            {
                EventHandler<ImageArrivedEventArgs> handler = Handler;
                if (handler != null)
                    handler(sender, new ImageArrivedEventArgs(dms, resultId, image));
            }

            /// <summary>
            /// True when no image subscriber remains.
            /// </summary>
            internal static bool __IsEmpty(IOnImageArrivedListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Read-only carrier for one image callback: the system, the result id exactly as Java
        /// passed it, and the bitmap.
        /// </summary>
        public class ImageArrivedEventArgs : EventArgs
        {
            public ImageArrivedEventArgs(DataManSystem dms, int resultId, Android.Graphics.Bitmap image)
            {
                this.dms = dms;
                this.resultId = resultId;
                this.image = image;
            }

            DataManSystem dms;
            public DataManSystem Dms
            {
                get
                {
                    return dms;
                }
            }
            int resultId;
            public int ResultId
            {
                get
                {
                    return resultId;
                }
            }
            Android.Graphics.Bitmap image;
            public Android.Graphics.Bitmap Image
            {
                get
                {
                    return image;
                }
            }
        }

        [Android.Runtime.Register("com/cognex/dataman/sdk/DataManSystem$OnImageGraphicsArrivedListener", DoNotGenerateAcw = true)]
        internal partial class IOnImageGraphicsArrivedListenerInvoker : Java.Lang.Object, IOnImageGraphicsArrivedListener
        {
            /// <summary>
            /// Class handle of OnImageGraphicsArrivedListener, read from _members.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Global class reference for this wrapper, returned by ThresholdClass.
            /// </summary>
            IntPtr class_ref;

            IntPtr id_onImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_;

            private static Delegate cb_onImageGraphicsArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_;

            /// <summary>
            /// Managed peer type taken from _members.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns class_ref to the base class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Member table for the image-graphics listener.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the image-graphics listener interface for a raw handle; the transfer
            /// argument decides ownership of the JNI reference.
            /// </summary>
            public static new IOnImageGraphicsArrivedListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnImageGraphicsArrivedListener>(handle, transfer);
            }
        }

    }
}
