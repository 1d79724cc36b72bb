/*
 * Gives subclasses direct read and write access to the Java object's four int fields mCommand,
 * mError, mFlags and mLength. It goes through JNI field access on the _members table from the
 * other part of this class, not through the getters and setters, so a write here does not run the
 * Java setError or setFlags methods.
 */
using Android.Runtime;
using Java.Lang;

namespace Com.Cognex.Dataman.Sdk.Cognamer.Packets {
    public partial class CogNamerPacket {

        [Register("mCommand")]
        protected int MCommand {
            get => _members.InstanceFields.GetInt32Value("mCommand.I", (global::Java.Interop.IJavaPeerable?)this);
            set => _members.InstanceFields.SetValue("mCommand.I", (global::Java.Interop.IJavaPeerable?)this, value);
        }

        [Register("mError")]
        protected int MError {
            get => _members.InstanceFields.GetInt32Value("mError.I", (global::Java.Interop.IJavaPeerable?)this);
            set => _members.InstanceFields.SetValue("mError.I", (global::Java.Interop.IJavaPeerable?)this, value);
        }

        [Register("mFlags")]
        protected int MFlags {
            get => _members.InstanceFields.GetInt32Value("mFlags.I", (global::Java.Interop.IJavaPeerable?)this);
            set => _members.InstanceFields.SetValue("mFlags.I", (global::Java.Interop.IJavaPeerable?)this, value);
        }

        [Register("mLength")]
        protected int MLength {
            get => _members.InstanceFields.GetInt32Value("mLength.I", (global::Java.Interop.IJavaPeerable?)this);
            set => _members.InstanceFields.SetValue("mLength.I", (global::Java.Interop.IJavaPeerable?)this, value);
        }
    }
}
