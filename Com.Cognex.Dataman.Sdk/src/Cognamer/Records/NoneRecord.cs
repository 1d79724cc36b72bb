/*
 * Presents a Java NoneRecord object to .NET code as a CogNamerRecord subclass, with no members of
 * its own. All JNI work goes through the shared static `_members` table. The public constructor
 * creates a new Java object, and the protected one wraps an object that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk.Cognamer.Records;

[Register("com/cognex/dataman/sdk/cognamer/records/NoneRecord", DoNotGenerateAcw = true)]
public class NoneRecord : CogNamerRecord {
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
    /// Wraps an existing Java object; `transfer` says whether this wrapper takes over the JNI
    /// reference.
    /// </summary>
    protected NoneRecord(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    [Register (".ctor", "()V", "")]
    public unsafe NoneRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // If the base call has already bound a Java object, returning here stops a second one
        // being made.
        if (Handle != IntPtr.Zero)
            return;

        var __z = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        // TransferLocalRef passes the new local reference to this wrapper, which then owns it.
        SetHandle (__z.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    /// <summary>
    /// Binds this type to its Java class name; the class lookup is shared by every instance.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/records/NoneRecord", typeof (NoneRecord));
}
