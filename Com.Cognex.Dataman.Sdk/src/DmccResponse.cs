/*
 * Exposes a Java DmccResponse object to C#: its error, string payload, integer response id and
 * binary data. Each managed getter calls the Java method through the shared peer-members table,
 * keyed by its JNI name and signature, and turns the returned reference into a managed value. The
 * static n_ methods run the other way: when Java calls one of these methods on an object whose
 * managed type overrides it, they find the managed peer, call the override and turn its result
 * back into a JNI reference. The handler factories named in each Register attribute create and
 * cache the delegates for that path.
 */
using Android.Runtime;
using System;
using Com.Cognex.Dataman.Sdk;

using Java.Lang;
using Java.Interop;


namespace Com.Cognex.Dataman.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DmccResponse']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/DmccResponse", DoNotGenerateAcw=true)]
	public class DmccResponse : global::Java.Lang.Object {
		/// <summary>
		/// One table for the Java class, shared by all instances; it holds the class reference and
		/// caches the method IDs that the getters look up by their name-and-signature keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/DmccResponse", typeof (DmccResponse));

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the base Object machinery.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected DmccResponse (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getError;
#pragma warning disable 0169
		static Delegate GetGetErrorHandler ()
		{
			// Created on the first request and reused afterwards, so each callback has one
			// delegate for the life of the process.
			if (cb_getError is null)
				cb_getError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetError);
			return cb_getError!;
		}

		static nint n_GetError (nint jnienv, nint native__this)
		{
			// DoNotTransfer because the incoming this reference belongs to the JNI call frame and
			// must not be released by the wrapper.
			global::Com.Cognex.Dataman.Sdk.DmccResponse? @this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DmccResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The exception goes back as a new local reference that Java receives as the method
			// result.
			return JNIEnv.ToLocalJniHandle (@this.Error);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DmccResponse']/method[@name='getError' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Exception? Error {
			[Register ("getError", "()Ljava/lang/Exception;", "GetGetErrorHandler")]
			get {
				const string __id = "getError.()Ljava/lang/Exception;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, so no
					// reference is left behind after the call.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getPayLoad;
#pragma warning disable 0169
		static Delegate GetGetPayLoadHandler ()
		{
			if (cb_getPayLoad is null)
				cb_getPayLoad = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPayLoad);
			return cb_getPayLoad!;
		}

		static nint n_GetPayLoad (nint jnienv, nint native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DmccResponse? @this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DmccResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string is copied into a new Java string for the caller.
			return JNIEnv.NewString (@this.PayLoad);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DmccResponse']/method[@name='getPayLoad' and count(parameter)=0]"
		public virtual unsafe string? PayLoad {
			[Register ("getPayLoad", "()Ljava/lang/String;", "GetGetPayLoadHandler")]
			get {
				const string __id = "getPayLoad.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the Java string to a managed string and releases the local
					// reference in the same step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getResponseId;
#pragma warning disable 0169
		static Delegate GetGetResponseIdHandler ()
		{
			if (cb_getResponseId is null)
				cb_getResponseId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetResponseId);
			return cb_getResponseId!;
		}

		static int n_GetResponseId (nint jnienv, nint native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DmccResponse? @this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DmccResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A primitive int goes back to Java as is, with no reference handling.
			return @this.ResponseId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DmccResponse']/method[@name='getResponseId' and count(parameter)=0]"
		public virtual unsafe int ResponseId {
			[Register ("getResponseId", "()I", "GetGetResponseIdHandler")]
			get {
				const string __id = "getResponseId.()I";
				try {
					// An int result needs no conversion, unlike the object-returning getters
					// above.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getBinaryData;
#pragma warning disable 0169
		static Delegate GetGetBinaryDataHandler ()
		{
			if (cb_getBinaryData is null)
				cb_getBinaryData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBinaryData);
			return cb_getBinaryData!;
		}

		static nint n_GetBinaryData (nint jnienv, nint native__this)
		{
			global::Com.Cognex.Dataman.Sdk.DmccResponse? @this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.DmccResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed byte array is copied into a new Java byte array for the caller.
			return JNIEnv.NewArray (@this.GetBinaryData ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DmccResponse']/method[@name='getBinaryData' and count(parameter)=0]"
		[Register ("getBinaryData", "()[B", "GetGetBinaryDataHandler")]
		public virtual unsafe byte[]? GetBinaryData ()
		{
			const string __id = "getBinaryData.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Builds a managed byte[] from the Java array's elements and releases the local
				// reference.
				return (byte[]?)JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

	}
}
