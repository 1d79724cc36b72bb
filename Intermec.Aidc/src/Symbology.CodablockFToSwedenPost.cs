/*
 * Binds the Symbology settings classes that the field properties of Symbology return and that no
 * other file declares. Each holds the peer plumbing only: its own _members for its own Java class,
 * and the activation constructor that wraps the Java object read from the field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	public partial class Symbology {

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$CodablockF", DoNotGenerateAcw=true)]
		public partial class CodablockF : global::Java.Lang.Object {
			/// <summary>
			/// The peer type is resolved from this name string, not from the Register attribute, so
			/// the two must match exactly, including the dollar sign that marks a nested Java
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$CodablockF", typeof (CodablockF));

			/// <summary>
			/// Internal, so only this assembly sees it; it returns the same class handle that
			/// ThresholdClass returns below.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returning this class's own table makes base Java.Lang.Object members on this wrapper
			/// resolve against Symbology$CodablockF rather than a parent class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Paired with ThresholdType, this tells the base class which Java class and managed
			/// type the wrapper binds, so an exact instance can be told apart from a managed
			/// subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// This is the only constructor declared, and it is protected, so a wrapper can only be
			/// made around an existing Java object; transfer decides whether the wrapper takes over
			/// the given reference or leaves it with the caller.
			/// </summary>
			protected CodablockF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$DutchPost", DoNotGenerateAcw=true)]
		public partial class DutchPost : global::Java.Lang.Object {
			/// <summary>
			/// Both the name string and the typeof argument are specific to DutchPost; if either
			/// one were copied unchanged from a sibling class, this wrapper would bind the wrong
			/// Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$DutchPost", typeof (DutchPost));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// With TransferLocalRef the wrapper takes over the local reference and releases it
			/// itself, while DoNotTransfer leaves the caller responsible for it.
			/// </summary>
			protected DutchPost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Infomail", DoNotGenerateAcw=true)]
		public partial class Infomail : global::Java.Lang.Object {
			/// <summary>
			/// The table is static, so all Infomail instances share one lookup of the Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Infomail", typeof (Infomail));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The handle comes from the shared peer type and not from the instance, so every
			/// Infomail wrapper reports the same value.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// This returns the managed type recorded in the table, which is Infomail and not the
			/// runtime type of a subclass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected Infomail (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$JapanPost", DoNotGenerateAcw=true)]
		public partial class JapanPost : global::Java.Lang.Object {
			/// <summary>
			/// This table is separate from the outer Symbology class's table because it names the
			/// nested Java class Symbology$JapanPost.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$JapanPost", typeof (JapanPost));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Only the type is returned here; the base class does the comparison against it.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected JapanPost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Pdf417", DoNotGenerateAcw=true)]
		public partial class Pdf417 : global::Java.Lang.Object {
			/// <summary>
			/// No members beyond the peer plumbing are declared, so this table is read only by the
			/// overrides in this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Pdf417", typeof (Pdf417));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// With no public constructor, managed code cannot create a new Java Pdf417, only wrap
			/// one that already exists.
			/// </summary>
			protected Pdf417 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Planet", DoNotGenerateAcw=true)]
		public partial class Planet : global::Java.Lang.Object {
			/// <summary>
			/// Keyed by "com/intermec/aidc/Symbology$Planet", which is the same string the Register
			/// attribute carries.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Planet", typeof (Planet));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Both the class handle and the peer type come from the same _members table, so they
			/// always describe the same Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected Planet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Plessey", DoNotGenerateAcw=true)]
		public partial class Plessey : global::Java.Lang.Object {
			/// <summary>
			/// The typeof argument ties the managed Plessey type to the Java name, and
			/// ThresholdType later reads it back from ManagedPeerType.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Plessey", typeof (Plessey));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// This is the value from the typeof argument in _members above.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected Plessey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Standard2Of5", DoNotGenerateAcw=true)]
		public partial class Standard2Of5 : global::Java.Lang.Object {
			/// <summary>
			/// The name uses Standard2Of5, spelled exactly as in the Register attribute, because
			/// the lookup goes by this string.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Standard2Of5", typeof (Standard2Of5));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The base constructor stores the handle according to transfer; this constructor adds
			/// no steps of its own.
			/// </summary>
			protected Standard2Of5 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$SwedenPost", DoNotGenerateAcw=true)]
		public partial class SwedenPost : global::Java.Lang.Object {
			/// <summary>
			/// This is the table for the last nested class, and it follows the same pattern as the
			/// classes before it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$SwedenPost", typeof (SwedenPost));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reads the handle on every call instead of caching it in a field, and relies on
			/// _members holding the peer type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// As with the other classes, the base constructor receives the reference and ownership
			/// flag unchanged.
			/// </summary>
			protected SwedenPost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
