/*
 * Wraps a Java OrderingNumberRecord as a CogNamerRecord subclass that adds no members of its own.
 * Class and method lookups go through the static `_members` table. The parameterless constructor
 * builds a fresh Java object, and the protected constructor adopts one that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk.Cognamer.Records;

[Register("com/cognex/dataman/sdk/cognamer/records/OrderingNumberRecord", DoNotGenerateAcw = true)]
public class OrderingNumberRecord : CogNamerRecord {
    /// <summary>
    /// JNI handle of the Java class, read from the same lookup that `ThresholdClass` uses.
    /// </summary>
    internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Used to wrap a Java object that already exists; `transfer` decides who owns the handle.
    /// </summary>
    protected OrderingNumberRecord(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    [Register (".ctor", "()V", "")]
    public unsafe OrderingNumberRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
            return;

        // Starts construction with the Java no-argument constructor, signature "()V", for the
        // runtime type of this object.
        var __z = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__z.Handle, JniHandleOwnership.TransferLocalRef);
        // Completes construction once the handle is set, so the Java and .NET objects are linked.
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/records/OrderingNumberRecord", typeof (OrderingNumberRecord));
}
