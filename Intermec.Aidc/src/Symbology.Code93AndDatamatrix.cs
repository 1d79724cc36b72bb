/*
 * Gives C# access to a Java barcode-reader library's per-symbology settings: for each barcode
 * type, a nested class forwards property and method calls through JNI to the Java method of the
 * same role. Outbound calls go through a static JniPeerMembers table per class, which resolves and
 * caches Java method IDs from the name-plus-signature strings. Strings are turned into Java
 * strings only for the call, and the temporary local references are released afterwards. The
 * reverse path runs when Java calls one of these methods on an object backed by a managed
 * subclass. The Register attribute names a static connector that builds and caches a delegate to
 * an n_ method, and that method finds the managed wrapper for the Java handle and calls the
 * virtual member. The nested Fid and LengthMode classes hold constants that mirror Java fields and
 * are passed to the setters as plain numbers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	/// <java-name>
	/// com/intermec/aidc/Symbology
	/// </java-name>
	public partial class Symbology : global::Java.Lang.Object {

		/// <java-name>
		/// com/intermec/aidc/Symbology$Code93
		/// </java-name>
		public partial class Code93 : global::Java.Lang.Object {
			/// <summary>
			/// One member table per wrapped Java class, keyed by its JNI class name; every Invoke
			/// call in Code93 looks up and caches the Java method ID here, so the class string must
			/// match the Java class exactly or the first call fails to resolve.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code93", typeof (Code93));

			/// <java-name>
			/// getCodeMark
			/// </java-name>
			public virtual unsafe string CodeMark {
				// The three Register values are the Java method name, its JNI signature and the
				// name of the static connector the runtime looks up by name when Java needs to
				// call back into an override of this getter.
				[global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					// The id is "name.signature"; "()Ljava/lang/String;" means no arguments and a
					// java.lang.String result, and it must match the Java declaration or method
					// lookup fails at run time.
					const string __id = "getCodeMark.()Ljava/lang/String;";
					// The result comes back as a JNI local reference to the Java string, not yet a
					// .NET string.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the local reference to GetString, which copies the
					// characters into a .NET string and releases the reference, so nothing leaks
					// when the getter is called repeatedly in a loop.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// Creates a Java string copy of the managed value as a local reference that
					// this setter owns and must free.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						// A one-slot argument buffer on the stack, which is why the property is
						// marked unsafe; the slot order must follow the JNI signature.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setCodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Runs even if the Java setter throws, so the temporary Java string is
						// released on both the success and failure paths.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector named in the Register attribute: it builds the JNI-callable delegate on
			/// first use and then returns the cached one, so repeated registrations reuse a single
			/// delegate instance.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Entry point when Java calls isEnabled on a Java object whose peer is a managed
			/// subclass; jnienv and native__this arrive as raw pointers from the JNI call.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because native__this belongs to the calling JNI frame; the wrapper
				// lookup must not take ownership of or delete it.
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Goes through the virtual managed property, so a subclass override runs; if the
				// subclass calls base, the base getter calls back into Java.
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			/// <java-name>
			/// isEnabled
			/// </java-name>
			public virtual unsafe bool IsEnabled {
				// Get-only property: reading state comes from isEnabled, while changing it goes
				// through SetEnable(bool) further down.
				[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					// The Java boolean comes back already converted to a .NET bool, so no
					// reference needs releasing.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

#pragma warning disable 0169
			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 == null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength1);
				return cb_getLength1;
			}

			/// <summary>
			/// Java passes an int and gets the managed Length1 value back as a plain int, with no
			/// conversion or range check in between.
			/// </summary>
			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Length1;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I == null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength1_I);
				return cb_setLength1_I;
			}

			/// <summary>
			/// p0 is the raw Java int argument; assigning it to the property lets a managed
			/// override of the setter see the value Java passed.
			/// </summary>
			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Length1 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// <para>Returns the length1.</para>
			/// </summary>
			/// <returns>
			/// <para>the length1.</para>
			/// </returns>
			/// <java-name>
			/// getLength1
			/// </java-name>
			public virtual unsafe int Length1 {
				// Reads and writes the first length value kept by the Java object; its meaning
				// depends on the length mode chosen through SetLengthMode.
				[global::Android.Runtime.Register ("getLength1", "()I", "GetGetLength1Handler")]
				get {
					const string __id = "getLength1.()I";
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
				[global::Android.Runtime.Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
				set {
					// Signature "(I)V" is one Java int in and nothing back; any C# int, negative
					// values included, is passed unchanged because the wrapper does no validation.
					const string __id = "setLength1.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The value is written into the Java object at once; nothing is buffered on
					// the managed side, so a later getter call reads it back from Java.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

#pragma warning disable 0169
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 == null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength2);
				return cb_getLength2;
			}

			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Length2;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I == null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength2_I);
				return cb_setLength2_I;
			}

			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Length2 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// <para>Returns the length2.</para>
			/// </summary>
			/// <returns>
			/// <para>the length2.</para>
			/// </returns>
			/// <java-name>
			/// getLength2
			/// </java-name>
			public virtual unsafe int Length2 {
				// Second length value, marshalled exactly as Length1 but through
				// getLength2/setLength2.
				[global::Android.Runtime.Register ("getLength2", "()I", "GetGetLength2Handler")]
				get {
					const string __id = "getLength2.()I";
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
				[global::Android.Runtime.Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
				set {
					const string __id = "setLength2.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

#pragma warning disable 0169
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 == null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength3);
				return cb_getLength3;
			}

			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Length3;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I == null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength3_I);
				return cb_setLength3_I;
			}

			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Length3 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// <para>Returns the length3.</para>
			/// </summary>
			/// <returns>
			/// <para>the length3.</para>
			/// </returns>
			/// <java-name>
			/// getLength3
			/// </java-name>
			public virtual unsafe int Length3 {
				// Third length value, same pattern as Length1 and Length2 through
				// getLength3/setLength3.
				[global::Android.Runtime.Register ("getLength3", "()I", "GetGetLength3Handler")]
				get {
					const string __id = "getLength3.()I";
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
				[global::Android.Runtime.Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
				set {
					const string __id = "setLength3.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

#pragma warning disable 0169
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The managed string is copied into a new Java string whose local reference is the
				// return value to Java, so it is deliberately not deleted here.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The argument reference belongs to the caller, so GetString copies it with
				// DoNotTransfer and leaves freeing it to the JNI frame.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// A string identifier stored by the Java object for this symbology, marshalled like
			/// CodeMark: the getter copies and frees the returned Java string, and the setter frees
			/// its temporary one in finally.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// <para>Gets the length mode of the symbology.</para>
			/// </summary>
			/// <returns>
			/// <para>the length mode of the symbology.</para>
			/// </returns>
			/// <java-name>
			/// getLengthMode
			/// </java-name>
			[global::Android.Runtime.Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				// Returns the raw int from Java; compare it with the LengthMode constants, e.g. a
				// result of 2 equals LengthMode.Length1MinimumLength2Maximum.
				const string __id = "getLengthMode.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

#pragma warning disable 0169
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode == null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthMode);
				return cb_getLengthMode;
			}

			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Calls the virtual method rather than Java directly, so a managed override
				// answers Java's call.
				return __this.GetLengthMode ();
			}
#pragma warning restore 0169

			/// <java-name>
			/// setEnable
			/// </java-name>
			[global::Android.Runtime.Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// "(Z)V" takes one Java boolean; the bool is packed into the argument slot and the
				// Java method decides what enabling does.
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// <para>Sets the length mode of the symbology.</para>
			/// </summary>
			/// <java-name>
			/// setLengthMode
			/// </java-name>
			[global::Android.Runtime.Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0)
			{
				// Sends the mode as a plain int, e.g. SetLengthMode(LengthMode.Length123Fixed)
				// passes 1; the wrapper accepts any int, so pass one of the LengthMode constants.
				const string __id = "setLengthMode.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetLengthMode_IHandler ()
			{
				if (cb_setLengthMode_I == null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLengthMode_I);
				return cb_setLengthMode_I;
			}

			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards Java's int unchanged to the virtual managed method.
				__this.SetLengthMode (p0);
			}
#pragma warning restore 0169

			/// <java-name>
			/// com/intermec/aidc/Symbology$Code93$Fid
			/// </java-name>
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Code93$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {
				/// <summary>
				/// Compile-time copies of Java constant fields, registered by their Java names;
				/// being const, they are inlined into callers and reading them makes no JNI call.
				/// </summary>
				[global::Android.Runtime.Register ("ACTIVATION")]
				public const sbyte Activation = (sbyte) 64;

				[global::Android.Runtime.Register ("CODE_MARK")]
				public const sbyte CodeMark = (sbyte) 72;

				[global::Android.Runtime.Register ("LENGTH_1")]
				public const sbyte Length1 = (sbyte) 80;

				[global::Android.Runtime.Register ("LENGTH_2")]
				public const sbyte Length2 = (sbyte) 81;

				[global::Android.Runtime.Register ("LENGTH_3")]
				public const sbyte Length3 = (sbyte) 82;

				[global::Android.Runtime.Register ("LENGTH_MODE")]
				public const sbyte LengthMode = (sbyte) 83;

				/// <summary>
				/// Declared as sbyte to match Java's signed byte, which is why this constant is
				/// negative while its siblings are positive; compare it as sbyte, not byte.
				/// </summary>
				[global::Android.Runtime.Register ("UDSI")]
				public const sbyte Udsi = (sbyte) -64;

				/// <summary>
				/// Hides the base class_ref and returns this class's Java class handle, taken from
				/// the member table.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Member table for the Fid Java class; Fid wraps no Java methods, so it serves
				/// only the overrides below.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code93$Fid", typeof (Fid));
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					// Lets the base Java.Lang.Object look up methods against the Fid Java class
					// instead of java.lang.Object.
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get {
						// Reports the Java class handle of this binding to the base object; it
						// comes from the same member table as class_ref.
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get {
						// Reports the managed type registered with the member table, here
						// typeof(Fid).
						return _members.ManagedPeerType;
					}
				}

				/// <summary>
				/// Used by the runtime to wrap an existing Java Fid instance when one reaches
				/// managed code; ownership of the handle follows the transfer argument.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}


			/// <java-name>
			/// com/intermec/aidc/Symbology$Code93$LengthMode
			/// </java-name>
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Code93$LengthMode", DoNotGenerateAcw=true)]
			public partial class LengthMode : global::Java.Lang.Object {
				/// <summary>
				/// The Java field values are 0 = Length1Minimum, 1 = Length123Fixed and 2 =
				/// Length1MinimumLength2Maximum; they are what GetLengthMode returns and
				/// SetLengthMode expects.
				/// </summary>
				[global::Android.Runtime.Register ("LENGTH_1_2_3_FIXED")]
				public const int Length123Fixed = (int) 1;

				[global::Android.Runtime.Register ("LENGTH_1_MINIMUM")]
				public const int Length1Minimum = (int) 0;

				[global::Android.Runtime.Register ("LENGTH_1_MINIMUM_LENGTH_2_MAXIMUM")]
				public const int Length1MinimumLength2Maximum = (int) 2;

				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Member table for the LengthMode Java class, used by the constructor below to
				/// find and run the Java constructor.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code93$LengthMode", typeof (LengthMode));
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get {
						return _members.ManagedPeerType;
					}
				}

				/// <summary>
				/// Wraps an existing Java LengthMode instance without creating a new one.
				/// </summary>
				protected LengthMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code93.LengthMode']/constructor[@name='Symbology.Code93.LengthMode' and count(parameter)=1 and parameter[1][@type='com.intermec.aidc.Symbology.Code93']]"
				[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Code93;)V", "")]
				public unsafe LengthMode (global::Intermec.Aidc.Symbology.Code93 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Java inner classes take their enclosing instance as a hidden first
					// constructor argument, so the signature is built from the declaring type's
					// JNI name: "(L" + that name + ";)V".
					string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
					// A handle is already set when the peer was created earlier, such as during
					// activation from Java, so no second Java object is made.
					if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
						return;


					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null enclosing object is sent as a null Java reference; otherwise the
						// Code93 wrapper's handle is passed.
						__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// Allocates the Java object first, so the managed wrapper can own the
						// handle before the Java constructor body runs.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
						// Takes ownership of the new local reference and binds it to this wrapper
						// before FinishCreateInstance runs the constructor.
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps the Code93 wrapper reachable until the JNI calls that use its
						// handle have finished, so it cannot be collected and its handle released
						// in the middle of construction.
						global::System.GC.KeepAlive (__self);
					}
				}
			}

		}


		/// <java-name>
		/// com/intermec/aidc/Symbology$Datamatrix
		/// </java-name>
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Datamatrix", DoNotGenerateAcw=true)]
		public partial class Datamatrix : global::Java.Lang.Object {
			/// <summary>
			/// Returns the Datamatrix Java class handle from the member table; the same pattern as
			/// in Fid and LengthMode.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java Datamatrix object handed to managed code; instances are
			/// obtained from Java rather than constructed here.
			/// </summary>
			protected Datamatrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Caches the callback delegate so GetGetCodeMarkHandler builds it only once per
			/// process.
			/// </summary>
			static Delegate cb_getCodeMark;
#pragma warning disable 0169
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The new Java string is returned to Java as its result, so its reference is not
				// freed here.
				return JNIEnv.NewString (__this.CodeMark);
			}
#pragma warning restore 0169

			static Delegate cb_setCodeMark_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies Java's string argument without taking ownership, then calls the virtual
				// setter so a managed override receives it.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Code mark string of the Java object; the getter frees the returned local reference,
			/// and the setter frees its temporary Java string in finally even when Java throws.
			/// </summary>
			public virtual unsafe string CodeMark {
				[global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setCodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static Delegate cb_isEnabled;
#pragma warning disable 0169
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Goes through the virtual property, so a managed subclass answers Java's
				// isEnabled call.
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// <para>Returns whether Datamatrix is enabled or not.</para>
			/// </summary>
			/// <returns>
			/// <para>Whether Datamatrix is enabled or not. Returns true if the feature is enabled, false otherwise.</para>
			/// </returns>
			/// <java-name>
			/// isEnabled
			/// </java-name>
			public virtual unsafe bool IsEnabled {
				// Reads the enable state straight from Java on every access; nothing is cached in
				// managed code.
				[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Delegate cache for the isMirroredLabelsEnabled callback, filled on first use.
			/// </summary>
			static Delegate cb_isMirroredLabelsEnabled;
#pragma warning disable 0169
			static Delegate GetIsMirroredLabelsEnabledHandler ()
			{
				if (cb_isMirroredLabelsEnabled == null)
					cb_isMirroredLabelsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMirroredLabelsEnabled);
				return cb_isMirroredLabelsEnabled;
			}

			static bool n_IsMirroredLabelsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards to the virtual property so an override decides the answer Java
				// receives.
				return __this.IsMirroredLabelsEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// <para>Returns whether mirrored labels is enabled or not.</para>
			/// </summary>
			/// <returns>
			/// <para>Whether mirrored labels is enabled or not. Returns true if the feature is enabled, false otherwise.</para>
			/// </returns>
			/// <java-name>
			/// isMirroredLabelsEnabled
			/// </java-name>
			public virtual unsafe bool IsMirroredLabelsEnabled {
				// Read-only query of Java's mirrored-label setting; it is changed through the
				// SetMirroredLabelsEnable callback path.
				[global::Android.Runtime.Register ("isMirroredLabelsEnabled", "()Z", "GetIsMirroredLabelsEnabledHandler")]
				get {
					const string __id = "isMirroredLabelsEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Delegate cache for the isStructuredAppendEnabled callback.
			/// </summary>
			static Delegate cb_isStructuredAppendEnabled;
#pragma warning disable 0169
			static Delegate GetIsStructuredAppendEnabledHandler ()
			{
				if (cb_isStructuredAppendEnabled == null)
					cb_isStructuredAppendEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStructuredAppendEnabled);
				return cb_isStructuredAppendEnabled;
			}

			static bool n_IsStructuredAppendEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the managed property value to Java as a JNI boolean.
				return __this.IsStructuredAppendEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// <para>Returns whether Structured Append is enabled or not.</para>
			/// </summary>
			/// <returns>
			/// <para>Whether Structured Append is enabled or not. Returns true if the feature is enabled, false otherwise.</para>
			/// </returns>
			/// <java-name>
			/// isStructuredAppendEnabled
			/// </java-name>
			public virtual unsafe bool IsStructuredAppendEnabled {
				// Each read calls Java's isStructuredAppendEnabled, so the value reflects the Java
				// object's current state.
				[global::Android.Runtime.Register ("isStructuredAppendEnabled", "()Z", "GetIsStructuredAppendEnabledHandler")]
				get {
					const string __id = "isStructuredAppendEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Delegate cache for the header-transmission query callback.
			/// </summary>
			static Delegate cb_isStructuredAppendHeaderTransmissionEnabled;
#pragma warning disable 0169
			static Delegate GetIsStructuredAppendHeaderTransmissionEnabledHandler ()
			{
				if (cb_isStructuredAppendHeaderTransmissionEnabled == null)
					cb_isStructuredAppendHeaderTransmissionEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStructuredAppendHeaderTransmissionEnabled);
				return cb_isStructuredAppendHeaderTransmissionEnabled;
			}

			static bool n_IsStructuredAppendHeaderTransmissionEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards to the virtual property, so a managed override decides the answer Java
				// receives.
				return __this.IsStructuredAppendHeaderTransmissionEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// <para>Returns whether Structured Append Header Transmission is enabled or not.</para>
			/// </summary>
			/// <returns>
			/// <para>Whether Structured Append Header Transmission is enabled or not. Returns true if the feature is enabled, false otherwise.</para>
			/// </returns>
			/// <java-name>
			/// isStructuredAppendHeaderTransmissionEnabled
			/// </java-name>
			public virtual unsafe bool IsStructuredAppendHeaderTransmissionEnabled {
				// Same boolean pattern as the other Is properties, reading Java's
				// isStructuredAppendHeaderTransmissionEnabled.
				[global::Android.Runtime.Register ("isStructuredAppendHeaderTransmissionEnabled", "()Z", "GetIsStructuredAppendHeaderTransmissionEnabledHandler")]
				get {
					const string __id = "isStructuredAppendHeaderTransmissionEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Delegate caches for the user-defined identifier callbacks follow; each is created on
			/// first request.
			/// </summary>
			static Delegate cb_getUserDefinedSymbologyId;
#pragma warning disable 0169
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the managed identifier into a new Java string, which Java receives as its
				// return value.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The argument string is copied with DoNotTransfer, so the reference stays owned
				// by the calling JNI frame.
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Caches the setEnable callback delegate.
			/// </summary>
			static Delegate cb_setEnable_Z;
#pragma warning disable 0169
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Java's boolean argument reaches the managed SetEnable unchanged, so an override
				// sees the requested state.
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Caches the delegate for the mirrored-label setter callback.
			/// </summary>
			static Delegate cb_setMirroredLabelsEnable_Z;
#pragma warning disable 0169
			static Delegate GetSetMirroredLabelsEnable_ZHandler ()
			{
				if (cb_setMirroredLabelsEnable_Z == null)
					cb_setMirroredLabelsEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMirroredLabelsEnable_Z);
				return cb_setMirroredLabelsEnable_Z;
			}

			static void n_SetMirroredLabelsEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards Java's boolean to the managed SetMirroredLabelsEnable, so an override
				// sees the requested state.
				__this.SetMirroredLabelsEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Caches the delegate for the structured-append setter callback.
			/// </summary>
			static Delegate cb_setStructuredAppendEnable_Z;
#pragma warning disable 0169
			static Delegate GetSetStructuredAppendEnable_ZHandler ()
			{
				if (cb_setStructuredAppendEnable_Z == null)
					cb_setStructuredAppendEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStructuredAppendEnable_Z);
				return cb_setStructuredAppendEnable_Z;
			}

			static void n_SetStructuredAppendEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards Java's boolean to the managed SetStructuredAppendEnable.
				__this.SetStructuredAppendEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Caches the delegate for the header-transmission setter callback.
			/// </summary>
			static Delegate cb_setStructuredAppendHeaderTransmissionEnable_Z;
#pragma warning disable 0169
			static Delegate GetSetStructuredAppendHeaderTransmissionEnable_ZHandler ()
			{
				if (cb_setStructuredAppendHeaderTransmissionEnable_Z == null)
					cb_setStructuredAppendHeaderTransmissionEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStructuredAppendHeaderTransmissionEnable_Z);
				return cb_setStructuredAppendHeaderTransmissionEnable_Z;
			}

			static void n_SetStructuredAppendHeaderTransmissionEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards Java's boolean to the managed
				// SetStructuredAppendHeaderTransmissionEnable.
				__this.SetStructuredAppendHeaderTransmissionEnable (p0);
			}
#pragma warning restore 0169

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Datamatrix", typeof (Datamatrix));

			public virtual unsafe string UserDefinedSymbologyId {
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			[Register ("setMirroredLabelsEnable", "(Z)V", "GetSetMirroredLabelsEnable_ZHandler")]
			public virtual unsafe void SetMirroredLabelsEnable (bool p0)
			{
				const string __id = "setMirroredLabelsEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			[Register ("setStructuredAppendEnable", "(Z)V", "GetSetStructuredAppendEnable_ZHandler")]
			public virtual unsafe void SetStructuredAppendEnable (bool p0)
			{
				const string __id = "setStructuredAppendEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			[Register ("setStructuredAppendHeaderTransmissionEnable", "(Z)V", "GetSetStructuredAppendHeaderTransmissionEnable_ZHandler")]
			public virtual unsafe void SetStructuredAppendHeaderTransmissionEnable (bool p0)
			{
				const string __id = "setStructuredAppendHeaderTransmissionEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

	}
}
