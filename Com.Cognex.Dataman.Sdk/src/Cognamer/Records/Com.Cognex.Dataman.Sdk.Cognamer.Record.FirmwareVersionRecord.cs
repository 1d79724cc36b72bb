/*
 * Wraps a Java record that holds a firmware version string, so .NET code can create one and read
 * or replace that text through FirmwareVersion. The getter and the setter call getFirmwareVersion
 * and setFirmwareVersion through the static _members table, which names the Java class. Each
 * string crosses JNI as a local reference that lives for one call: the setter and the one-string
 * constructor free theirs in a finally block, and the getter's is freed as it is copied. The n_
 * methods and cached delegates carry Java calls into managed overrides of either accessor.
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
    [global::Android.Runtime.Register("com/cognex/dataman/sdk/cognamer/records/FirmwareVersionRecord", DoNotGenerateAcw = true)]
    public partial class FirmwareVersionRecord : global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CogNamerRecord
    {
		/// <summary>
		/// Gives the JNI handle of the firmware-version Java class. The new modifier hides the base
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
			// Makes every Invoke call on this instance resolve against the firmware-version Java
			// class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Object.ThresholdClass'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// An exact FirmwareVersionRecord is called virtually in Java. A managed subclass is
			// called non-virtually on this class, so an override that calls base does not loop.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Object.ThresholdType'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer decides whether this peer owns javaReference.
		/// </summary>
		protected FirmwareVersionRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the getter delegate, built on first request by GetGetFirmwareVersionHandler.
		/// </summary>
		static Delegate? cb_getFirmwareVersion;
#pragma warning disable CS3016 // Arrays as attribute arguments is not CLS-compliant
		/// <summary>
		/// Virtual, so a managed subclass can override either accessor. Each accessor is registered
		/// to its own Java method.
		/// </summary>
		public unsafe virtual string FirmwareVersion {
			[global::Android.Runtime.Register ("getFirmwareVersion", "()Ljava/lang/String;", "GetGetFirmwareVersionHandler")]
			get {
				const string __id = "getFirmwareVersion.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the text and frees the returned local reference. The ! adds no run-time
				// check.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setFirmwareVersion", "(Ljava/lang/String;)V", "GetSetFirmwareVersion_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFirmwareVersion.(Ljava/lang/String;)V";
				// Creates a temporary Java string for the value, which the finally block below
				// releases.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The setter is called virtually or non-virtually depending on whether this is
					// an exact FirmwareVersionRecord.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even if the Java setter throws, so the temporary string's local
					// reference is always dropped.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Com.Cognex.Dataman.Sdk.Cognamer.Records.FirmwareVersionRecord.FirmwareVersion'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Class.FromType(Type)'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		static IntPtr n_GetFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Taken when Java calls getFirmwareVersion on an object backed by a managed subclass.
			// native__this stays with the caller.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.FirmwareVersionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's value to Java as a new Java string.
			return JNIEnv.NewString (__this.FirmwareVersion);
		}

		/// <summary>
		/// Holds the setter delegate, created by its handler on first use.
		/// </summary>
		static Delegate? cb_setFirmwareVersion_Ljava_lang_String_;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Com.Cognex.Dataman.Sdk.Cognamer.Records.FirmwareVersionRecord.FirmwareVersion'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		static void n_SetFirmwareVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java-to-.NET setter path for managed subclasses.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.FirmwareVersionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming text without taking over native_p0, which belongs to the JNI
			// caller.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so the subclass setter runs.
			__this.FirmwareVersion = p0;
		}

#pragma warning restore CS3016

		/// <summary>
		/// Ties FirmwareVersionRecord to its Java class name. All members above read through it.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/records/FirmwareVersionRecord", typeof (FirmwareVersionRecord));
		static Delegate GetGetFirmwareVersionHandler ()
		{
			// Builds the delegate that takes two pointers and returns a reference only once, then
			// reuses it.
			if (cb_getFirmwareVersion is null)
				cb_getFirmwareVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirmwareVersion);
			return cb_getFirmwareVersion;
		}
		static Delegate GetSetFirmwareVersion_Ljava_lang_String_Handler ()
		{
			// The setter delegate takes two pointers and a reference and returns void, matching
			// the n_ setter.
			if (cb_setFirmwareVersion_Ljava_lang_String_ is null)
				cb_setFirmwareVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFirmwareVersion_Ljava_lang_String_);
			return cb_setFirmwareVersion_Ljava_lang_String_;
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.records']/class[@name='FirmwareVersionRecord']/constructor[@name='FirmwareVersionRecord' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FirmwareVersionRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means the Java object exists, so construction is
			// skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Passing the runtime type lets a managed subclass be built as its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is attached between Start and Finish, which must be called with the
				// same id and arguments.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.records']/class[@name='FirmwareVersionRecord']/constructor[@name='FirmwareVersionRecord' and count(parameter)=1 and parameter[1][@name='p0' and @type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FirmwareVersionRecord (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The starting version text becomes a temporary Java string, passed as the
			// constructor's only argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Releases only this call's local reference to the temporary string, after success
				// or failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
