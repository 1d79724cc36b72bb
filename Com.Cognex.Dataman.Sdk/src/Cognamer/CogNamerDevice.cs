/*
 * Exposes a Java CogNamerDevice object to managed code as a read-only set of network and identity
 * properties: IP address, gateway, DNS server, subnet mask, MAC address, name, serial number,
 * firmware and similar values. The two public constructors build the Java object from either a
 * bootup packet or a hello packet. Each property forwards to the matching Java getter through the
 * static _members table, and converts the returned JNI reference into a managed string,
 * InetAddress, int, bool or byte[]. For each getter there is also a static n_ callback with a
 * lazily cached delegate, which lets Java code call back into a managed subclass that overrides
 * the property.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk.Cognamer {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer']/class[@name='CogNamerDevice']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/cognamer/CogNamerDevice", DoNotGenerateAcw=true)]
	public class CogNamerDevice : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Hides the base class_ref so code in this type gets the JNI class handle resolved for
		/// this Java class. The handle comes from _members, not from a lookup on each call.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this type's member table, so method IDs and
		/// the class handle are resolved against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle the base type uses, together with ThresholdType, to tell this binding apart
		/// from a managed subclass when it dispatches calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that pairs with ThresholdClass: the bound type registered in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer states whether
		/// this wrapper takes over the given reference, as the property getters below do with
		/// TransferLocalRef when Java returns a device.
		/// </summary>
		protected CogNamerDevice (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/cognex/dataman/sdk/cognamer/packets/BootupPacket;)V", "")]
		public unsafe CogNamerDevice (global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.BootupPacket p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI constructor signature: one BootupPacket argument, void return.
			// StartCreateInstance and FinishCreateInstance both use it to choose this overload.
			const string __id = "(Lcom/cognex/dataman/sdk/cognamer/packets/BootupPacket;)V";

			// A handle that is already set means the Java side constructed the object first and is
			// now activating its managed peer. Going on would create a second Java object, so the
			// constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One slot for the single constructor argument. It lives on the stack only for the
				// duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed to Java as a null reference, not rejected here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// Passes the runtime type, so a managed subclass gets a Java instance of its own
				// registered class rather than the base class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Attaches the new object to this wrapper. TransferLocalRef makes the wrapper take
				// over the local reference, so it outlives this JNI frame.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments. The handle was
				// attached in the step before, so callbacks from the Java constructor can already
				// find this wrapper.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps p0's wrapper reachable until the JNI calls have finished, so its handle is
				// not released while Java still reads the argument.
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Lcom/cognex/dataman/sdk/cognamer/packets/HelloPacket;)V", "")]
		public unsafe CogNamerDevice (global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.HelloPacket p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same steps as the BootupPacket constructor. Only this signature differs, and it
			// selects the Java overload that takes a HelloPacket.
			const string __id = "(Lcom/cognex/dataman/sdk/cognamer/packets/HelloPacket;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate for n_GetCogNamerDeviceType, built on the first request and reused after that.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on CogNamerDeviceType. The runtime
		/// calls it when it registers native methods for a managed subclass, so that Java getType
		/// calls reach the managed property.
		/// </summary>
		static Delegate GetGetCogNamerDeviceTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCogNamerDeviceType);
			return cb_getType;
		}

		/// <summary>
		/// Entry point from Java. It looks up the managed wrapper for native__this without taking
		/// ownership of that reference, then reads the virtual property, so an override in a
		/// subclass is what Java sees.
		/// </summary>
		static IntPtr n_GetCogNamerDeviceType (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed string to Java as a new JNI string reference.
			return JNIEnv.NewString (__this.CogNamerDeviceType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the Java method getType; a property named plain Type or GetType would collide with
		/// System.Object.GetType. The Register attribute ties the getter to the JNI name, signature
		/// and connector.
		/// </summary>
		public virtual unsafe string CogNamerDeviceType {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetCogNamerDeviceTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				// Calls the Java method and converts the returned string reference to a managed
				// string. TransferLocalRef lets GetString release that local reference once it has
				// read it.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDefaultGateway;
#pragma warning disable 0169
		static Delegate GetGetDefaultGatewayHandler ()
		{
			if (cb_getDefaultGateway == null)
				cb_getDefaultGateway = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultGateway);
			return cb_getDefaultGateway;
		}

		static IntPtr n_GetDefaultGateway (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects an object reference back, so the managed InetAddress wrapper is turned
			// into a local JNI handle for the caller.
			return JNIEnv.ToLocalJniHandle (__this.DefaultGateway);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Net.InetAddress DefaultGateway {
			[global::Android.Runtime.Register ("getDefaultGateway", "()Ljava/net/InetAddress;", "GetGetDefaultGatewayHandler")]
			get {
				const string __id = "getDefaultGateway.()Ljava/net/InetAddress;";
				// GetObject maps the returned reference to a managed InetAddress wrapper and takes
				// over the local reference. The gateway is therefore read from the Java object on
				// every access, not cached here.
				return global::Java.Lang.Object.GetObject<global::Java.Net.InetAddress> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDeviceType;
#pragma warning disable 0169
		static Delegate GetGetDeviceTypeHandler ()
		{
			if (cb_getDeviceType == null)
				cb_getDeviceType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDeviceType);
			return cb_getDeviceType;
		}

		static int n_GetDeviceType (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int result is a JNI primitive and goes back to Java as is, with no reference to
			// create.
			return __this.DeviceType;
		}
#pragma warning restore 0169

		/// <summary>
		/// The int comes straight from the Java getDeviceType. What each number means is defined on
		/// the Java side.
		/// </summary>
		public virtual unsafe int DeviceType {
			[global::Android.Runtime.Register ("getDeviceType", "()I", "GetGetDeviceTypeHandler")]
			get {
				const string __id = "getDeviceType.()I";
				try {
					// The int is returned by value, so there is no JNI reference to release
					// afterwards.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getDnsServer;
#pragma warning disable 0169
		static Delegate GetGetDnsServerHandler ()
		{
			if (cb_getDnsServer == null)
				cb_getDnsServer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDnsServer);
			return cb_getDnsServer;
		}

		static IntPtr n_GetDnsServer (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DnsServer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern as DefaultGateway: every read calls getDnsServer and wraps the returned
		/// reference.
		/// </summary>
		public virtual unsafe global::Java.Net.InetAddress DnsServer {
			[global::Android.Runtime.Register ("getDnsServer", "()Ljava/net/InetAddress;", "GetGetDnsServerHandler")]
			get {
				const string __id = "getDnsServer.()Ljava/net/InetAddress;";
				return global::Java.Lang.Object.GetObject<global::Java.Net.InetAddress> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDomain;
#pragma warning disable 0169
		static Delegate GetGetDomainHandler ()
		{
			if (cb_getDomain == null)
				cb_getDomain = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDomain);
			return cb_getDomain;
		}

		static IntPtr n_GetDomain (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Domain);
		}
#pragma warning restore 0169

		/// <summary>
		/// The string is fetched from Java on every read, so successive reads reflect whatever the
		/// Java object returns at that moment.
		/// </summary>
		public virtual unsafe string Domain {
			[global::Android.Runtime.Register ("getDomain", "()Ljava/lang/String;", "GetGetDomainHandler")]
			get {
				const string __id = "getDomain.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFirmwareVersion;
#pragma warning disable 0169
		static Delegate GetGetFirmwareVersionHandler ()
		{
			if (cb_getFirmwareVersion == null)
				cb_getFirmwareVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirmwareVersion);
			return cb_getFirmwareVersion;
		}

		static IntPtr n_GetFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FirmwareVersion);
		}
#pragma warning restore 0169

		public virtual unsafe string FirmwareVersion {
			[global::Android.Runtime.Register ("getFirmwareVersion", "()Ljava/lang/String;", "GetGetFirmwareVersionHandler")]
			get {
				const string __id = "getFirmwareVersion.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getIpAddress;
#pragma warning disable 0169
		static Delegate GetGetIpAddressHandler ()
		{
			if (cb_getIpAddress == null)
				cb_getIpAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIpAddress);
			return cb_getIpAddress;
		}

		static IntPtr n_GetIpAddress (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IpAddress);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Net.InetAddress IpAddress {
			[global::Android.Runtime.Register ("getIpAddress", "()Ljava/net/InetAddress;", "GetGetIpAddressHandler")]
			get {
				const string __id = "getIpAddress.()Ljava/net/InetAddress;";
				return global::Java.Lang.Object.GetObject<global::Java.Net.InetAddress> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isDhcpEnabled;
#pragma warning disable 0169
		static Delegate GetIsDhcpEnabledHandler ()
		{
			if (cb_isDhcpEnabled == null)
				cb_isDhcpEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDhcpEnabled);
			return cb_isDhcpEnabled;
		}

		static bool n_IsDhcpEnabled (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDhcpEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the JNI boolean getter isDhcpEnabled. Its value is returned as a managed bool,
		/// with no reference handling involved.
		/// </summary>
		public virtual unsafe bool IsDhcpEnabled {
			[global::Android.Runtime.Register ("isDhcpEnabled", "()Z", "GetIsDhcpEnabledHandler")]
			get {
				const string __id = "isDhcpEnabled.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isLinkLocalIP;
#pragma warning disable 0169
		static Delegate GetIsLinkLocalIPHandler ()
		{
			if (cb_isLinkLocalIP == null)
				cb_isLinkLocalIP = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLinkLocalIP);
			return cb_isLinkLocalIP;
		}

		static bool n_IsLinkLocalIP (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLinkLocalIP;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same boolean pattern as IsDhcpEnabled, bound to isLinkLocalIP.
		/// </summary>
		public virtual unsafe bool IsLinkLocalIP {
			[global::Android.Runtime.Register ("isLinkLocalIP", "()Z", "GetIsLinkLocalIPHandler")]
			get {
				const string __id = "isLinkLocalIP.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getMacAddressFormatted;
#pragma warning disable 0169
		static Delegate GetGetMacAddressFormattedHandler ()
		{
			if (cb_getMacAddressFormatted == null)
				cb_getMacAddressFormatted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMacAddressFormatted);
			return cb_getMacAddressFormatted;
		}

		static IntPtr n_GetMacAddressFormatted (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MacAddressFormatted);
		}
#pragma warning restore 0169

		/// <summary>
		/// String form of the MAC address as the Java getter formats it. GetMacAddress returns the
		/// raw bytes instead.
		/// </summary>
		public virtual unsafe string MacAddressFormatted {
			[global::Android.Runtime.Register ("getMacAddressFormatted", "()Ljava/lang/String;", "GetGetMacAddressFormattedHandler")]
			get {
				const string __id = "getMacAddressFormatted.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getModelNumber;
#pragma warning disable 0169
		static Delegate GetGetModelNumberHandler ()
		{
			if (cb_getModelNumber == null)
				cb_getModelNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelNumber);
			return cb_getModelNumber;
		}

		static IntPtr n_GetModelNumber (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ModelNumber);
		}
#pragma warning restore 0169

		public virtual unsafe string ModelNumber {
			[global::Android.Runtime.Register ("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler")]
			get {
				const string __id = "getModelNumber.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		public virtual unsafe string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPort;
#pragma warning disable 0169
		static Delegate GetGetPortHandler ()
		{
			if (cb_getPort == null)
				cb_getPort = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPort);
			return cb_getPort;
		}

		static int n_GetPort (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Port;
		}
#pragma warning restore 0169

		/// <summary>
		/// Port number as a plain int from getPort. Any range check is up to the Java side.
		/// </summary>
		public virtual unsafe int Port {
			[global::Android.Runtime.Register ("getPort", "()I", "GetGetPortHandler")]
			get {
				const string __id = "getPort.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Marshals the serial number the same way as the other string getters: a new JNI
			// string reference handed back to Java.
			return JNIEnv.NewString (__this.SerialNumber);
		}
#pragma warning restore 0169

		public virtual unsafe string SerialNumber {
			[global::Android.Runtime.Register ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
			get {
				const string __id = "getSerialNumber.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSubnetMask;
#pragma warning disable 0169
		static Delegate GetGetSubnetMaskHandler ()
		{
			if (cb_getSubnetMask == null)
				cb_getSubnetMask = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubnetMask);
			return cb_getSubnetMask;
		}

		static IntPtr n_GetSubnetMask (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubnetMask);
		}
#pragma warning restore 0169

		/// <summary>
		/// The subnet mask arrives as an InetAddress, like the other address properties, not as a
		/// prefix length.
		/// </summary>
		public virtual unsafe global::Java.Net.InetAddress SubnetMask {
			[global::Android.Runtime.Register ("getSubnetMask", "()Ljava/net/InetAddress;", "GetGetSubnetMaskHandler")]
			get {
				const string __id = "getSubnetMask.()Ljava/net/InetAddress;";
				return global::Java.Lang.Object.GetObject<global::Java.Net.InetAddress> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSystemDescription;
#pragma warning disable 0169
		static Delegate GetGetSystemDescriptionHandler ()
		{
			if (cb_getSystemDescription == null)
				cb_getSystemDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemDescription);
			return cb_getSystemDescription;
		}

		static IntPtr n_GetSystemDescription (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SystemDescription);
		}
#pragma warning restore 0169

		public virtual unsafe string SystemDescription {
			[global::Android.Runtime.Register ("getSystemDescription", "()Ljava/lang/String;", "GetGetSystemDescriptionHandler")]
			get {
				const string __id = "getSystemDescription.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMacAddress;
#pragma warning disable 0169
		static Delegate GetGetMacAddressHandler ()
		{
			if (cb_getMacAddress == null)
				cb_getMacAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMacAddress);
			return cb_getMacAddress;
		}

		static IntPtr n_GetMacAddress (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice __this = global::Java.Lang.Object.GetObject<Com.Cognex.Dataman.Sdk.Cognamer.CogNamerDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a Java byte[] from the managed array returned by the possibly overridden
			// GetMacAddress and gives Java a local reference to it.
			return JNIEnv.NewArray (__this.GetMacAddress ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer']/class[@name='CogNamerDevice']/method[@name='getMacAddress' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getMacAddress", "()[B", "GetGetMacAddressHandler")]
		public virtual unsafe byte[] GetMacAddress ()
		{
			// Kept as a method rather than a property, and bound to the JNI signature for a
			// byte-array return.
			const string __id = "getMacAddress.()[B";
			// GetArray turns the returned Java byte[] into a managed byte[] with element type
			// byte, taking over the local reference.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Member table shared by every constructor and getter in this class. It binds the JNI
		/// class name to this managed type and caches the class handle and method IDs looked up by
		/// each __id string. It is set during type initialization, before any instance member can
		/// run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/CogNamerDevice", typeof (CogNamerDevice));
	}
}
