/*
 * Binds the Java AidcManager, which binds the app to the Intermec data collection service. The
 * service reports through IServiceListener once it is connected and again when it goes away;
 * BarcodeReader and VirtualWedge work only while it is connected.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {

	[global::Android.Runtime.Register ("com/intermec/aidc/AidcManager", DoNotGenerateAcw=true)]
	public partial class AidcManager : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the AidcManager Java class; ConnectService and DisconnectService
		/// resolve their static method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/AidcManager", typeof (AidcManager));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base class this table, so its operations resolve against the AidcManager
			// Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the base class which Java class and managed
			// type this binding stands for. Both come from _members, so they agree with
			// JniPeerMembers.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java AidcManager; transfer decides who owns javaReference.
		/// </summary>
		protected AidcManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("com/intermec/aidc/AidcManager$ServiceListener", "", "")]
		public partial interface IServiceListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			[Register ("onConnect", "()V", "")]
			void OnConnect ();

			[Register ("onDisconnect", "()V", "")]
			void OnDisconnect ();
		}

		[Register ("connectService", "(Landroid/content/Context;Lcom/intermec/aidc/AidcManager$ServiceListener;)V", "")]
		public static unsafe void ConnectService (global::Android.Content.Context p0, global::Intermec.Aidc.AidcManager.IServiceListener p1)
		{
			// The signature lists the Context first and the listener second, so the slot order
			// below must stay the same.
			const string __id = "connectService.(Landroid/content/Context;Lcom/intermec/aidc/AidcManager$ServiceListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null listener reaches Java as null.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both arguments went to Java only as raw handles. KeepAlive holds each one
				// reachable until the static call returns, so neither wrapper can be collected
				// mid-call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		[Register ("disconnectService", "()V", "")]
		public static unsafe void DisconnectService ()
		{
			const string __id = "disconnectService.()V";
			// The method takes no arguments, so no argument array is built and null is passed.
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}
	}
}
