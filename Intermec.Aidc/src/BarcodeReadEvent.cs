/*
 * Binds the Java BarcodeReadEvent that the reader hands to each listener: the data read and the
 * name of its symbology.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {

	[global::Android.Runtime.Register ("com/intermec/aidc/BarcodeReadEvent", DoNotGenerateAcw=true)]
	public partial class BarcodeReadEvent : global::Java.Lang.Object {
		/// <summary>
		/// Member table keyed to the BarcodeReadEvent Java class; both getters resolve their method
		/// IDs here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/BarcodeReadEvent", typeof (BarcodeReadEvent));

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
		/// Only this wrapping constructor is declared, so instances come from existing Java
		/// objects, such as the event handed to IBarcodeReadListener.BarcodeRead.
		/// </summary>
		protected BarcodeReadEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual unsafe string BarcodeData {
			[Register ("getBarcodeData", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBarcodeData.()Ljava/lang/String;";
				// Each read makes a new Java call. Nothing is cached, so every access to the
				// property crosses JNI again.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The call returns a local reference. TransferLocalRef lets GetString delete it
				// after copying the characters, and a null Java string comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string SymbologyName {
			[Register ("getSymbologyName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSymbologyName.()Ljava/lang/String;";
				// InvokeVirtualObjectMethod calls Java virtually when this object is exactly
				// BarcodeReadEvent, and nonvirtually for a managed subclass, so an override that
				// calls base reaches the Java body.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
