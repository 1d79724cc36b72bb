/*
 * Exposes the Java ImageQuality enum to managed code: its constants High, Low and Medium, each
 * constant's int from getValue, and the static valueOf and values. Every member goes through the
 * shared _members peer metadata for the Java class. The constant properties keep no managed copy,
 * so each read fetches the Java static field again and wraps it in an ImageQuality.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageQuality']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/ImageQuality", DoNotGenerateAcw=true)]
	public sealed class ImageQuality : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageQuality']/field[@name='HIGH']"
		[Register ("HIGH")]
		public static global::Com.Cognex.Dataman.Sdk.ImageQuality High {
			get {
				// Reads the static HIGH field on each access. TransferLocalRef gives the returned
				// local reference to the wrapper, which then owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageQuality> (_members.StaticFields.GetObjectValue ("HIGH.Lcom/cognex/dataman/sdk/ImageQuality;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageQuality']/field[@name='LOW']"
		[Register ("LOW")]
		public static global::Com.Cognex.Dataman.Sdk.ImageQuality Low {
			get {
				// Works the same way as High but reads the LOW field.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageQuality> (_members.StaticFields.GetObjectValue ("LOW.Lcom/cognex/dataman/sdk/ImageQuality;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageQuality']/field[@name='MEDIUM']"
		[Register ("MEDIUM")]
		public static global::Com.Cognex.Dataman.Sdk.ImageQuality Medium {
			get {
				// Works the same way as High but reads the MEDIUM field.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageQuality> (_members.StaticFields.GetObjectValue ("MEDIUM.Lcom/cognex/dataman/sdk/ImageQuality;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				// Handle of the Java ImageQuality class, taken from the peer metadata rather than
				// stored in a field.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// The same class handle as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The constructor is internal, so callers outside this assembly get instances only through
		/// the static members.
		/// </summary>
		internal ImageQuality (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Static initializers run with the type, before any static member can read _members, so
		/// its position after the constructor is harmless.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/cognex/dataman/sdk/ImageQuality", typeof (ImageQuality));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageQuality']/method[@name='getValue' and count(parameter)=0]"
		public unsafe int Value {
			[Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				
				// Invokes getValue on this instance through JNI and returns the Java int as is.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageQuality']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cognex/dataman/sdk/ImageQuality;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.ImageQuality ValueOf (string? p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/cognex/dataman/sdk/ImageQuality;";
			// The name is turned into a JNI local string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try/finally frees that string even when valueOf throws because the name matches
			// no constant.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The local reference in the result is handed to the wrapper; the ! only silences
				// nullable warnings.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageQuality> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageQuality']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cognex/dataman/sdk/ImageQuality;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.ImageQuality[] Values ()
		{
			const string __id = "values.()[Lcom/cognex/dataman/sdk/ImageQuality;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Turns the Java array into a managed array of ImageQuality wrappers, and the
			// conversion takes over the array's local reference.
			return (global::Com.Cognex.Dataman.Sdk.ImageQuality[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cognex.Dataman.Sdk.ImageQuality));
		}

	}
}
