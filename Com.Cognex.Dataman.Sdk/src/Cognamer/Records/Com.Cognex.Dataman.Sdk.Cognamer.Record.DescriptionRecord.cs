/*
 * Wraps a Java record that holds one text description, so .NET code can create one, read the text
 * through Decsription and replace it with SetDescription. Every call goes through the static
 * _members table, which names the Java class and finds methods by JNI name and signature. Strings
 * cross in both directions as short-lived local references: each one is created for a single call
 * and freed in a finally block or by GetString. The n_ methods and their cached delegates let Java
 * reach managed overrides of the getter and the setter. The getter and the setter are bound to
 * separate Java methods, getDecsription and setDescription.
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
    [global::Android.Runtime.Register("com/cognex/dataman/sdk/cognamer/records/DescriptionRecord", DoNotGenerateAcw = true)]
    public partial class DescriptionRecord : global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CogNamerRecord
    {
		/// <summary>
		/// Gives the JNI handle of the description Java class. The new modifier hides the base
		/// record's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.JniPeerTypeManager'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's table makes every Invoke call resolve against the description
			// Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Object.ThresholdClass'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Used to choose the call style. An exact DescriptionRecord is called virtually, while
			// a managed subclass gets a non-virtual call on this Java class, so a base call from
			// an override does not recurse.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Object.ThresholdType'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java object. transfer decides who owns javaReference
		/// afterwards.
		/// </summary>
		protected DescriptionRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate for n_GetDecsription. It stays null until GetGetDecsriptionHandler
		/// first runs.
		/// </summary>
		static Delegate? cb_getDecsription;
#pragma warning disable CS3016 // Arrays as attribute arguments is not CLS-compliant
		/// <summary>
		/// The property is read-only here; writes go through SetDescription. It is virtual so a
		/// managed subclass can supply its own text.
		/// </summary>
		public unsafe virtual string Decsription {
			[global::Android.Runtime.Register ("getDecsription", "()Ljava/lang/String;", "GetGetDecsriptionHandler")]
			get {
				const string __id = "getDecsription.()Ljava/lang/String;";

				// Calls getDecsription with no arguments. The id must match the Java method
				// exactly.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the returned Java string and frees its local reference in the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Com.Cognex.Dataman.Sdk.Cognamer.Records.DescriptionRecord.Decsription'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Class.FromType(Type)'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		static IntPtr n_GetDecsription (IntPtr jnienv, IntPtr native__this)
		{
			// Runs when Java calls getDecsription on an object backed by a managed subclass. It
			// takes the peer without taking ownership of native__this.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.DescriptionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property, so the override's text is returned as a new Java
			// string.
			return JNIEnv.NewString (__this.Decsription);
		}

		/// <summary>
		/// Holds the delegate for n_SetDescription_Ljava_lang_String_, built once by its handler.
		/// </summary>
		static Delegate? cb_setDescription_Ljava_lang_String_;
#pragma warning disable CS3016 // Arrays as attribute arguments is not CLS-compliant
		/// <summary>
		/// Binds the method to setDescription(String) in Java. It is virtual so a subclass can
		/// intercept writes.
		/// </summary>
		[global::Android.Runtime.Register ("setDescription", "(Ljava/lang/String;)V", "GetSetDescription_Ljava_lang_String_Handler")]
		public unsafe virtual void SetDescription (string? p0)
		{
			const string __id = "setDescription.(Ljava/lang/String;)V";
			// Creates a temporary Java string that lives only for this one call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The finally block releases the string even if the Java setter throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The call is virtual in Java for an exact DescriptionRecord. For a managed
				// subclass it is non-virtual on this class, so an overriding SetDescription can
				// call base without recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Com.Cognex.Dataman.Sdk.Cognamer.Records.DescriptionRecord.SetDescription(string?)'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		static void n_SetDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java-to-.NET setter path, taken when Java calls setDescription on a managed
			// subclass.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.DescriptionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer copies the text but leaves the reference to native_p0 with the JNI
			// caller, who owns it.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so the subclass override receives the value.
			__this.SetDescription (p0);
		}

#pragma warning restore CS3016

		/// <summary>
		/// Shared table that ties DescriptionRecord to its Java class name. All members above
		/// depend on it.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/records/DescriptionRecord", typeof (DescriptionRecord));
		static Delegate GetGetDecsriptionHandler ()
		{
			if (cb_getDecsription is null)
				cb_getDecsription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDecsription);
			return cb_getDecsription;
		}
		/// <summary>
		/// Casts to the delegate shape that takes two pointers and one reference and returns void,
		/// which matches the n_ setter. It is created once and then reused.
		/// </summary>
		static Delegate GetSetDescription_Ljava_lang_String_Handler ()
		{
			if (cb_setDescription_Ljava_lang_String_ is null)
				cb_setDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDescription_Ljava_lang_String_);
			return cb_setDescription_Ljava_lang_String_;
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.records']/class[@name='DescriptionRecord']/constructor[@name='DescriptionRecord' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DescriptionRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means the Java object exists, so nothing more is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// The runtime type is passed so a managed subclass is constructed as its own Java
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.records']/class[@name='DescriptionRecord']/constructor[@name='DescriptionRecord' and count(parameter)=1 and parameter[1][@name='p0' and @type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe DescriptionRecord (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The one string argument is converted before construction and freed in the finally
			// block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs after success or failure, releasing only this call's local reference to the
				// temporary string.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
