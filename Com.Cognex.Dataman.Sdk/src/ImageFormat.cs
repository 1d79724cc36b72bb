/*
 * Exposes the Java ImageFormat enum to managed code: its constants Bitmap and Jpeg, the int each
 * constant reports from getValue, and the enum's static valueOf and values. Every member reaches
 * the Java class through the shared _members peer metadata. Nothing is cached on the managed side,
 * so each constant read fetches the static field again and wraps it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageFormat']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/ImageFormat", DoNotGenerateAcw=true)]
	public sealed class ImageFormat : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageFormat']/field[@name='BITMAP']"
		[Register ("BITMAP")]
		public static global::Com.Cognex.Dataman.Sdk.ImageFormat Bitmap {
			get {
				// Reads the static BITMAP field on every access. TransferLocalRef hands the
				// returned local reference to the wrapper, which becomes responsible for it.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageFormat> (_members.StaticFields.GetObjectValue ("BITMAP.Lcom/cognex/dataman/sdk/ImageFormat;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageFormat']/field[@name='JPEG']"
		[Register ("JPEG")]
		public static global::Com.Cognex.Dataman.Sdk.ImageFormat Jpeg {
			get {
				// Works the same way as Bitmap but reads the JPEG field.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageFormat> (_members.StaticFields.GetObjectValue ("JPEG.Lcom/cognex/dataman/sdk/ImageFormat;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Returns the same handle as class_ref: the Java ImageFormat class itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The constructor is internal, so code outside this assembly gets instances only through
		/// the static members.
		/// </summary>
		internal ImageFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Initialized with the type, before any static member can use it, so its place after the
		/// constructor does not matter.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/cognex/dataman/sdk/ImageFormat", typeof (ImageFormat));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageFormat']/method[@name='getValue' and count(parameter)=0]"
		public unsafe int Value {
			[Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				
				// Calls getValue on this instance through JNI and returns the Java int unchanged.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageFormat']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cognex/dataman/sdk/ImageFormat;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.ImageFormat ValueOf (string? p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/cognex/dataman/sdk/ImageFormat;";
			// The name becomes a JNI local string, which the finally block frees even when valueOf
			// throws because no constant has that name.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is handed to the wrapper; the ! only silences
				// nullable warnings.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageFormat']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cognex/dataman/sdk/ImageFormat;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.ImageFormat[] Values ()
		{
			const string __id = "values.()[Lcom/cognex/dataman/sdk/ImageFormat;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the Java array into a managed array of wrappers, passing ownership of the
			// array's local reference to the conversion.
			return (global::Com.Cognex.Dataman.Sdk.ImageFormat[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cognex.Dataman.Sdk.ImageFormat));
		}

	}
}
