/*
 * Lets managed code create a Java record object that holds an InetAddress and read or replace that
 * address across JNI. Every call goes through the static _members table, which is keyed by the
 * Java class path. The constructors build the Java instance and bind its handle, and the Address
 * property forwards to the Java getter and setter. The static n_ methods carry calls the other
 * way, when Java invokes getAddress or setAddress on an object whose managed type overrides
 * Address. Their delegates are created on first request by the handler methods named in the
 * Register attributes.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Cognex.Dataman.Sdk.Cognamer.Records;
using Java.Net;

namespace Com.Cognex.Dataman.Sdk.Cognamer.Records
{
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/cognamer/records/IpAddressRecord", DoNotGenerateAcw=true)]
	public class IpAddressRecord : global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CogNamerRecord {

		/// <summary>
		/// Gives other wrappers in the assembly the same Java class handle that ThresholdClass
		/// returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1440:NativeMethodsMustBePlatformValidated", Justification = "Library or framework does not support supported platform/OS versions")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1440:NativeMethodsMustBePlatformValidated", Justification = "Library or framework does not support supported platform/OS versions")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The base class compares an instance's runtime type with this type to choose between
		/// virtual and non-virtual Java calls, so a managed subclass that overrides Address and
		/// calls base does not re-enter its own override.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1440:NativeMethodsMustBePlatformValidated", Justification = "Library or framework does not support supported platform/OS versions")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes over and releases the passed reference.
		/// </summary>
		protected IpAddressRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe IpAddressRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means the Java side created this object first and has already
			// bound it, so a second Java instance must not be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type rather than IpAddressRecord lets a managed subclass be
			// created as its own Java peer class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The wrapper adopts the local reference from creation as its own handle, so it
			// becomes responsible for releasing it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[Register (".ctor", "(Ljava/net/InetAddress;)V", "")]
		public unsafe IpAddressRecord (global::Java.Net.InetAddress p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/net/InetAddress;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null address is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps p0 from being collected while its raw handle is in use by the JNI call,
				// even if construction throws.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Created once and shared by every instance; it resolves the Java method IDs named by each
		/// __id string.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/records/IpAddressRecord", typeof (IpAddressRecord));

		static Delegate? cb_getAddress;

		static Delegate GetGetAddressHandler ()
		{
			// Built on the first request and then reused, so each later registration of getAddress
			// gets the same delegate.
			if (cb_getAddress == null)
				cb_getAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAddress);
			return cb_getAddress;
		}

		static IntPtr n_GetAddress (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI references belong to the Java caller, so the
			// wrapper must not release them.
			global::Com.Cognex.Dataman.Sdk.Cognamer.Records.IpAddressRecord __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.IpAddressRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed Address, which may be a subclass override, and hands Java a new
			// local reference to the result.
			return JNIEnv.ToLocalJniHandle (__this.Address);
		}

		static Delegate? cb_setAddress_Ljava_net_InetAddress_;

		static Delegate GetSetAddress_Ljava_net_InetAddress_Handler ()
		{
			if (cb_setAddress_Ljava_net_InetAddress_ == null)
				cb_setAddress_Ljava_net_InetAddress_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAddress_Ljava_net_InetAddress_);
			return cb_setAddress_Ljava_net_InetAddress_;
		}

		static void n_SetAddress_Ljava_net_InetAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cognex.Dataman.Sdk.Cognamer.Records.IpAddressRecord __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.IpAddressRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle from Java becomes a null InetAddress here.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Net.InetAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Address = p0;
		}

#pragma warning disable Java.Interop.ExportJniMemberSyntaxChecker
		[System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1440:NativeMethodsMustBePlatformValidated", Justification = "Library or framework does not support supported platform/OS versions")]
		public virtual unsafe global::Java.Net.InetAddress Address {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.records']/class[@name='IpAddressRecord']/method[@name='getAddress' and count(parameter)=0]"
			[Register ("getAddress", "()Ljava/net/InetAddress;", "GetGetAddressHandler")]
			get {
				const string __id = "getAddress.()Ljava/net/InetAddress;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the returned wrapper own and release the local reference
				// produced by the call.
				return global::Java.Lang.Object.GetObject<global::Java.Net.InetAddress> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.records']/class[@name='IpAddressRecord']/method[@name='setAddress' and count(parameter)=1 and parameter[1][@type='java.net.InetAddress']]"
			[Register ("setAddress", "(Ljava/net/InetAddress;)V", "GetSetAddress_Ljava_net_InetAddress_Handler")]
			set {
				const string __id = "setAddress.(Ljava/net/InetAddress;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value alive until the Java setter has returned.
					GC.KeepAlive (value);
				}
			}
		}
#pragma warning restore Java.Interop.ExportJniMemberSyntaxChecker
	}
}
