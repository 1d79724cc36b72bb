/*
 * Binds the Java setters of DataManSystem that register listener objects, and lets Java calls to
 * those setters reach managed overrides. Per listener kind there is a static handler getter, a
 * static n_ entry point and a public virtual setter. A .NET call to a setter passes the listener's
 * Java handle, or a Java null, to the Java method through _members. For a managed type deriving
 * from DataManSystem, the runtime uses the getter named in each Register attribute to bind the
 * Java-side method to the n_ entry point. That entry point rebuilds managed wrappers for the
 * receiver and listener and calls the virtual setter, so a managed override runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']"
	public partial class DataManSystem : global::Java.Lang.Object {

		/// <summary>
		/// Named as the connector in the Register attribute on SetOnCodeQualityDataArrivedListener.
		/// The runtime calls it to get the delegate that native code invokes when Java calls
		/// setOnCodeQualityDataArrivedListener on an object whose managed type overrides the
		/// setter.
		/// </summary>
		static Delegate GetSetOnCodeQualityDataArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnCodeQualityDataArrivedListener_Handler ()
		{
			// The delegate is built on first request and kept in the static cb_ field, so later
			// requests return the same instance. The static reference also keeps the delegate
			// reachable while native code may still hold a pointer to it. The cast selects the
			// delegate type matching n_'s three IntPtr parameters and void return, which
			// JNINativeWrapper.CreateDelegate then wraps.
			if (cb_setOnCodeQualityDataArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnCodeQualityDataArrivedListener_ == null)
				cb_setOnCodeQualityDataArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnCodeQualityDataArrivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnCodeQualityDataArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnCodeQualityDataArrivedListener_);
			// After the first call this is the cached delegate, so repeated binding does not
			// allocate a new wrapper.
			return cb_setOnCodeQualityDataArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnCodeQualityDataArrivedListener_;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the JNI environment, native__this is the Java receiver
		/// and native_p0 is the listener argument. These are JNI references owned by the calling
		/// frame.
		/// </summary>
		static void n_SetOnCodeQualityDataArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnCodeQualityDataArrivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of the incoming reference with JNI, so the wrapper
			// does not release it. The null-forgiving operator is used because an instance call
			// from Java always carries a receiver.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// When Java passes null, native_p0 is zero and p0 ends up null. That null flows
			// unchanged into the setter.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch sends the call to the most derived managed override. An override
			// that calls base reaches the setter below and so reaches Java.
			__this.SetOnCodeQualityDataArrivedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnCodeQualityDataArrivedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnCodeQualityDataArrivedListener']]"
		[global::Android.Runtime.Register ("setOnCodeQualityDataArrivedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnCodeQualityDataArrivedListener;)V", "GetSetOnCodeQualityDataArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnCodeQualityDataArrivedListener_Handler")]
		public virtual unsafe void SetOnCodeQualityDataArrivedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnCodeQualityDataArrivedListener? p0)
		{
			// The method name, a dot and the JNI signature form the key that _members uses to find
			// the Java method. The signature must match the one in the Register attribute, or the
			// lookup targets a different Java method.
			const string __id = "setOnCodeQualityDataArrivedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnCodeQualityDataArrivedListener;)V";
			// The try/finally makes GC.KeepAlive run even when the Java call throws.
			try {
				// One stack slot holds the single argument; stackalloc avoids a heap allocation,
				// and the slot lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// cast requires the implementation to derive from Java.Lang.Object, so an
				// implementation that does not fails with InvalidCastException before any Java
				// call.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls setOnCodeQualityDataArrivedListener on this object's Java peer with the
				// one argument prepared above.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its Handle read above is not
				// released by collection or finalization mid-call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnConnectedListener; same lazy-cache pattern, feeding
		/// n_SetOnConnectedListener_... to the runtime.
		/// </summary>
		static Delegate GetSetOnConnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectedListener_Handler ()
		{
			// Created once, then reused from cb_setOnConnectedListener_...; the static field keeps
			// it alive for native callers.
			if (cb_setOnConnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectedListener_ == null)
				cb_setOnConnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnConnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectedListener_);
			// Returns the cached delegate; each later call returns this same instance.
			return cb_setOnConnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectedListener_;
		}

		/// <summary>
		/// Reached from Java when setOnConnectedListener is called on a peer whose managed type
		/// overrides SetOnConnectedListener.
		/// </summary>
		static void n_SetOnConnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The receiver is resolved without taking ownership of native__this, which stays with
			// the JNI frame.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 stays null for a Java null argument, so clearing the listener is forwarded as
			// null.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a managed override of SetOnConnectedListener handles
			// Java-originated calls.
			__this.SetOnConnectedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnConnectedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnConnectedListener']]"
		[global::Android.Runtime.Register ("setOnConnectedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnConnectedListener;)V", "GetSetOnConnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectedListener_Handler")]
		public virtual unsafe void SetOnConnectedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectedListener? p0)
		{
			// Key for setOnConnectedListener with its JNI signature; it must match the Register
			// attribute above.
			const string __id = "setOnConnectedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnConnectedListener;)V";
			// The finally block holds p0 alive even if Java throws.
			try {
				// Single stack-allocated argument slot, valid only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to a Java null; a non-null listener must be a Java.Lang.Object for its
				// Handle to be passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Forwards to the Java setOnConnectedListener on this object's peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents collection of p0, and release of its handle, before Java has received
				// it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnConnectionErrorListener, returned to the runtime when a managed
		/// subclass overrides the setter.
		/// </summary>
		static Delegate GetSetOnConnectionErrorListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectionErrorListener_Handler ()
		{
			// Delegate built on the first request only, then read from
			// cb_setOnConnectionErrorListener_...
			if (cb_setOnConnectionErrorListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectionErrorListener_ == null)
				cb_setOnConnectionErrorListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectionErrorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnConnectionErrorListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectionErrorListener_);
			// Returns the cached delegate instance.
			return cb_setOnConnectionErrorListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectionErrorListener_;
		}

		/// <summary>
		/// Java-to-managed entry for setOnConnectionErrorListener, taking the environment, receiver
		/// and listener references.
		/// </summary>
		static void n_SetOnConnectionErrorListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectionErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Wraps the receiver while leaving ownership of the reference with JNI.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null native_p0 yields a null p0, passed on as is.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectionErrorListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectionErrorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the most derived SetOnConnectionErrorListener.
			__this.SetOnConnectionErrorListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnConnectionErrorListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnConnectionErrorListener']]"
		[global::Android.Runtime.Register ("setOnConnectionErrorListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnConnectionErrorListener;)V", "GetSetOnConnectionErrorListener_Lcom_cognex_dataman_sdk_DataManSystem_OnConnectionErrorListener_Handler")]
		public virtual unsafe void SetOnConnectionErrorListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnConnectionErrorListener? p0)
		{
			// Method key for setOnConnectionErrorListener; a changed signature string would look
			// up a different Java method.
			const string __id = "setOnConnectionErrorListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnConnectionErrorListener;)V";
			// try/finally guarantees the KeepAlive below.
			try {
				// Stack array of one JNI argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// IntPtr.Zero for null, else the listener's Java handle via a Java.Lang.Object
				// cast.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls setOnConnectionErrorListener on the Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive across the JNI call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnDisconnectedListener, used when the runtime binds an override of
		/// SetOnDisconnectedListener.
		/// </summary>
		static Delegate GetSetOnDisconnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnDisconnectedListener_Handler ()
		{
			// Lazily creates and caches the delegate, so binding costs one allocation.
			if (cb_setOnDisconnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnDisconnectedListener_ == null)
				cb_setOnDisconnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnDisconnectedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnDisconnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnDisconnectedListener_);
			// Same delegate on every call after the first.
			return cb_setOnDisconnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnDisconnectedListener_;
		}

		/// <summary>
		/// Called from Java for setOnDisconnectedListener on a peer with a managed override.
		/// </summary>
		static void n_SetOnDisconnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnDisconnectedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Receiver looked up without transferring ownership of its JNI reference.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 is null exactly when Java passed null.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnDisconnectedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnDisconnectedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to the managed SetOnDisconnectedListener override.
			__this.SetOnDisconnectedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnDisconnectedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnDisconnectedListener']]"
		[global::Android.Runtime.Register ("setOnDisconnectedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnDisconnectedListener;)V", "GetSetOnDisconnectedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnDisconnectedListener_Handler")]
		public virtual unsafe void SetOnDisconnectedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnDisconnectedListener? p0)
		{
			// Method key for setOnDisconnectedListener, matching the Register attribute above.
			const string __id = "setOnDisconnectedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnDisconnectedListener;)V";
			// finally keeps p0 alive even on exceptions.
			try {
				// One argument, stack allocated.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A Java null when p0 is null; otherwise p0's handle, which requires a
				// Java.Lang.Object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes setOnDisconnectedListener on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// p0 must outlive the call so the handle passed is still valid.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnHeartbeatResponseMissedListener.
		/// </summary>
		static Delegate GetSetOnHeartbeatResponseMissedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnHeartbeatResponseMissedListener_Handler ()
		{
			// First request builds the delegate; later ones reuse
			// cb_setOnHeartbeatResponseMissedListener_...
			if (cb_setOnHeartbeatResponseMissedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnHeartbeatResponseMissedListener_ == null)
				cb_setOnHeartbeatResponseMissedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnHeartbeatResponseMissedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnHeartbeatResponseMissedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnHeartbeatResponseMissedListener_);
			// Returns the cached delegate.
			return cb_setOnHeartbeatResponseMissedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnHeartbeatResponseMissedListener_;
		}

		/// <summary>
		/// Java entry for setOnHeartbeatResponseMissedListener on an overriding managed type.
		/// </summary>
		static void n_SetOnHeartbeatResponseMissedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnHeartbeatResponseMissedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Receiver resolved with DoNotTransfer; the JNI frame keeps ownership.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null listener from Java stays null here.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnHeartbeatResponseMissedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnHeartbeatResponseMissedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes to the most derived SetOnHeartbeatResponseMissedListener.
			__this.SetOnHeartbeatResponseMissedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnHeartbeatResponseMissedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnHeartbeatResponseMissedListener']]"
		[global::Android.Runtime.Register ("setOnHeartbeatResponseMissedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnHeartbeatResponseMissedListener;)V", "GetSetOnHeartbeatResponseMissedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnHeartbeatResponseMissedListener_Handler")]
		public virtual unsafe void SetOnHeartbeatResponseMissedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnHeartbeatResponseMissedListener? p0)
		{
			// Key for setOnHeartbeatResponseMissedListener with its JNI signature.
			const string __id = "setOnHeartbeatResponseMissedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnHeartbeatResponseMissedListener;)V";
			// finally guarantees KeepAlive runs.
			try {
				// Single stack slot for the listener argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null; otherwise the Java.Lang.Object handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls setOnHeartbeatResponseMissedListener on the Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds p0 reachable until Java has the reference.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnImageArrivedListener.
		/// </summary>
		static Delegate GetSetOnImageArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageArrivedListener_Handler ()
		{
			// Built once, then cached in cb_setOnImageArrivedListener_..., which also keeps it
			// reachable.
			if (cb_setOnImageArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageArrivedListener_ == null)
				cb_setOnImageArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageArrivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnImageArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageArrivedListener_);
			// Returns the cached delegate.
			return cb_setOnImageArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageArrivedListener_;
		}

		/// <summary>
		/// Java entry for setOnImageArrivedListener on a peer whose managed type overrides the
		/// setter.
		/// </summary>
		static void n_SetOnImageArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageArrivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Looks up the receiver's wrapper without taking the JNI reference.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 mirrors the Java argument, null included.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageArrivedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageArrivedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual call to SetOnImageArrivedListener, so an override receives Java-originated
			// calls.
			__this.SetOnImageArrivedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnImageArrivedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnImageArrivedListener']]"
		[global::Android.Runtime.Register ("setOnImageArrivedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnImageArrivedListener;)V", "GetSetOnImageArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageArrivedListener_Handler")]
		public virtual unsafe void SetOnImageArrivedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageArrivedListener? p0)
		{
			// Key for setOnImageArrivedListener; it must stay in step with the Register signature.
			const string __id = "setOnImageArrivedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnImageArrivedListener;)V";
			// try/finally around the JNI call.
			try {
				// Stack array holding one argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to IntPtr.Zero; a non-null listener must derive from Java.Lang.Object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes setOnImageArrivedListener on this object's Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnImageGraphicsArrivedListener.
		/// </summary>
		static Delegate GetSetOnImageGraphicsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageGraphicsArrivedListener_Handler ()
		{
			// Lazy one-time delegate creation, cached in the static field.
			if (cb_setOnImageGraphicsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageGraphicsArrivedListener_ == null)
				cb_setOnImageGraphicsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageGraphicsArrivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnImageGraphicsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageGraphicsArrivedListener_);
			// Returns the cached delegate.
			return cb_setOnImageGraphicsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageGraphicsArrivedListener_;
		}

		/// <summary>
		/// Java entry for setOnImageGraphicsArrivedListener.
		/// </summary>
		static void n_SetOnImageGraphicsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageGraphicsArrivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Receiver wrapper fetched with DoNotTransfer.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument leaves p0 null.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the most derived SetOnImageGraphicsArrivedListener.
			__this.SetOnImageGraphicsArrivedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnImageGraphicsArrivedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnImageGraphicsArrivedListener']]"
		[global::Android.Runtime.Register ("setOnImageGraphicsArrivedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnImageGraphicsArrivedListener;)V", "GetSetOnImageGraphicsArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnImageGraphicsArrivedListener_Handler")]
		public virtual unsafe void SetOnImageGraphicsArrivedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnImageGraphicsArrivedListener? p0)
		{
			// Key for setOnImageGraphicsArrivedListener and its JNI signature.
			const string __id = "setOnImageGraphicsArrivedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnImageGraphicsArrivedListener;)V";
			// finally ensures KeepAlive.
			try {
				// One stack-allocated argument slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// IntPtr.Zero for null, else the listener's handle via the Java.Lang.Object cast.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls setOnImageGraphicsArrivedListener in Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// p0 is kept alive until the call returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnOffProtocolByteReceivedListener.
		/// </summary>
		static Delegate GetSetOnOffProtocolByteReceivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnOffProtocolByteReceivedListener_Handler ()
		{
			// The delegate is created only when the cb_ field is still null.
			if (cb_setOnOffProtocolByteReceivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnOffProtocolByteReceivedListener_ == null)
				cb_setOnOffProtocolByteReceivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnOffProtocolByteReceivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnOffProtocolByteReceivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnOffProtocolByteReceivedListener_);
			// Returns the cached delegate.
			return cb_setOnOffProtocolByteReceivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnOffProtocolByteReceivedListener_;
		}

		/// <summary>
		/// Java entry for setOnOffProtocolByteReceivedListener on an overriding managed type.
		/// </summary>
		static void n_SetOnOffProtocolByteReceivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnOffProtocolByteReceivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Receiver resolved; the JNI reference remains owned by the caller.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 is null when Java passed null.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnOffProtocolByteReceivedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnOffProtocolByteReceivedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual call to SetOnOffProtocolByteReceivedListener.
			__this.SetOnOffProtocolByteReceivedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnOffProtocolByteReceivedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnOffProtocolByteReceivedListener']]"
		[global::Android.Runtime.Register ("setOnOffProtocolByteReceivedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnOffProtocolByteReceivedListener;)V", "GetSetOnOffProtocolByteReceivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnOffProtocolByteReceivedListener_Handler")]
		public virtual unsafe void SetOnOffProtocolByteReceivedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnOffProtocolByteReceivedListener? p0)
		{
			// Key for setOnOffProtocolByteReceivedListener with its JNI signature.
			const string __id = "setOnOffProtocolByteReceivedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnOffProtocolByteReceivedListener;)V";
			// finally block for the KeepAlive.
			try {
				// Stack slot for the single argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A Java null for a null listener, otherwise its Java.Lang.Object handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes setOnOffProtocolByteReceivedListener on the Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents p0 from being collected before Java receives it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnReadStringArrivedListener.
		/// </summary>
		static Delegate GetSetOnReadStringArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnReadStringArrivedListener_Handler ()
		{
			// One-time creation, then reuse of the cached delegate.
			if (cb_setOnReadStringArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnReadStringArrivedListener_ == null)
				cb_setOnReadStringArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnReadStringArrivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnReadStringArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnReadStringArrivedListener_);
			// Returns the cached delegate.
			return cb_setOnReadStringArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnReadStringArrivedListener_;
		}

		/// <summary>
		/// Java entry for setOnReadStringArrivedListener.
		/// </summary>
		static void n_SetOnReadStringArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnReadStringArrivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Receiver wrapped with DoNotTransfer.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java listener stays null.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnReadStringArrivedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnReadStringArrivedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes to the most derived SetOnReadStringArrivedListener.
			__this.SetOnReadStringArrivedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnReadStringArrivedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnReadStringArrivedListener']]"
		[global::Android.Runtime.Register ("setOnReadStringArrivedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnReadStringArrivedListener;)V", "GetSetOnReadStringArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnReadStringArrivedListener_Handler")]
		public virtual unsafe void SetOnReadStringArrivedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnReadStringArrivedListener? p0)
		{
			// Key for setOnReadStringArrivedListener, matching the Register attribute.
			const string __id = "setOnReadStringArrivedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnReadStringArrivedListener;)V";
			// try/finally around the Java call.
			try {
				// Single stack-allocated argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes IntPtr.Zero; a non-null listener needs a Java.Lang.Object handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls setOnReadStringArrivedListener on the Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the call completes.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnStatusEventArrivedListener.
		/// </summary>
		static Delegate GetSetOnStatusEventArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnStatusEventArrivedListener_Handler ()
		{
			// Builds the delegate only on the first request.
			if (cb_setOnStatusEventArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnStatusEventArrivedListener_ == null)
				cb_setOnStatusEventArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnStatusEventArrivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnStatusEventArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnStatusEventArrivedListener_);
			// Returns the cached delegate.
			return cb_setOnStatusEventArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnStatusEventArrivedListener_;
		}

		/// <summary>
		/// Java entry for setOnStatusEventArrivedListener on a peer with a managed override.
		/// </summary>
		static void n_SetOnStatusEventArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnStatusEventArrivedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Receiver resolved without an ownership transfer.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 reflects the Java argument, including null.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnStatusEventArrivedListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnStatusEventArrivedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to SetOnStatusEventArrivedListener.
			__this.SetOnStatusEventArrivedListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnStatusEventArrivedListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnStatusEventArrivedListener']]"
		[global::Android.Runtime.Register ("setOnStatusEventArrivedListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnStatusEventArrivedListener;)V", "GetSetOnStatusEventArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnStatusEventArrivedListener_Handler")]
		public virtual unsafe void SetOnStatusEventArrivedListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnStatusEventArrivedListener? p0)
		{
			// Key for setOnStatusEventArrivedListener with its JNI signature.
			const string __id = "setOnStatusEventArrivedListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnStatusEventArrivedListener;)V";
			// finally guarantees KeepAlive on every exit path.
			try {
				// One JNI argument on the stack.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Java null for null, else the listener's Java.Lang.Object handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes setOnStatusEventArrivedListener on this object's Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// p0 stays alive through the JNI call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnSystemWentOfflineListener.
		/// </summary>
		static Delegate GetSetOnSystemWentOfflineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOfflineListener_Handler ()
		{
			// Created once, then held in the static field for reuse and reachability.
			if (cb_setOnSystemWentOfflineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOfflineListener_ == null)
				cb_setOnSystemWentOfflineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOfflineListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnSystemWentOfflineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOfflineListener_);
			// Returns the cached delegate.
			return cb_setOnSystemWentOfflineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOfflineListener_;
		}

		/// <summary>
		/// Java entry for setOnSystemWentOfflineListener.
		/// </summary>
		static void n_SetOnSystemWentOfflineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOfflineListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Receiver wrapper obtained without taking the JNI reference.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 stays null for a Java null argument.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOfflineListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOfflineListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the most derived SetOnSystemWentOfflineListener.
			__this.SetOnSystemWentOfflineListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnSystemWentOfflineListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnSystemWentOfflineListener']]"
		[global::Android.Runtime.Register ("setOnSystemWentOfflineListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnSystemWentOfflineListener;)V", "GetSetOnSystemWentOfflineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOfflineListener_Handler")]
		public virtual unsafe void SetOnSystemWentOfflineListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOfflineListener? p0)
		{
			// Key for setOnSystemWentOfflineListener; it must match the Register signature.
			const string __id = "setOnSystemWentOfflineListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnSystemWentOfflineListener;)V";
			// try/finally for the KeepAlive below.
			try {
				// Single stack argument slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// IntPtr.Zero for null; otherwise the handle, which requires a Java.Lang.Object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls setOnSystemWentOfflineListener in Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents collection of p0 mid-call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setOnSystemWentOnlineListener.
		/// </summary>
		static Delegate GetSetOnSystemWentOnlineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOnlineListener_Handler ()
		{
			// Lazy creation on first use, reused afterwards.
			if (cb_setOnSystemWentOnlineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOnlineListener_ == null)
				cb_setOnSystemWentOnlineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOnlineListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnSystemWentOnlineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOnlineListener_);
			// Returns the cached delegate.
			return cb_setOnSystemWentOnlineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOnlineListener_;
		}

		/// <summary>
		/// Java entry for setOnSystemWentOnlineListener on an overriding managed type.
		/// </summary>
		static void n_SetOnSystemWentOnlineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOnlineListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Receiver resolved with DoNotTransfer.
			global::Com.Cognex.Dataman.Sdk.DataManSystem __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null listener arrives as a null p0.
			global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOnlineListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOnlineListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual call so a managed override of SetOnSystemWentOnlineListener runs.
			__this.SetOnSystemWentOnlineListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/method[@name='setOnSystemWentOnlineListener' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem.OnSystemWentOnlineListener']]"
		[global::Android.Runtime.Register ("setOnSystemWentOnlineListener", "(Lcom/cognex/dataman/sdk/DataManSystem$OnSystemWentOnlineListener;)V", "GetSetOnSystemWentOnlineListener_Lcom_cognex_dataman_sdk_DataManSystem_OnSystemWentOnlineListener_Handler")]
		public virtual unsafe void SetOnSystemWentOnlineListener (global::Com.Cognex.Dataman.Sdk.DataManSystem.IOnSystemWentOnlineListener? p0)
		{
			// Key for setOnSystemWentOnlineListener and its JNI signature.
			const string __id = "setOnSystemWentOnlineListener.(Lcom/cognex/dataman/sdk/DataManSystem$OnSystemWentOnlineListener;)V";
			// finally keeps p0 alive on both normal and exceptional exit.
			try {
				// One stack-allocated argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to a Java null; otherwise the listener's Java.Lang.Object handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes setOnSystemWentOnlineListener on the Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds p0 reachable until Java has the reference.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector getter for setOnTrainingResultArrivedListener, returning a delegate over
		/// n_SetOnTrainingResultArrivedListener_... for the runtime to bind.
		/// </summary>
		static Delegate GetSetOnTrainingResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnTrainingResultArrivedListener_Handler ()
		{
			// The delegate is created on the first request while the cb_ field is null, then
			// reused.
			if (cb_setOnTrainingResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnTrainingResultArrivedListener_ == null)
				cb_setOnTrainingResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnTrainingResultArrivedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnTrainingResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnTrainingResultArrivedListener_);
			// Returns the cached delegate, the same instance on every later call.
			return cb_setOnTrainingResultArrivedListener_Lcom_cognex_dataman_sdk_DataManSystem_OnTrainingResultArrivedListener_;
		}
	}
}
