/*
 * Binds the Java class com/cognex/dataman/sdk/cognamer/packets/BootupPacket. It holds no members of its own beyond the peer plumbing: _members
 * names the Java class, and the activation constructor wraps an existing Java object.
 */
using System;
using Android.Runtime;

namespace Com.Cognex.Dataman.Sdk.Cognamer.Packets {

	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/cognamer/packets/BootupPacket", DoNotGenerateAcw=true)]
	public partial class BootupPacket : global::Com.Cognex.Dataman.Sdk.Cognamer.Packets.CogNamerPacket {

		/// <summary>
		/// Created once when the type is first used. The typeof argument ties the Java class to
		/// BootupPacket, so a Java object of that class is wrapped as this managed type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/packets/BootupPacket", typeof (BootupPacket));

		/// <summary>
		/// The new modifier hides the inherited class_ref, so code in this class gets the
		/// BootupPacket class handle rather than the base one. The handle is read from _members on
		/// each access.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns this class's own _members, so member lookups made through JniPeerMembers use
		/// BootupPacket and not CogNamerPacket.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base Java.Lang.Object uses ThresholdClass and ThresholdType when resolving members,
		/// and both point at this class, not its base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// transfer says whether the caller's reference is handed over. The constructor creates no
		/// Java object of its own.
		/// </summary>
		protected BootupPacket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
