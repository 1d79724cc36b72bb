/*
 * Binds the Java BarcodeReader of the Intermec AIDC service: the scanner of the device. It turns
 * the scanner on and off, reads and writes its symbology settings, and passes each read to the
 * listeners added to it. Each call goes to the Java object through _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {

	[global::Android.Runtime.Register ("com/intermec/aidc/BarcodeReader", DoNotGenerateAcw=true)]
	public partial class BarcodeReader : global::Java.Lang.Object {
		/// <summary>
		/// Member table keyed to the BarcodeReader Java class; the constructor and every method
		/// below resolve their IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/BarcodeReader", typeof (BarcodeReader));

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
		/// Wraps a Java BarcodeReader that already exists; transfer decides whether the wrapper
		/// owns javaReference.
		/// </summary>
		protected BarcodeReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BarcodeReader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// For a constructor the ID is the signature alone. "()V" means no arguments, so null
			// is passed as the argument array below.
			const string __id = "()V";

			// A nonzero handle means Java created the object first and the runtime is now
			// activating its managed half, so a second Java object must not be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Allocation uses the runtime type, so a managed subclass gets its own Java class
			// allocated. SetHandle takes over the returned local reference before
			// FinishCreateInstance runs the Java constructor, so callbacks made during
			// construction find this peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		public virtual unsafe global::Intermec.Aidc.Symbology Symbology {
			[Register ("getSymbology", "()Lcom/intermec/aidc/Symbology;", "")]
			get {
				const string __id = "getSymbology.()Lcom/intermec/aidc/Symbology;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject returns the peer already registered for the handle or builds a
				// wrapper, and takes over the local reference. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSymbology", "(Lcom/intermec/aidc/Symbology;)V", "")]
			set {
				const string __id = "setSymbology.(Lcom/intermec/aidc/Symbology;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value reaches setSymbology as Java null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until Java has finished with its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// setScannerEnable and setScannerOn are separate Java methods with the same (Z)V shape.
		/// Each passes the bool unchanged in a single slot.
		/// </summary>
		[Register ("setScannerEnable", "(Z)V", "")]
		public virtual unsafe void SetScannerEnable (bool p0)
		{
			const string __id = "setScannerEnable.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("setScannerOn", "(Z)V", "")]
		public virtual unsafe void SetScannerOn (bool p0)
		{
			const string __id = "setScannerOn.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("close", "()V", "")]
		public virtual unsafe void Close ()
		{
			// Only the Java close method runs here; this call does not dispose the managed
			// wrapper.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("addBarcodeReadListener", "(Lcom/intermec/aidc/BarcodeReadListener;)V", "")]
		public virtual unsafe void AddBarcodeReadListener (global::Intermec.Aidc.IBarcodeReadListener p0)
		{
			const string __id = "addBarcodeReadListener.(Lcom/intermec/aidc/BarcodeReadListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is passed by its Java handle, and a null listener reaches Java as
				// null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive covers only the duration of this call; it does not keep the listener
				// alive afterwards.
				GC.KeepAlive (p0);
			}
		}

		[Register ("removeBarcodeReadListener", "(Lcom/intermec/aidc/BarcodeReadListener;)V", "")]
		public virtual unsafe void RemoveBarcodeReadListener (global::Intermec.Aidc.IBarcodeReadListener p0)
		{
			const string __id = "removeBarcodeReadListener.(Lcom/intermec/aidc/BarcodeReadListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Java receives the listener's handle. Which registered listener gets removed is
				// decided on the Java side, not here.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
	}
}
