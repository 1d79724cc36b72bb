/*
 * Wraps a Java exception class so managed code can create, throw and catch it as a
 * Java.Lang.Exception. One shared member table resolves the Java class, and the parameterless
 * constructor builds the Java object before the managed wrapper takes its handle.
 */
using System;
using Android.Runtime;

namespace Com.Cognex.Dataman.Sdk.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk.exceptions']/class[@name='DataManException']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/exceptions/DataManException", DoNotGenerateAcw=true)]
	public partial class DataManException : global::Java.Lang.Exception {

		/// <summary>
		/// Per-class lookup table for the Java class and its constructor; every handle and call
		/// below goes through it, so the JNI name must match the Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/cognex/dataman/sdk/exceptions/DataManException", typeof (DataManException));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the passed reference.
		/// </summary>
		protected DataManException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.exceptions']/class[@name='DataManException']/constructor[@name='DataManException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DataManException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, so a second Java object is not made for
			// this instance.
			if (Handle != IntPtr.Zero)
				return;

			 // Allocates the Java object for the runtime type and adopts its local reference, then
			 // runs the Java no-argument constructor; the handle must be set before
			 // FinishCreateInstance so that call has a target.
			 var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		} // class DataManException
}
