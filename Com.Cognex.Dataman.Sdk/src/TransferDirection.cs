/*
 * Exposes the Incoming and Outgoing constants of a Java enum as a sealed managed class, reading
 * each constant from its Java static field on every access. ValueOf and Values are forwarded to
 * Java's own enum methods. All lookups go through one static member table keyed by the Java class
 * name. The internal constructor only wraps references that these calls hand back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='TransferDirection']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/TransferDirection", DoNotGenerateAcw=true)]
	public sealed partial class TransferDirection : global::Java.Lang.Enum {

		/// <summary>
		/// Lookup table shared by every member below; its class name must match the Java enum for
		/// field and method resolution to succeed.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/cognex/dataman/sdk/TransferDirection", typeof (TransferDirection));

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
		/// Wraps an existing Java constant; being internal, it stops code outside the assembly from
		/// making new directions.
		/// </summary>
		internal TransferDirection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='TransferDirection']/field[@name='Incoming']"
		[Register ("Incoming")]
		public static global::Com.Cognex.Dataman.Sdk.TransferDirection Incoming {
			// The Java field names here are mixed case, so the key is "Incoming" rather than upper
			// case as in ResultType. Each read makes a fresh call to Java and wraps the result.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.TransferDirection> (_members.StaticFields.GetObjectValue ("Incoming.Lcom/cognex/dataman/sdk/TransferDirection;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='TransferDirection']/field[@name='Outgoing']"
		[Register ("Outgoing")]
		public static global::Com.Cognex.Dataman.Sdk.TransferDirection Outgoing {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.TransferDirection> (_members.StaticFields.GetObjectValue ("Outgoing.Lcom/cognex/dataman/sdk/TransferDirection;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='TransferDirection']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cognex/dataman/sdk/TransferDirection;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.TransferDirection ValueOf (string p0)
		{
			// Names are matched exactly against Java constant names: ValueOf("Incoming") returns
			// Incoming, while ValueOf("INCOMING") matches nothing and Java's valueOf throws.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/cognex/dataman/sdk/TransferDirection;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.TransferDirection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the name's local reference whether or not the lookup succeeds, so
				// repeated calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='TransferDirection']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cognex/dataman/sdk/TransferDirection;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.TransferDirection[] Values ()
		{
			const string __id = "values.()[Lcom/cognex/dataman/sdk/TransferDirection;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java array to a managed array of wrappers in Java's values() order
				// and frees the array's local reference.
				return (global::Com.Cognex.Dataman.Sdk.TransferDirection[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cognex.Dataman.Sdk.TransferDirection));
			} finally {
			}
		}
	}
}
