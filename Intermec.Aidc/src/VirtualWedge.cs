/*
 * Binds the Java VirtualWedge of the Intermec AIDC service, which types each read into the focused
 * field as keystrokes while it is enabled.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {

	[global::Android.Runtime.Register ("com/intermec/aidc/VirtualWedge", DoNotGenerateAcw=true)]
	public partial class VirtualWedge : global::Java.Lang.Object {
		/// <summary>
		/// Looks up the constructor and methods of the Java class com/intermec/aidc/VirtualWedge;
		/// both the constructor and SetEnable call through it by JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/VirtualWedge", typeof (VirtualWedge));

		internal static IntPtr class_ref {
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
		/// Wraps a Java object that already exists; transfer tells the wrapper whether it takes
		/// over the given handle.
		/// </summary>
		protected VirtualWedge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe VirtualWedge () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means the Java object exists, so a second one is not
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The three steps must run in this order: StartCreateInstance creates the Java object,
			// SetHandle binds it to this wrapper, and FinishCreateInstance completes the Java
			// constructor "()V".
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef hands the local reference to the wrapper, which becomes responsible
			// for releasing it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[Register ("setEnable", "(Z)V", "")]
		public virtual unsafe void SetEnable (bool p0)
		{
			const string __id = "setEnable.(Z)V";
			// The single bool is passed as the JNI boolean that the "(Z)V" signature expects.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The call is virtual, so a Java subclass override of setEnable is the one that runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
