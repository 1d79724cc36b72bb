/*
 * Exposes the Java ImageSize enum to managed code: its constants Full, Quarter, Sixteenth and
 * Sixtyfourth, the int each reports from getValue, and the static valueOf and values. All members
 * work through the shared _members peer metadata for the Java class. No constant is cached on the
 * managed side, so each property read fetches the Java static field again and wraps the result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageSize']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/ImageSize", DoNotGenerateAcw=true)]
	public sealed class ImageSize : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageSize']/field[@name='FULL']"
		[Register ("FULL")]
		public static global::Com.Cognex.Dataman.Sdk.ImageSize Full {
			get {
				// Fetches the static FULL field each time. TransferLocalRef passes the returned
				// local reference to the new wrapper, which is then responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageSize> (_members.StaticFields.GetObjectValue ("FULL.Lcom/cognex/dataman/sdk/ImageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageSize']/field[@name='QUARTER']"
		[Register ("QUARTER")]
		public static global::Com.Cognex.Dataman.Sdk.ImageSize Quarter {
			get {
				// Works the same way as Full but reads the QUARTER field.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageSize> (_members.StaticFields.GetObjectValue ("QUARTER.Lcom/cognex/dataman/sdk/ImageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageSize']/field[@name='SIXTEENTH']"
		[Register ("SIXTEENTH")]
		public static global::Com.Cognex.Dataman.Sdk.ImageSize Sixteenth {
			get {
				// Works the same way as Full but reads the SIXTEENTH field.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageSize> (_members.StaticFields.GetObjectValue ("SIXTEENTH.Lcom/cognex/dataman/sdk/ImageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageSize']/field[@name='SIXTYFOURTH']"
		[Register ("SIXTYFOURTH")]
		public static global::Com.Cognex.Dataman.Sdk.ImageSize Sixtyfourth {
			get {
				// Works the same way as Full but reads the SIXTYFOURTH field.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageSize> (_members.StaticFields.GetObjectValue ("SIXTYFOURTH.Lcom/cognex/dataman/sdk/ImageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				// Handle of the Java ImageSize class, read from the peer metadata on every access.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Returns the same class handle as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The constructor is internal, so code outside this assembly gets instances only through
		/// the static members.
		/// </summary>
		internal ImageSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// As a static initializer it runs when the type is initialized, before any static member
		/// reads it, so it can sit after the constructor.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/cognex/dataman/sdk/ImageSize", typeof (ImageSize));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageSize']/method[@name='getValue' and count(parameter)=0]"
		public unsafe int Value {
			[Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				
				// Calls getValue on this instance through JNI and returns the Java int unchanged.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageSize']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cognex/dataman/sdk/ImageSize;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.ImageSize ValueOf (string? p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/cognex/dataman/sdk/ImageSize;";
			// The name is turned into a JNI local string that must be released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try/finally releases that string on every path, including when valueOf throws
			// because the name matches no constant.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result's local reference is handed to the wrapper; the ! only silences
				// nullable warnings and does not test the result.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ImageSize> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='ImageSize']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cognex/dataman/sdk/ImageSize;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.ImageSize[] Values ()
		{
			const string __id = "values.()[Lcom/cognex/dataman/sdk/ImageSize;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the Java array into a managed ImageSize array, and the conversion takes
			// over the array's local reference.
			return (global::Com.Cognex.Dataman.Sdk.ImageSize[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cognex.Dataman.Sdk.ImageSize));
		}

	}
}
