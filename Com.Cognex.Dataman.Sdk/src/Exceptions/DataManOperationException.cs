/*
 * Binds the Java exception com/cognex/dataman/sdk/exceptions/DataManOperationException, which
 * extends DataManException and holds a command string. Managed code builds one from a message
 * through the Java String constructor, and reads the command through Command, which calls Java
 * getCommand. When a managed subclass overrides Command, Java calls to getCommand reach it through
 * n_GetCommand, whose delegate GetGetCommandHandler creates once and caches. MCommand reads and
 * writes the Java field mCommand directly. Every JNI string reference these members create is
 * released after use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk.Exceptions {
	/// <java-name>
	/// com/cognex/dataman/sdk/exceptions/DataManOperationException
	/// </java-name>
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/exceptions/DataManOperationException", DoNotGenerateAcw=true)]
	public class DataManOperationException : global::Com.Cognex.Dataman.Sdk.Exceptions.DataManException {
		/// <summary>
		/// Direct access to the Java field mCommand, bypassing getCommand. The key is the field
		/// name plus its JNI type, and it must match the Java declaration exactly.
		/// </summary>
		[global::Android.Runtime.Register ("mCommand")]
		protected string MCommand {
			get {
				// The field read returns a local reference. GetString turns it into a managed
				// string and, with TransferLocalRef, frees that reference.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mCommand.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Java copy of the value as a local reference. It is freed in finally once the
				// field holds it, even if SetValue throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mCommand.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cognex/dataman/sdk/exceptions/DataManOperationException", typeof (DataManOperationException));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "<Pending>")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception object. It is protected so subclasses can forward the
		/// same handle and ownership.
		/// </summary>
		protected DataManOperationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy 'DynamicallyAccessedMemberTypes.DefaultConstructor' in target method or type. The generic parameter of the source method or type does not have matching annotations.", Justification = "community/xamarin/xamarin-android#2010: https://github.com/dotnet/android/issues/2010")]
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe DataManOperationException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the base already bound one.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The message goes to the Java String constructor as a local string reference. It is
			// released in finally after construction, whether or not construction succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot for the single String in "(Ljava/lang/String;)V". Start and
				// Finish both receive the same arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __id = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for getCommand callbacks. It stays null until GetGetCommandHandler first
		/// runs.
		/// </summary>
		static Delegate cb_getCommand;
#pragma warning disable 0169
		/// <summary>
		/// Named in Command's Register attribute. It builds the marshalling delegate over
		/// n_GetCommand on the first call and returns the cached delegate after that.
		/// </summary>
		static Delegate GetGetCommandHandler ()
		{
			if (cb_getCommand == null)
				cb_getCommand = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommand);
			return cb_getCommand;
		}

		/// <summary>
		/// Entry point for Java calls to getCommand. It finds the managed peer without taking over
		/// its reference and reads the virtual Command, so a managed override answers. The result
		/// goes back as a new Java string.
		/// </summary>
		static IntPtr n_GetCommand (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cognex.Dataman.Sdk.Exceptions.DataManOperationException __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.Exceptions.DataManOperationException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Command);
		}
#pragma warning restore 0169
		public virtual unsafe string Command {
			[global::Android.Runtime.Register ("getCommand", "()Ljava/lang/String;", "GetGetCommandHandler")]
			get {
				const string __id = "getCommand.()Ljava/lang/String;";
				// Calls Java getCommand, virtually or not as the base decides from ThresholdType.
				// The returned local reference is converted to a managed string and freed.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
