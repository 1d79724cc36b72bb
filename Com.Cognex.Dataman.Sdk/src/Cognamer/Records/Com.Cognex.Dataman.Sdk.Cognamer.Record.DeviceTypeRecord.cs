/*
 * Wraps a Java record that holds an integer device type, so .NET code can create one and read or
 * write that number. The DeviceType property reads through getDeviceType and writes through
 * setDeviceType. Both calls go through the static _members table, which names the Java class. An
 * int crosses JNI by value, so unlike the string-based records no references are created or freed.
 * The n_ methods and their cached delegates route Java calls to managed overrides of the getter
 * and the setter. The constructors build the Java object, with or without a starting type, before
 * the property can be used.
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
    [global::Android.Runtime.Register("com/cognex/dataman/sdk/cognamer/records/DeviceTypeRecord", DoNotGenerateAcw = true)]
    public partial class DeviceTypeRecord : global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CogNamerRecord
    {
		/// <summary>
		/// Gives the JNI handle of the device-type Java class. The new modifier hides the base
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
			// Makes Invoke calls on this instance resolve against the device-type Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Object.ThresholdClass'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Chooses the call style: virtual in Java for an exact DeviceTypeRecord, and
			// non-virtual on this class for a managed subclass, so an override that calls base
			// does not recurse.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Lang.Object.ThresholdType'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says who owns javaReference afterwards.
		/// </summary>
		protected DeviceTypeRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getDeviceType;
#pragma warning disable CS3016 // Arrays as attribute arguments is not CLS-compliant
		/// <summary>
		/// Virtual, so a managed subclass can override the getter, the setter or both. Each
		/// accessor is registered to its own Java method.
		/// </summary>
		public unsafe virtual int DeviceType {
			[global::Android.Runtime.Register ("getDeviceType", "()I", "GetGetDeviceTypeHandler")]
			get {
				const string __id = "getDeviceType.()I";

				// The int comes back directly as the result. There is no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setDeviceType", "(I)V", "GetSetDeviceType_IHandler")]
			set {
				const string __id = "setDeviceType.(I)V";

				// One argument slot is allocated on the stack, so nothing has to be freed after
				// the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For example, DeviceType = 7 stores 7 in the single slot, and Java receives
				// setDeviceType(7).
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Com.Cognex.Dataman.Sdk.Cognamer.Records.DeviceTypeRecord.DeviceType'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		static int n_GetDeviceType (IntPtr jnienv, IntPtr native__this)
		{
			// Taken when Java calls getDeviceType on an object backed by a managed subclass.
			// DoNotTransfer leaves native__this with the caller.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.DeviceTypeRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property, so the override's value is what Java receives.
			return __this.DeviceType;
		}

		/// <summary>
		/// Holds the setter delegate. GetSetDeviceType_IHandler fills it on first request.
		/// </summary>
		static Delegate? cb_setDeviceType_I;
#pragma warning disable CS3016 // Arrays as attribute arguments is not CLS-compliant
#pragma warning restore CS3016

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Com.Cognex.Dataman.Sdk.Cognamer.Records.DeviceTypeRecord.DeviceType'", Justification = "Architecture guarantees preservation via previous assembly reference")]
		static void n_SetDeviceType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Cognamer.Records.DeviceTypeRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual property, so a subclass override sees the value Java
			// passed.
			__this.DeviceType = p0;
		}

		/// <summary>
		/// Ties DeviceTypeRecord to its Java class name. Every member above reads through it.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/records/DeviceTypeRecord", typeof (DeviceTypeRecord));
		static Delegate GetGetDeviceTypeHandler ()
		{
			// The delegate takes two pointers and returns an int, matching n_GetDeviceType. It is
			// built only once.
			if (cb_getDeviceType is null)
				cb_getDeviceType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDeviceType);
			return cb_getDeviceType;
		}
		static Delegate GetSetDeviceType_IHandler ()
		{
			// The setter delegate takes two pointers and an int and returns void. It is likewise
			// built only once.
			if (cb_setDeviceType_I is null)
				cb_setDeviceType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDeviceType_I);
			return cb_setDeviceType_I;
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.records']/class[@name='DeviceTypeRecord']/constructor[@name='DeviceTypeRecord' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DeviceTypeRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means the Java object exists, so construction is
			// skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Passing the runtime type gives a managed subclass its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle must be attached between StartCreateInstance and
				// FinishCreateInstance, which take the same id and arguments.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk.cognamer.records']/class[@name='DeviceTypeRecord']/constructor[@name='DeviceTypeRecord' and count(parameter)=1 and parameter[1][@name='p0' and @type='int']]"
		[global::Android.Runtime.Register (".ctor", "(I)V", "")]
		public unsafe DeviceTypeRecord (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(I)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			{
				// The starting type is passed by value in one stack slot. For example, new
				// DeviceTypeRecord(2) calls the Java constructor with 2.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
		}

	}
}
