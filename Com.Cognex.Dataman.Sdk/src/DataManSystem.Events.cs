/*
 * Binds the Java listener setters of the DataMan system class to .NET. Each Set...Listener method
 * passes a listener's JNI handle, or a zero handle for null, to the Java method of the same name.
 * Each static n_ method lets a Java call reach the managed, possibly overridden, setter. The
 * static Get...Handler methods build and cache the native callbacks that the Register attributes
 * name. The .NET events wrap further listener kinds: the first subscription creates an
 * implementor, installs it through the matching setter and keeps only a weak reference to it, and
 * removing the last handler clears the Java listener with a null setter call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk {
	public partial class DataManSystem : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnTrainingResultArrivedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnTrainingResultArrivedListener']]"
		[global::Android.Runtime.Register ("setOnTrainingResultArrivedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnTrainingResultArrivedListener;)V", "GetSetOnTrainingResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnTrainingResultArrivedListener_Handler")]
		public unsafe virtual void SetOnTrainingResultArrivedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListener? p0)
		{
			// The try/finally makes sure the keep-alive below still runs when the Java call
			// throws, so the listener stays reachable for the whole call in every case.
			try {
				// One stack slot is enough because the Java method takes a single listener
				// argument; stackalloc memory is released when the method returns, so nothing
				// needs freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as IntPtr.Zero, which Java receives as null. Any other
				// listener must derive from Java.Lang.Object, because only such objects carry a
				// JNI handle; otherwise the cast throws InvalidCastException before Java is
				// called.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key is the Java method name and its JNI signature joined by a dot, and it
				// must match the Register attribute above. The call is dispatched virtually on the
				// Java side, so a Java subclass override runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnTrainingResultArrivedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnTrainingResultArrivedListener;)V", this, __args);
			} finally {
				// Keeps the managed listener reachable until the Java call has returned, so the
				// garbage collector cannot collect it while Java is still using the handle taken
				// from it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Native entry point Java calls when this setter is invoked on an object whose managed
		/// peer may override it. It turns the raw JNI references into managed objects and then
		/// dispatches to the virtual setter.
		/// </summary>
		static void n_SetOnTrainingResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnTrainingResultArrivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of the JNI reference with the caller, so this wrapper
			// must not release it. The null-forgiving operator is used because Java calls this
			// only on an existing instance.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null native handle yields a null listener, which is passed on unchanged.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnTrainingResultArrivedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The call is virtual, so a managed override runs instead of the base forwarding back
			// to Java.
			__this.SetOnTrainingResultArrivedListener (p0);
		}

		/// <summary>
		/// Supplies the native callback that the Register attribute on
		/// SetOnXmlResultArrivedListener names; the runtime asks for it when it connects that Java
		/// method to managed code.
		/// </summary>
		static Delegate GetSetOnXmlResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlResultArrivedListener_Handler ()
		{
			// Creates the delegate on the first request and caches it in a static field, so later
			// requests return the same instance and the delegate stays reachable while native code
			// holds it. The _JniMarshal_PPL_V cast fits the n_ method: three pointer arguments and
			// a void result.
			if (cb_setOnXmlResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlResultArrivedListener_ == null)
				cb_setOnXmlResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlResultArrivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnXmlResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlResultArrivedListener_);
			// Returns the cached delegate, whether it was built by this call or by an earlier one.
			return cb_setOnXmlResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlResultArrivedListener_;
		}

		/// <summary>
		/// Same conversion as the training-result callback, here for the XML result listener: JNI
		/// environment, target instance and listener handle come in as raw pointers.
		/// </summary>
		static void n_SetOnXmlResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlResultArrivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The instance reference stays owned by the JNI caller.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener handle may be zero, giving a null listener that is passed through.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lets a managed subclass handle the call.
			__this.SetOnXmlResultArrivedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnXmlResultArrivedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnXmlResultArrivedListener']]"
		[global::Android.Runtime.Register ("setOnXmlResultArrivedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnXmlResultArrivedListener;)V", "GetSetOnXmlResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlResultArrivedListener_Handler")]
		public unsafe virtual void SetOnXmlResultArrivedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlResultArrivedListener? p0)
		{
			// The try/finally keeps p0 alive through the JNI call even if it throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Zero handle for null, otherwise the peer's handle; a listener that is not a
				// Java.Lang.Object fails at the cast.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The method key must stay identical to the Register attribute's name and
				// signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnXmlResultArrivedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnXmlResultArrivedListener;)V", this, __args);
			} finally {
				// Without this keep-alive, p0 could be collected after its handle was read but
				// before Java finished with it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Lazy factory for the statistics-listener callback, following the same caching pattern as
		/// the XML result handler.
		/// </summary>
		static Delegate GetSetOnXmlStatisticsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlStatisticsArrivedListener_Handler ()
		{
			// The null check means the delegate is created at most once per cached value and then
			// reused.
			if (cb_setOnXmlStatisticsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlStatisticsArrivedListener_ == null)
				cb_setOnXmlStatisticsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlStatisticsArrivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnXmlStatisticsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlStatisticsArrivedListener_);
			// The same cached delegate is handed out on every call.
			return cb_setOnXmlStatisticsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlStatisticsArrivedListener_;
		}

		/// <summary>
		/// Converts the JNI arguments of a Java call on the statistics setter into managed objects
		/// and forwards them to the virtual method.
		/// </summary>
		static void n_SetOnXmlStatisticsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlStatisticsArrivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero listener handle gives null, which the setter forwards as IntPtr.Zero again.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnXmlStatisticsArrivedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnXmlStatisticsArrivedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnXmlStatisticsArrivedListener']]"
		[global::Android.Runtime.Register ("setOnXmlStatisticsArrivedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnXmlStatisticsArrivedListener;)V", "GetSetOnXmlStatisticsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnXmlStatisticsArrivedListener_Handler")]
		public unsafe virtual void SetOnXmlStatisticsArrivedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnXmlStatisticsArrivedListener? p0)
		{
			// Same forwarding pattern as the other setters: one stack argument, then the JNI call,
			// with the keep-alive in finally.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener's JNI handle is what Java stores; the managed object itself never
				// crosses to Java.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes the Java setter on this object's peer using the method key that matches
				// the Register attribute.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnXmlStatisticsArrivedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnXmlStatisticsArrivedListener;)V", this, __args);
			} finally {
				// Holds p0 alive until Java has taken the handle.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable CA1416

		/// <summary>
		/// Exposes the binary data transfer progress listener as a .NET event; the CA1416
		/// platform-compatibility warning is suppressed around all these event declarations.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.BinaryDataTransferProgressEventArgs> BinaryDataTransferProgress {
			add {
				// When the weak reference holds no live implementor, the helper calls the factory,
				// installs the new implementor through SetOnBinaryDataTransferProgressListener and
				// stores it weakly. When a live implementor is found, it only runs the last
				// lambda, which appends value to that implementor's Handler.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListenerImplementor> (
						ref weak_implementor_SetOnBinaryDataTransferProgressListener,
						__CreateIOnBinaryDataTransferProgressListenerImplementor,
						SetOnBinaryDataTransferProgressListener,
						__h => __h.Handler += value);
			}
			// Removal counterpart of the add accessor above.
			remove {
				// Runs the lambda that detaches value, then checks __IsEmpty; only when no handler
				// remains does it call the null-setter lambda and drop the weak reference. With
				// handlers A and B, removing A leaves the Java listener installed, and removing B
				// then clears it.
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListenerImplementor> (
						ref weak_implementor_SetOnBinaryDataTransferProgressListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListenerImplementor.__IsEmpty,
						__v => SetOnBinaryDataTransferProgressListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory handed to the helper; it gives each new implementor this instance, so every
		/// implementor belongs to the system it was created for.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListenerImplementor __CreateIOnBinaryDataTransferProgressListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnBinaryDataTransferProgressListenerImplementor (this); }

		/// <summary>
		/// Quality data is bridged the same way: one implementor per system, created on demand.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.CodeQualityDataArrivedEventArgs> CodeQualityDataArrived {
			add {
				// The weak reference alone does not keep the implementor alive. If its target is
				// gone at the next subscription, a fresh implementor is created and installed
				// through the setter, replacing the earlier registration.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListenerImplementor> (
						ref weak_implementor_SetOnCodeQualityDataArrivedListener,
						__CreateIOnCodeQualityDataArrivedListenerImplementor,
						SetOnCodeQualityDataArrivedListener,
						__h => __h.Handler += value);
			}
			// Detaching a handler that was never added leaves the Handler chain unchanged; the
			// listener is cleared only once __IsEmpty reports no handlers.
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListenerImplementor> (
						ref weak_implementor_SetOnCodeQualityDataArrivedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListenerImplementor.__IsEmpty,
						__v => SetOnCodeQualityDataArrivedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the code-quality implementor bound to this instance.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListenerImplementor __CreateIOnCodeQualityDataArrivedListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListenerImplementor (this); }

		/// <summary>
		/// Connection notifications go through the same Java-side setter that
		/// SetOnConnectedListener calls, so a direct call to that setter with another listener
		/// takes over the registration this event installed.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.ConnectedEventArgs> Connected {
			add {
				// Subscribing A then B: the first add creates the implementor, calls
				// SetOnConnectedListener with it and adds A; the second add finds it alive and
				// only adds B.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListenerImplementor> (
						ref weak_implementor_SetOnConnectedListener,
						__CreateIOnConnectedListenerImplementor,
						SetOnConnectedListener,
						__h => __h.Handler += value);
			}
			// Removal leaves the Java listener in place while any connected handler remains.
			remove {
				// The __IsEmpty test decides when SetOnConnectedListener(null) runs; passing it a
				// different test would leave the Java listener installed or remove it early.
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListenerImplementor> (
						ref weak_implementor_SetOnConnectedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListenerImplementor.__IsEmpty,
						__v => SetOnConnectedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Builds the connected-event implementor for this instance.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListenerImplementor __CreateIOnConnectedListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListenerImplementor (this); }

		/// <summary>
		/// Connection errors use their own implementor and weak reference field, separate from the
		/// connected event.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.ConnectionErrorEventArgs> ConnectionError {
			add {
				// Adding a handler here installs the error listener only on first use or after the
				// previous implementor has been collected.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectionErrorListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectionErrorListenerImplementor> (
						ref weak_implementor_SetOnConnectionErrorListener,
						__CreateIOnConnectionErrorListenerImplementor,
						SetOnConnectionErrorListener,
						__h => __h.Handler += value);
			}
			// Removing the last error handler unregisters the Java listener by passing null.
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectionErrorListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectionErrorListenerImplementor> (
						ref weak_implementor_SetOnConnectionErrorListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectionErrorListenerImplementor.__IsEmpty,
						__v => SetOnConnectionErrorListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the connection-error implementor, tied to this system.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectionErrorListenerImplementor __CreateIOnConnectionErrorListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectionErrorListenerImplementor (this); }

		/// <summary>
		/// Disconnect notifications follow the same lazy install and clear-on-empty pattern.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.DisconnectedEventArgs> Disconnected {
			add {
				// The setter is passed as a method group, so the helper decides whether it runs at
				// all on this add.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnDisconnectedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnDisconnectedListenerImplementor> (
						ref weak_implementor_SetOnDisconnectedListener,
						__CreateIOnDisconnectedListenerImplementor,
						SetOnDisconnectedListener,
						__h => __h.Handler += value);
			}
			// The null-setter lambda ignores its argument and always passes null.
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnDisconnectedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnDisconnectedListenerImplementor> (
						ref weak_implementor_SetOnDisconnectedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnDisconnectedListenerImplementor.__IsEmpty,
						__v => SetOnDisconnectedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the disconnected-event implementor bound to this instance.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnDisconnectedListenerImplementor __CreateIOnDisconnectedListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnDisconnectedListenerImplementor (this); }

		/// <summary>
		/// Missed heartbeat responses are reported through this event.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.HeartbeatResponseMissedEventArgs> HeartbeatResponseMissed {
			add {
				// Handlers are collected on a single implementor, so one Java listener serves
				// every subscriber to this event.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnHeartbeatResponseMissedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnHeartbeatResponseMissedListenerImplementor> (
						ref weak_implementor_SetOnHeartbeatResponseMissedListener,
						__CreateIOnHeartbeatResponseMissedListenerImplementor,
						SetOnHeartbeatResponseMissedListener,
						__h => __h.Handler += value);
			}
			// After the final handler is removed, a later add starts over with a fresh
			// implementor.
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnHeartbeatResponseMissedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnHeartbeatResponseMissedListenerImplementor> (
						ref weak_implementor_SetOnHeartbeatResponseMissedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnHeartbeatResponseMissedListenerImplementor.__IsEmpty,
						__v => SetOnHeartbeatResponseMissedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the heartbeat implementor.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnHeartbeatResponseMissedListenerImplementor __CreateIOnHeartbeatResponseMissedListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnHeartbeatResponseMissedListenerImplementor (this); }

		/// <summary>
		/// Image arrival notifications share one implementor among all subscribers.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.ImageArrivedEventArgs> ImageArrived {
			add {
				// The factory is only called when no live implementor is found through the weak
				// reference.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageArrivedListenerImplementor> (
						ref weak_implementor_SetOnImageArrivedListener,
						__CreateIOnImageArrivedListenerImplementor,
						SetOnImageArrivedListener,
						__h => __h.Handler += value);
			}
			// Detaches value, then clears the Java listener only when none remain.
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageArrivedListenerImplementor> (
						ref weak_implementor_SetOnImageArrivedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageArrivedListenerImplementor.__IsEmpty,
						__v => SetOnImageArrivedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the image implementor for this instance.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageArrivedListenerImplementor __CreateIOnImageArrivedListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageArrivedListenerImplementor (this); }

		/// <summary>
		/// Graphics overlay notifications use a separate listener from plain images, so subscribing
		/// to one does not install the other.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.ImageGraphicsArrivedEventArgs> ImageGraphicsArrived {
			add {
				// Installs the graphics listener lazily on the first subscription.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListenerImplementor> (
						ref weak_implementor_SetOnImageGraphicsArrivedListener,
						__CreateIOnImageGraphicsArrivedListenerImplementor,
						SetOnImageGraphicsArrivedListener,
						__h => __h.Handler += value);
			}
			// The graphics listener is cleared independently of the image listener.
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListenerImplementor> (
						ref weak_implementor_SetOnImageGraphicsArrivedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListenerImplementor.__IsEmpty,
						__v => SetOnImageGraphicsArrivedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the image-graphics implementor.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListenerImplementor __CreateIOnImageGraphicsArrivedListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListenerImplementor (this); }

		/// <summary>
		/// Bytes reported outside the protocol arrive through this event.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.OffProtocolByteReceivedEventArgs> OffProtocolByteReceived {
			add {
				// Same add path: reuse the live implementor or create and install a new one.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnOffProtocolByteReceivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnOffProtocolByteReceivedListenerImplementor> (
						ref weak_implementor_SetOnOffProtocolByteReceivedListener,
						__CreateIOnOffProtocolByteReceivedListenerImplementor,
						SetOnOffProtocolByteReceivedListener,
						__h => __h.Handler += value);
			}
			// Empty handler chain leads to SetOnOffProtocolByteReceivedListener(null).
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnOffProtocolByteReceivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnOffProtocolByteReceivedListenerImplementor> (
						ref weak_implementor_SetOnOffProtocolByteReceivedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnOffProtocolByteReceivedListenerImplementor.__IsEmpty,
						__v => SetOnOffProtocolByteReceivedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Builds the off-protocol byte implementor.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnOffProtocolByteReceivedListenerImplementor __CreateIOnOffProtocolByteReceivedListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnOffProtocolByteReceivedListenerImplementor (this); }

		/// <summary>
		/// Decoded read strings are raised through this event.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.ReadStringArrivedEventArgs> ReadStringArrived {
			add {
				// Multiple subscribers share one installed listener; each add only extends the
				// Handler chain.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnReadStringArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnReadStringArrivedListenerImplementor> (
						ref weak_implementor_SetOnReadStringArrivedListener,
						__CreateIOnReadStringArrivedListenerImplementor,
						SetOnReadStringArrivedListener,
						__h => __h.Handler += value);
			}
			// The listener stays registered until the last read-string handler is detached.
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnReadStringArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnReadStringArrivedListenerImplementor> (
						ref weak_implementor_SetOnReadStringArrivedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnReadStringArrivedListenerImplementor.__IsEmpty,
						__v => SetOnReadStringArrivedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the read-string implementor.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnReadStringArrivedListenerImplementor __CreateIOnReadStringArrivedListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnReadStringArrivedListenerImplementor (this); }

		/// <summary>
		/// Status events from the device are delivered through this wrapper.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.StatusEventArrivedEventArgs> StatusEventArrived {
			add {
				// Lazily installs the status listener through its setter.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnStatusEventArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnStatusEventArrivedListenerImplementor> (
						ref weak_implementor_SetOnStatusEventArrivedListener,
						__CreateIOnStatusEventArrivedListenerImplementor,
						SetOnStatusEventArrivedListener,
						__h => __h.Handler += value);
			}
			// Unregisters the status listener once no handlers remain.
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnStatusEventArrivedListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnStatusEventArrivedListenerImplementor> (
						ref weak_implementor_SetOnStatusEventArrivedListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnStatusEventArrivedListenerImplementor.__IsEmpty,
						__v => SetOnStatusEventArrivedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the status implementor bound to this system.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnStatusEventArrivedListenerImplementor __CreateIOnStatusEventArrivedListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnStatusEventArrivedListenerImplementor (this); }

		/// <summary>
		/// Offline notification uses its own listener, separate from the online event.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.SystemWentOfflineEventArgs> SystemWentOffline {
			add {
				// The first subscription installs the offline listener; later ones reuse it.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOfflineListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOfflineListenerImplementor> (
						ref weak_implementor_SetOnSystemWentOfflineListener,
						__CreateIOnSystemWentOfflineListenerImplementor,
						SetOnSystemWentOfflineListener,
						__h => __h.Handler += value);
			}
			// Clears only the offline listener; the online listener is unaffected.
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOfflineListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOfflineListenerImplementor> (
						ref weak_implementor_SetOnSystemWentOfflineListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOfflineListenerImplementor.__IsEmpty,
						__v => SetOnSystemWentOfflineListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the offline implementor.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOfflineListenerImplementor __CreateIOnSystemWentOfflineListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOfflineListenerImplementor (this); }

		/// <summary>
		/// Online notification, the counterpart of SystemWentOffline.
		/// </summary>
		public event EventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.SystemWentOnlineEventArgs> SystemWentOnline {
			add {
				// Adds value to the online implementor, creating and installing it first if
				// needed.
				EventHelper.AddEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOnlineListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOnlineListenerImplementor> (
						ref weak_implementor_SetOnSystemWentOnlineListener,
						__CreateIOnSystemWentOnlineListenerImplementor,
						SetOnSystemWentOnlineListener,
						__h => __h.Handler += value);
			}
			// After the last online handler is removed, SetOnSystemWentOnlineListener(null) runs
			// and the weak reference is dropped.
			remove {
				EventHelper.RemoveEventHandler<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOnlineListener, global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOnlineListenerImplementor> (
						ref weak_implementor_SetOnSystemWentOnlineListener,
						global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOnlineListenerImplementor.__IsEmpty,
						__v => SetOnSystemWentOnlineListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the online implementor for this instance.
		/// </summary>
		global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOnlineListenerImplementor __CreateIOnSystemWentOnlineListenerImplementor () { return new global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOnlineListenerImplementor (this); }

#pragma warning restore CA1416
	}
}
