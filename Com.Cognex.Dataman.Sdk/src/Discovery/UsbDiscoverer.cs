/*
 * Binds the Java UsbDiscoverer, which lists the DataMan readers attached over USB, as devices by
 * name and as accessories. Both are static calls on the Java class through _members. Java hands
 * back an empty map or array when nothing is attached, never null; a call that yields no reference
 * is read the same way, so callers can always count the result.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk.Discovery {

	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/discovery/UsbDiscoverer", DoNotGenerateAcw=true)]
	public partial class UsbDiscoverer : global::Java.Lang.Object {

		/// <summary>
		/// Member table keyed to the JNI class name. Both static calls below resolve and cache
		/// their method IDs through it, so the string must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/discovery/UsbDiscoverer", typeof (UsbDiscoverer));

		/// <summary>
		/// Gives the handle of the Java class, read from _members rather than looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's own table makes operations in the Java.Lang.Object base
			// resolve against the UsbDiscoverer Java class.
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
		/// The runtime uses this constructor to wrap a Java object that already exists, and
		/// transfer says whether the wrapper takes over javaReference. It is the only constructor
		/// declared here.
		/// </summary>
		protected UsbDiscoverer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("getDataManDevices", "(Landroid/content/Context;)Ljava/util/HashMap;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Android.Hardware.Usb.UsbDevice> GetDataManDevices (global::Android.Content.Context p0)
		{
			// The Java method name is joined to its JNI signature. It must match the Register
			// attribute above, or the method lookup fails at run time.
			const string __id = "getDataManDevices.(Landroid/content/Context;)Ljava/util/HashMap;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null context becomes IntPtr.Zero, so Java receives null; nothing is checked on
				// this side.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the dictionary wrapper,
				// so it is not deleted here.
				return global::Android.Runtime.JavaDictionary<string, global::Android.Hardware.Usb.UsbDevice>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)
					?? new Dictionary<string, global::Android.Hardware.Usb.UsbDevice> ();
			} finally {
				// p0 reached Java only as a raw handle, so KeepAlive holds the wrapper reachable
				// until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		[Register ("getDataManAccessories", "(Landroid/content/Context;)[Landroid/hardware/usb/UsbAccessory;", "")]
		public static unsafe global::Android.Hardware.Usb.UsbAccessory[] GetDataManAccessories (global::Android.Content.Context p0)
		{
			const string __id = "getDataManAccessories.(Landroid/content/Context;)[Landroid/hardware/usb/UsbAccessory;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetArray builds a managed array of UsbAccessory peers from the Java array and
				// takes over its local reference. The cast is needed because GetArray returns an
				// untyped Array.
				return (global::Android.Hardware.Usb.UsbAccessory[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.Hardware.Usb.UsbAccessory))
					?? new global::Android.Hardware.Usb.UsbAccessory [0];
			} finally {
				GC.KeepAlive (p0);
			}
		}
	}
}
