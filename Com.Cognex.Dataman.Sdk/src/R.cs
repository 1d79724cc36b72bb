/*
 * Exposes the Java resource-ID class com/cognex/dataman/sdk/R and its inner classes attr,
 * drawable, string and style as managed peers. C# code can read the SDK's resource IDs as int
 * constants, and can create or wrap the Java objects if it needs to. Each class keeps its own
 * static JniPeerMembers table, built from its JNI class name, and every JNI-facing member goes
 * through that table. The constants need no Java call at all: they are const, so their values are
 * compiled into the code that reads them. Creating an instance takes three ordered steps: start
 * creation, take the handle, finish creation.
 */
using System;

namespace Com.Cognex.Dataman.Sdk {
	/// <summary>
	///  Wrapper class for Android&apos;s R resource IDs.
	///  
	///  
	/// Java docs for <c>com.cognex.dataman.sdk.R</c>.
	/// </summary>
	/// <java-name>
	/// com/cognex/dataman/sdk/R
	/// </java-name>
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/R", DoNotGenerateAcw=true)]
	public sealed class R : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class R. It is read from the peer type held by _members, so
		/// it always names the same class as ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Single binding table for R. The JNI name ties this managed type to the Java class, and
		/// every member lookup and class reference comes from it. It is static readonly, so it is
		/// built once, before the type is first used, and shared by all instances.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cognex/dataman/sdk/R", typeof (R));
		/// <summary>
		/// Hands the shared _members table to the Java.Lang.Object base, which uses it for
		/// constructor, method and field calls on this instance. The attributes hide it from the
		/// debugger and from editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class the base treats as this binding's boundary when it chooses between virtual
		/// and non-virtual calls. It comes from the same peer type as class_ref, so both refer to
		/// R.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "<Pending>")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the type _members was built for, R itself. R is
		/// sealed, so an instance's GetType() always equals this value.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java R object that already exists. transfer says whether this peer takes over
		/// the given reference or leaves it with the caller. Passing the wrong ownership can leak
		/// the reference or release it twice.
		/// </summary>
		internal R (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java R through its no-argument constructor. The base call starts the peer
		/// with no handle and transfers nothing, so any handle present afterwards was bound during
		/// base construction.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy 'DynamicallyAccessedMemberTypes.DefaultConstructor' in target method or type. The generic parameter of the source method or type does not have matching annotations.", Justification = "community/xamarin/xamarin-android#2010: https://github.com/dotnet/android/issues/2010")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe R () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the peer already points at a Java object. Going on
			// would create a second object and overwrite that handle.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Starts creating a Java object of the class registered for GetType(), using the "()V"
			// signature. The null argument pointer matches that empty parameter list.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the peer before construction finishes. With TransferLocalRef the peer keeps
			// its own reference and releases the local one returned by StartCreateInstance.
			SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Finishes construction with the same "()V" signature. It must come after SetHandle,
			// so that a call back into managed code during construction finds this peer already
			// bound.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		///  
		/// Java docs for <c>com.cognex.dataman.sdk.R.attr</c>.
		/// </summary>
		/// <java-name>
		/// com/cognex/dataman/sdk/R$attr
		/// </java-name>
		[global::Android.Runtime.Register ("com/cognex/dataman/sdk/R$attr", DoNotGenerateAcw=true)]
		public sealed class Attr : global::Java.Lang.Object {
			/// <summary>
			/// Handle of the Java inner class R$attr, read from Attr's own _members rather than
			/// R's. The $ in the JNI name is Java's binary naming for an inner class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Binding table for R$attr. Attr declares no resource constants, so this table, the
			/// peer overrides and the two constructors are all it carries.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cognex/dataman/sdk/R$attr", typeof (Attr));
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "<Pending>")]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification = "<Pending>")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Binds an existing R$attr reference, under the same ownership rules as R's wrapping
			/// constructor.
			/// </summary>
			internal Attr (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy 'DynamicallyAccessedMemberTypes.DefaultConstructor' in target method or type. The generic parameter of the source method or type does not have matching annotations.", Justification = "community/xamarin/xamarin-android#2010: https://github.com/dotnet/android/issues/2010")]
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Attr () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as in R: a handle set during base construction means the Java side
				// already exists, so no second object is made.
				if (Handle != global::System.IntPtr.Zero)
					return;

				// Same start, bind, finish order as in R, here for R$attr. Moving SetHandle after
				// FinishCreateInstance would leave the peer unbound while the Java constructor
				// runs.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		///  
		/// Java docs for <c>com.cognex.dataman.sdk.R.drawable</c>.
		/// </summary>
		/// <java-name>
		/// com/cognex/dataman/sdk/R$drawable
		/// </java-name>
		[global::Android.Runtime.Register ("com/cognex/dataman/sdk/R$drawable", DoNotGenerateAcw=true)]
		public sealed class Drawable : global::Java.Lang.Object {

			/// <java-name>
			/// ic_launcher
			/// </java-name>
			[global::Android.Runtime.Register ("ic_launcher")]
			public const int IcLauncher = (int) 2130837504;

			/// <summary>
			/// Class handle for R$drawable, taken from Drawable's own table, not from the outer R.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Binding table for R$drawable. IcLauncher above is a compile-time const, so callers
			/// get its value built in and never touch this table to read it. If the SDK's resource
			/// IDs change, those callers must be rebuilt to see the new value.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cognex/dataman/sdk/R$drawable", typeof (Drawable));
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "<Pending>")]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification = "<Pending>")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$drawable object; transfer decides who owns the passed reference.
			/// </summary>
			internal Drawable (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy 'DynamicallyAccessedMemberTypes.DefaultConstructor' in target method or type. The generic parameter of the source method or type does not have matching annotations.", Justification = "community/xamarin/xamarin-android#2010: https://github.com/dotnet/android/issues/2010")]
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Drawable () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips object creation when the base already bound a Java R$drawable to this
				// peer.
				if (Handle != global::System.IntPtr.Zero)
					return;

				// Start, SetHandle and Finish together build a new R$drawable with its no-argument
				// constructor, in the same order R uses.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		///  
		/// Java docs for <c>com.cognex.dataman.sdk.R.string</c>.
		/// </summary>
		/// <java-name>
		/// com/cognex/dataman/sdk/R$string
		/// </java-name>
		[global::Android.Runtime.Register ("com/cognex/dataman/sdk/R$string", DoNotGenerateAcw=true)]
		public sealed class String : global::Java.Lang.Object {

			/// <java-name>
			/// app_name
			/// </java-name>
			[global::Android.Runtime.Register ("app_name")]
			public const int AppName = (int) 2130903040;

			/// <summary>
			/// Class handle for R$string, resolved through this nested class's own _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Binding table for R$string. Inside R, the simple name String means this nested
			/// class, not System.String, so code added to R must write string or System.String to
			/// get the text type. AppName, like every constant here, is compiled into its callers.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cognex/dataman/sdk/R$string", typeof (String));
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "<Pending>")]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification = "<Pending>")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$string reference, with ownership given by transfer.
			/// </summary>
			internal String (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy 'DynamicallyAccessedMemberTypes.DefaultConstructor' in target method or type. The generic parameter of the source method or type does not have matching annotations.", Justification = "community/xamarin/xamarin-android#2010: https://github.com/dotnet/android/issues/2010")]
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe String () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// A bound handle means the Java object already exists, so constructing stops here.
				if (Handle != global::System.IntPtr.Zero)
					return;

				// Builds a new R$string with the "()V" constructor, keeping the start, bind,
				// finish order.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		///  
		/// Java docs for <c>com.cognex.dataman.sdk.R.style</c>.
		/// </summary>
		/// <java-name>
		/// com/cognex/dataman/sdk/R$style
		/// </java-name>
		[global::Android.Runtime.Register ("com/cognex/dataman/sdk/R$style", DoNotGenerateAcw=true)]
		public sealed class Style : global::Java.Lang.Object {

			/// <java-name>
			/// AppBaseTheme
			/// </java-name>
			[global::Android.Runtime.Register ("AppBaseTheme")]
			public const int AppBaseTheme = (int) 2130968576;

			/// <java-name>
			/// AppTheme
			/// </java-name>
			[global::Android.Runtime.Register ("AppTheme")]
			public const int AppTheme = (int) 2130968577;

			/// <summary>
			/// Class handle for R$style, taken from Style's own peer type.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Binding table for R$style, which holds the two theme IDs declared above. Reading
			/// AppBaseTheme or AppTheme needs neither this table nor a running Java VM, because
			/// both are const.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cognex/dataman/sdk/R$style", typeof (Style));
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "<Pending>")]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification = "<Pending>")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$style object, taking or leaving its reference as transfer says.
			/// </summary>
			internal Style (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy 'DynamicallyAccessedMemberTypes.DefaultConstructor' in target method or type. The generic parameter of the source method or type does not have matching annotations.", Justification = "community/xamarin/xamarin-android#2010: https://github.com/dotnet/android/issues/2010")]
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Style () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Stops when the base already bound a Java object, so that object is not replaced.
				if (Handle != global::System.IntPtr.Zero)
					return;

				// Creates the Java R$style and binds it before the "()V" constructor completes, as
				// the other nested classes do.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}
	}
}
