/*
 * Lets managed code read a discovery packet's command, error, flags, length and record list,
 * change its error and flags, turn it into a byte array and parse one from bytes, all by
 * forwarding to the Java object through JNI. Each member looks up its Java method in the shared
 * _members table by a key made of the method name plus its JNI signature, then converts the result
 * back: ints pass unchanged, the record list is wrapped and byte arrays are copied. Calls from
 * Java run the other way, through the connector names in the Register attributes: when Java calls
 * one of these methods on a C# subclass, the matching n_ method finds the managed peer and runs
 * its C# property or method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Cognex.Dataman.Sdk.Cognamer.Packets {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.packets']/class[@name='CogNamerPacket']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/cognamer/packets/CogNamerPacket", DoNotGenerateAcw=true)]
	public partial class CogNamerPacket : global::Com.Cognex.Dataman.Sdk.Cognamer.CogNamerNode {

		/// <summary>
		/// Binds to the Java class by name and is shared by every member here and by the field
		/// accessors in the other part of this class. The new modifier on class_ref hides the base
		/// class's own handle.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/packets/CogNamerPacket", typeof (CogNamerPacket));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java packet, as GetObject does in FromBytes and
		/// in the n_ methods. No public constructor is declared, so packets come from FromBytes or
		/// from Java.
		/// </summary>
		protected CogNamerPacket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.packets']/class[@name='CogNamerPacket']/method[@name='getCommand' and count(parameter)=0]"
		public virtual unsafe int Command {
			[global::Android.Runtime.Register ("getCommand", "()I", "GetGetCommandHandler")]
			get {
				const string __id = "getCommand.()I";

				// Virtual invocation lets a Java subclass's getCommand override answer. Command
				// has no setter; MCommand in the other part of this class writes the field
				// directly.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.packets']/class[@name='CogNamerPacket']/method[@name='getError' and count(parameter)=0]"
		public virtual unsafe int Error {
			[global::Android.Runtime.Register ("getError", "()I", "GetGetErrorHandler")]
			get {
				const string __id = "getError.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setError", "(I)V", "GetSetError_IHandler")]
			set {
				const string __id = "setError.(I)V";

				// One stack slot carries the int argument, so setting the property allocates
				// nothing on the heap; the pointer is valid only for this call.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.packets']/class[@name='CogNamerPacket']/method[@name='getFlags' and count(parameter)=0]"
		public virtual unsafe int Flags {
			[global::Android.Runtime.Register ("getFlags", "()I", "GetGetFlagsHandler")]
			get {
				const string __id = "getFlags.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setFlags", "(I)V", "GetSetFlags_IHandler")]
			set {
				const string __id = "setFlags.(I)V";

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.packets']/class[@name='CogNamerPacket']/method[@name='getLength' and count(parameter)=0]"
		public virtual unsafe int Length {
			[global::Android.Runtime.Register ("getLength", "()I", "GetGetLengthHandler")]
			get {
				const string __id = "getLength.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.packets']/class[@name='CogNamerPacket']/method[@name='getRecords' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CogNamerRecord> Records {
			[global::Android.Runtime.Register ("getRecords", "()Ljava/util/ArrayList;", "GetGetRecordsHandler")]
			get {
				const string __id = "getRecords.()Ljava/util/ArrayList;";

				// The Java ArrayList is wrapped in a JavaList rather than copied element by
				// element. TransferLocalRef hands the local reference to that wrapper so it is not
				// leaked.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CogNamerRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.packets']/class[@name='CogNamerPacket']/method[@name='createPacketBuffer' and count(parameter)=0]"
		[global::Android.Runtime.Register ("createPacketBuffer", "()[B", "GetCreatePacketBufferHandler")]
		public virtual unsafe byte[] CreatePacketBuffer ()
		{
			const string __id = "createPacketBuffer.()[B";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java byte[] into a new managed array and releases the local
			// reference, so changing the returned array does not change the Java packet.
			return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.packets']/class[@name='CogNamerPacket']/method[@name='fromBytes' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("fromBytes", "([BI)Lcom/cognex/dataman/sdk/cognamer/packets/CogNamerPacket;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket? FromBytes (byte[] p0, int p1)
		{
			// NewArray copies p0 into a new Java array, because a JNI call cannot take a managed
			// byte[] directly; p1 crosses unchanged as an int.
			var native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				// This is a static call, so it needs no instance and does no virtual dispatch.
				// GetObject then wraps the returned Java packet in a managed peer; the nullable
				// return type allows for Java returning null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBytes.([BI)Lcom/cognex/dataman/sdk/cognamer/packets/CogNamerPacket;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws. It copies any bytes Java changed back into
				// p0, then frees the local reference so that repeated calls do not use up the JNI
				// local reference table.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back has finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached so the delegate is built once and then reused each time this connector is
		/// requested.
		/// </summary>
		static Delegate? cb_getCommand;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this connector by the name GetGetCommandHandler given in the Register
		/// attribute on Command, so renaming it breaks the link from Java back to C#.
		/// CreateDelegate wraps n_GetCommand so that a managed exception goes to the runtime
		/// instead of unwinding through the Java frame.
		/// </summary>
		static Delegate GetGetCommandHandler ()
		{
			if (cb_getCommand is null)
				cb_getCommand = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCommand);
			return cb_getCommand;
		}

		/// <summary>
		/// Called from Java. DoNotTransfer leaves the caller's reference with the caller, and the !
		/// asserts that the peer exists. Reading the virtual Command property runs a C# override if
		/// there is one.
		/// </summary>
		static int n_GetCommand (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Command;
		}
#pragma warning restore 0169

		static Delegate? cb_getError;
#pragma warning disable 0169
		static Delegate GetGetErrorHandler ()
		{
			if (cb_getError is null)
				cb_getError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetError);
			return cb_getError;
		}

		/// <summary>
		/// Follows the same path as n_GetCommand, for getError.
		/// </summary>
		static int n_GetError (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Error;
		}
#pragma warning restore 0169

		static Delegate? cb_setError_I;
#pragma warning disable 0169
		static Delegate GetSetError_IHandler ()
		{
			if (cb_setError_I is null)
				cb_setError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetError_I);
			return cb_setError_I;
		}

		/// <summary>
		/// Java's setError(int) lands here and assigns the C# Error property, so a C# override of
		/// the setter sees the values Java writes.
		/// </summary>
		static void n_SetError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Error = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_getFlags;
#pragma warning disable 0169
		static Delegate GetGetFlagsHandler ()
		{
			if (cb_getFlags is null)
				cb_getFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFlags);
			return cb_getFlags;
		}

		static int n_GetFlags (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Flags;
		}
#pragma warning restore 0169

		static Delegate? cb_setFlags_I;
#pragma warning disable 0169
		static Delegate GetSetFlags_IHandler ()
		{
			if (cb_setFlags_I is null)
				cb_setFlags_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFlags_I);
			return cb_setFlags_I;
		}

		/// <summary>
		/// Follows the same path as n_SetError_I, for setFlags.
		/// </summary>
		static void n_SetFlags_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Flags = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_getLength;
#pragma warning disable 0169
		static Delegate GetGetLengthHandler ()
		{
			if (cb_getLength is null)
				cb_getLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength);
			return cb_getLength;
		}

		/// <summary>
		/// Java's getLength on a C# subclass returns the managed Length through this method.
		/// </summary>
		static int n_GetLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Length;
		}
#pragma warning restore 0169

		static Delegate? cb_getRecords;
#pragma warning disable 0169
		static Delegate GetGetRecordsHandler ()
		{
			if (cb_getRecords is null)
				cb_getRecords = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRecords);
			return cb_getRecords;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed list into a local Java list reference and hands it
		/// back to the Java caller, which then owns it.
		/// </summary>
		static IntPtr n_GetRecords (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CogNamerRecord>.ToLocalJniHandle (__this.Records);
		}
#pragma warning restore 0169

		static Delegate? cb_createPacketBuffer;
#pragma warning disable 0169
		static Delegate GetCreatePacketBufferHandler ()
		{
			if (cb_createPacketBuffer is null)
				cb_createPacketBuffer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreatePacketBuffer);
			return cb_createPacketBuffer;
		}

		/// <summary>
		/// NewArray copies the managed bytes into a new Java array; its local reference becomes the
		/// return value the Java caller receives.
		/// </summary>
		static IntPtr n_CreatePacketBuffer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.CreatePacketBuffer ());
		}
#pragma warning restore 0169
	}
}
