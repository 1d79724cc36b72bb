/*
 * Wraps a Java record that holds a user name and a password, so .NET code can create one and read
 * its two strings. Reads go out through the static _members table: it names the Java class and
 * calls each getter by its JNI name and signature, and each returned Java string is copied into a
 * .NET string before its local reference is freed. The n_ methods carry calls the other way. When
 * Java calls a getter on an object whose managed type overrides it, the runtime asks the handler
 * named in the Register attribute for a delegate, and that delegate runs the managed property.
 * Both public constructors create the Java object and attach its handle before any property can be
 * used.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Util;
using Com.Cognex.Dataman.Sdk.Cognamer.Records;
using Java.Interop;
using Java.Lang;

namespace Com.Cognex.Dataman.Sdk.Cognamer.Records
{
    [global::Android.Runtime.Register("com/cognex/dataman/sdk/cognamer/records/CredentialsRecord", DoNotGenerateAcw = true)]
    public partial class CredentialsRecord : global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CogNamerRecord
    {
		/// <summary>
		/// Gives the JNI handle of the Java class from _members. The new modifier hides the base
		/// record's class_ref, so code in this type resolves its own Java class and not the
		/// parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own member table, so every Invoke call made on this instance looks
		/// up methods on the credentials Java class and not on the base record class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.JniPeerTypeManager'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Object.ThresholdClass'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The threshold class and type mark where this binding stops. An object whose runtime
			// type is exactly CredentialsRecord is called virtually in Java. A managed subclass is
			// called non-virtually on this Java class, so an override that calls base does not
			// loop back into itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Object.ThresholdType'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java object that already exists. transfer says whether this peer
		/// takes over javaReference or leaves it with the caller.
		/// </summary>
		protected CredentialsRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate for n_GetPassword. GetGetPasswordHandler builds it on first request,
		/// and later requests reuse it.
		/// </summary>
		static Delegate? cb_getPassword;
#pragma warning disable CS3016 // Arrays as attribute arguments is not CLS-compliant
		/// <summary>
		/// The getter is virtual so a managed subclass can override it. The Register attribute
		/// binds it to the Java method getPassword, which takes no arguments and returns a String,
		/// and names the handler Java uses to reach an override.
		/// </summary>
		public unsafe virtual string Password {
			[global::Android.Runtime.Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler")]
			get {
				const string __id = "getPassword.()Ljava/lang/String;";

				// The id must match the Java method name and signature exactly, because the method
				// lookup is made from this string at run time.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString free the local reference that the call returned
				// once it has copied the text. The ! only silences the nullable warning and checks
				// nothing at run time.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Com.Cognex.Dataman.Sdk.Cognamer.Records.CredentialsRecord.Password'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Class.FromType(Type)'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer of the Java object that received the call. DoNotTransfer
			// leaves native__this owned by the JNI caller.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CredentialsRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property, so a managed override supplies the value. The
			// text goes back to Java as a newly created Java string.
			return JNIEnv.NewString (__this.Password);
		}

		static Delegate? cb_getUserName;
#pragma warning disable CS3016 // Arrays as attribute arguments is not CLS-compliant
		public unsafe virtual string UserName {
			[global::Android.Runtime.Register ("getUserName", "()Ljava/lang/String;", "GetGetUserNameHandler")]
			get {
				const string __id = "getUserName.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Com.Cognex.Dataman.Sdk.Cognamer.Records.CredentialsRecord.UserName'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Class.FromType(Type)'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		static IntPtr n_GetUserName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CredentialsRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UserName);
		}

#pragma warning restore CS3016

		/// <summary>
		/// Per-type table that ties this class to its Java class name. Every getter, constructor
		/// and threshold member above reads through it.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/records/CredentialsRecord", typeof (CredentialsRecord));
		static Delegate GetGetPasswordHandler ()
		{
			// Creates the JNI-callable delegate only on the first call and caches it in
			// cb_getPassword.
			if (cb_getPassword is null)
				cb_getPassword = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPassword);
			return cb_getPassword;
		}
		static Delegate GetGetUserNameHandler ()
		{
			if (cb_getUserName is null)
				cb_getUserName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserName);
			return cb_getUserName;
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.records']/class[@name='CredentialsRecord']/constructor[@name='CredentialsRecord' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CredentialsRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle is already attached when this peer was built around an existing Java
			// object. In that case the constructor returns without creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Passing the runtime type rather than CredentialsRecord lets a managed subclass
				// get its own Java class instead of the plain credentials class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Start, SetHandle and Finish must run in this order, with the same id and
				// arguments, so the handle is attached before construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.records']/class[@name='CredentialsRecord']/constructor[@name='CredentialsRecord' and count(parameter)=2 and parameter[1][@name='p0' and @type='java.lang.String'] and parameter[2][@name='p1' and @type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe CredentialsRecord (string? p0, string? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// p0 and p1 become Java strings in this order, matching the two String parameters of
			// the Java constructor.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The try block ensures that both strings created above are released even if creating
			// the Java object throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deleting these only drops this call's local references to the temporary strings.
				// Local references are limited per native frame, so they are not left open.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
