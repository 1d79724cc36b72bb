/*
 * Lets managed code create a Java record object that declares no members beyond those of
 * CogNamerRecord, or wrap an existing one. The constructor and the base class's type lookups share
 * the static _members table, which belongs to the class rather than to each instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk.Cognamer.Records
{

	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/cognamer/records/LanguageIDRecord", DoNotGenerateAcw=true)]
	public class LanguageIDRecord : global::Com.Cognex.Dataman.Sdk.Cognamer.Records.CogNamerRecord {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1440:NativeMethodsMustBePlatformValidated", Justification = "Library or framework does not support supported platform/OS versions")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1440:NativeMethodsMustBePlatformValidated", Justification = "Library or framework does not support supported platform/OS versions")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The base class checks an instance's runtime type against this value to decide how Java
		/// calls are dispatched.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1440:NativeMethodsMustBePlatformValidated", Justification = "Library or framework does not support supported platform/OS versions")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether the wrapper takes over
		/// the passed reference.
		/// </summary>
		protected LanguageIDRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe LanguageIDRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means Java constructed this object first and already bound it, so
			// no new Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Uses the runtime type so that a managed subclass gets its own Java peer class
			// instead of this base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The local reference returned by creation becomes this wrapper's owned handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// One table for the type, shared by every instance and keyed by the same Java class path
		/// as the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/records/LanguageIDRecord", typeof (LanguageIDRecord));
	}
}
