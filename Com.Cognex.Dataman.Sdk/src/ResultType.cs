/*
 * Exposes a Java enum to managed code as a sealed class. Its constants are read as static
 * properties, and it also offers the enum's integer value and its valueOf and values lookups.
 * Every property and method resolves its Java field or method through the single static member
 * table, keyed by the Java class name. Each constant is fetched from Java on every access and
 * wrapped by GetObject, which takes over the returned local reference. The constructor is internal
 * and only wraps existing references, so code outside the assembly cannot create new constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/ResultType", DoNotGenerateAcw=true)]
	public sealed partial class ResultType : global::Java.Lang.Enum {


		/// <summary>
		/// Shared lookup table for this Java class; the field and method IDs below are resolved
		/// through it by name and JNI signature.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/cognex/dataman/sdk/ResultType", typeof (ResultType));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the member table; the new modifier hides the
		/// base enum's class handle.
		/// </summary>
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
		/// Threshold class and type both name this class, which the runtime uses when deciding how
		/// calls on an instance are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps existing Java enum objects; being internal, it leaves code outside the
		/// assembly to get constants from the static properties, ValueOf or Values.
		/// </summary>
		internal ResultType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/field[@name='CODE_QUALITY_DATA']"
		[Register ("CODE_QUALITY_DATA")]
		public static global::Com.Cognex.Dataman.Sdk.ResultType CodeQualityData {
			// The field key is the Java field name, a dot, then its JNI type. The value is read
			// from Java again on every access, and TransferLocalRef lets GetObject release the
			// local reference after wrapping it.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ResultType> (_members.StaticFields.GetObjectValue ("CODE_QUALITY_DATA.Lcom/cognex/dataman/sdk/ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/field[@name='IMAGE']"
		[Register ("IMAGE")]
		public static global::Com.Cognex.Dataman.Sdk.ResultType Image {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ResultType> (_members.StaticFields.GetObjectValue ("IMAGE.Lcom/cognex/dataman/sdk/ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/field[@name='IMAGE_GRAPHICS']"
		[Register ("IMAGE_GRAPHICS")]
		public static global::Com.Cognex.Dataman.Sdk.ResultType ImageGraphics {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ResultType> (_members.StaticFields.GetObjectValue ("IMAGE_GRAPHICS.Lcom/cognex/dataman/sdk/ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/field[@name='NONE']"
		[Register ("NONE")]
		public static global::Com.Cognex.Dataman.Sdk.ResultType None {
			// NONE is an ordinary enum constant returned as a wrapper object, not a null
			// reference, so callers compare against this property rather than testing for null.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ResultType> (_members.StaticFields.GetObjectValue ("NONE.Lcom/cognex/dataman/sdk/ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/field[@name='READ_STRING']"
		[Register ("READ_STRING")]
		public static global::Com.Cognex.Dataman.Sdk.ResultType ReadString {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ResultType> (_members.StaticFields.GetObjectValue ("READ_STRING.Lcom/cognex/dataman/sdk/ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/field[@name='READ_XML']"
		[Register ("READ_XML")]
		public static global::Com.Cognex.Dataman.Sdk.ResultType ReadXml {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ResultType> (_members.StaticFields.GetObjectValue ("READ_XML.Lcom/cognex/dataman/sdk/ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/field[@name='TRAINING_RESULTS']"
		[Register ("TRAINING_RESULTS")]
		public static global::Com.Cognex.Dataman.Sdk.ResultType TrainingResults {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ResultType> (_members.StaticFields.GetObjectValue ("TRAINING_RESULTS.Lcom/cognex/dataman/sdk/ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/field[@name='XML_STATISTICS']"
		[Register ("XML_STATISTICS")]
		public static global::Com.Cognex.Dataman.Sdk.ResultType XmlStatistics {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ResultType> (_members.StaticFields.GetObjectValue ("XML_STATISTICS.Lcom/cognex/dataman/sdk/ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/method[@name='getValue' and count(parameter)=0]"
		public unsafe int Value {
			[Register ("getValue", "()I", "")]
			get {
				// Calls the Java getValue method through the member table; the number is whatever
				// getValue returns in Java, and this wrapper does not tie it to the order of the
				// constants.
				const string __id = "getValue.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cognex/dataman/sdk/ResultType;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.ResultType ValueOf (string p0)
		{
			// Matches Java constant names, not the managed property names. For example,
			// ValueOf("READ_STRING") returns the ReadString constant, while ValueOf("ReadString")
			// matches nothing and Java's enum valueOf rejects it with an exception.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/cognex/dataman/sdk/ResultType;";
			// Local reference to the Java copy of the name, freed in finally even when valueOf
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ResultType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ResultType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cognex/dataman/sdk/ResultType;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.ResultType[] Values ()
		{
			const string __id = "values.()[Lcom/cognex/dataman/sdk/ResultType;";
			try {
				// values takes no arguments, so null is passed for the argument block.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the returned Java array into a new managed array of wrappers,
				// keeping Java's values() order, and TransferLocalRef frees the array's local
				// reference.
				return (global::Com.Cognex.Dataman.Sdk.ResultType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cognex.Dataman.Sdk.ResultType));
			} finally {
			}
		}
	}
}
