/*
 * Makes the constants of the Java Fid class available as C# compile-time values, and binds Fid to
 * its Java class so the runtime can wrap instances of it.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	public partial class Symbology {
		public partial class Postnet {
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Postnet$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {
				/// <summary>
				/// Register names the Java static field each constant matches. Because these are
				/// const, callers have the value built in and must be rebuilt if it changes.
				/// </summary>
				[Register ("ACTIVATION")]
				public const sbyte Activation = 64;

				[Register ("CHECK_DIGIT_TRANSMISSION")]
				public const sbyte CheckDigitTransmission = 84;

				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 72;

				/// <summary>
				/// sbyte matches a signed Java byte, which is why this value can be negative.
				/// </summary>
				[Register ("UDSI")]
				public const sbyte Udsi = -64;

				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Postnet$Fid", typeof (Fid));

				/// <summary>
				/// The JNI class handle held by _members; ThresholdClass returns it so the runtime
				/// knows which Java class this wrapper stands for.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}
		}
	}
}
