/*
 * Mirrors a Java class whose int constants name bits of the packet flags value that
 * CogNamerPacket.Flags reads and writes. The constants are C# consts, so their values are compiled
 * into callers and reading them never crosses into Java. The rest is peer plumbing: a static
 * member table bound to the Java class name, overrides that point JNI dispatch at that table, and
 * a constructor that creates a matching Java object.
 */
using System;
using Android.Runtime;

namespace Com.Cognex.Dataman.Sdk.Cognamer.Packets {

    [Register ("com/cognex/dataman/sdk/cognamer/packets/FlagType", DoNotGenerateAcw=true)]
    public class FlagType : global::Java.Lang.Object {

        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/cognamer/packets/FlagType", typeof (FlagType));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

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

        protected FlagType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        
        [Register (".ctor", "()V", "")]
        public unsafe FlagType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes IntPtr.Zero, so Handle is normally still zero here; if a Java
            // peer is already attached, returning early avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets a managed subclass be created as its own Java type. SetHandle
            // then takes ownership of the local reference before FinishCreateInstance runs the
            // Java no-argument constructor on that object.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }
        
        /// <summary>
        /// The values are Broadcast 0x40, None 0, Response 0x80 and SupportedProbe 0x20.
        /// UnsupportedMask 0xffffff1f is -225 as an int and clears exactly those three bits, so for
        /// example flags 0xC0 &amp; UnsupportedMask is 0, while 0x01 &amp; UnsupportedMask stays
        /// 0x01.
        /// </summary>
        [Register("BROADCAST")]
        public const int Broadcast = unchecked((int) 64);

        /// <summary>
        /// <c>public static final int NONE = 0x0;</c>
        /// </summary>
        [Register("NONE")]
        public const int None = unchecked((int) 0);

        /// <summary>
        /// <c>public static final int RESPONSE = 0x80;</c>
        /// </summary>
        [Register("RESPONSE")]
        public const int Response = unchecked((int) 128);

        /// <summary>
        /// <c>public static final int SUPPORTED_PROBE = 0x20;</c>
        /// </summary>
        [Register("SUPPORTED_PROBE")]
        public const int SupportedProbe = unchecked((int) 32);

        /// <summary>
        /// <c>public static final int UNSUPPORTED_MASK = 0xffffff1f;</c>
        /// </summary>
        [Register("UNSUPPORTED_MASK")]
        public const int UnsupportedMask = unchecked((int) 4294967071);
    }
}
