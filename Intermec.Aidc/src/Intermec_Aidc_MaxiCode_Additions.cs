/*
 * Declares the managed peer for the Java class Symbology$Maxicode, nested in Symbology. It wraps
 * an existing Java object and reports its JNI class handle and managed type to the
 * Java.Lang.Object base through the shared _members table. The static cb_ fields are delegate
 * slots of the kind Matrix2Of5 fills lazily.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	public partial class Symbology {

    [Register ("com/intermec/aidc/Symbology$Maxicode", DoNotGenerateAcw = true)]
    public partial class Maxicode : Java.Lang.Object {

      static Delegate cb_getCodeMark;
      static Delegate cb_setCodeMark_Ljava_lang_String_;
      static Delegate cb_isEnabled;
      static Delegate cb_isMode0Enabled;
      static Delegate cb_getUserDefinedSymbologyId;
      static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
      static Delegate cb_setEnable_Z;
      static Delegate cb_setMode0Enable_Z;

      internal static IntPtr class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      public override JniPeerMembers JniPeerMembers {
        get { return _members; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override IntPtr ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      /// <summary>
      /// The runtime uses this constructor to wrap a Java object it already holds; transfer says
      /// whether this wrapper takes over the given reference or leaves it with the caller.
      /// </summary>
      protected Maxicode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
      {
      }

    }
  }

}
