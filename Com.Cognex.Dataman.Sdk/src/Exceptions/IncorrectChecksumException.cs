/*
 * Wraps a Java checksum exception that derives from the operation exception and adds a constructor
 * taking a message string. The string is copied into a Java string and passed as the only
 * constructor argument. That Java string is released afterwards even if construction fails. All
 * class and constructor lookups go through this class's own member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk.exceptions']/class[@name='IncorrectChecksumException']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/exceptions/IncorrectChecksumException", DoNotGenerateAcw=true)]
	public partial class IncorrectChecksumException : global::Com.Cognex.Dataman.Sdk.Exceptions.DataManOperationException {

		/// <summary>
		/// Member table for this Java subclass; it shadows the parent's table so the String
		/// constructor is resolved on this class and not on its parent.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/cognex/dataman/sdk/exceptions/IncorrectChecksumException", typeof (IncorrectChecksumException));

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

		/// <summary>
		/// Threshold class and type both name this class; the runtime uses them to decide how calls
		/// on this instance are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected IncorrectChecksumException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.exceptions']/class[@name='IncorrectChecksumException']/constructor[@name='IncorrectChecksumException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe IncorrectChecksumException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// NewString yields a JNI local reference to a Java copy of p0; the finally block frees
			// it whether or not construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One-slot argument block on the stack, matching the single String in the
				// (Ljava/lang/String;)V signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// The same argument block is passed again so the Java constructor receives the
				// message.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		} // class IncorrectChecksumException
}
