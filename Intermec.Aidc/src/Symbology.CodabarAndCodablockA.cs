/*
 * Lets C# code configure two barcode types in the Java scanning library by wrapping Java objects
 * in managed peers. Managed-to-Java calls go through JniPeerMembers: each method puts its
 * arguments in a stack-allocated JniArgumentValue array and invokes the Java method named by a
 * "name.(signature)" string. String arguments and results become JNI local references, which are
 * freed once used. Java-to-managed calls arrive at static n_ callbacks, reached through delegates
 * that the Get…Handler methods named in each Register attribute create and cache. Each callback
 * maps the JNI handle back to its managed peer and calls the virtual member, so managed overrides
 * take effect. Nested classes hold only int and sbyte option constants for the setters.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
	public partial class Symbology : global::Java.Lang.Object {

		public partial class Codabar : global::Java.Lang.Object {


			/// <summary>
			/// Java reaches this callback when setEnable runs on an object backed by a managed
			/// subclass. DoNotTransfer leaves the incoming handle with the Java caller. The value
			/// goes through the virtual SetEnable, so a managed override receives it.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// GetObject returns the managed peer already registered for this handle, and
				// builds a wrapper through the (IntPtr, JniHandleOwnership) constructor only when
				// none exists.
				global::Intermec.Aidc.Symbology.Codabar __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Codabar> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// setEnable takes one boolean, so one slot is enough; stackalloc keeps the array
				// off the managed heap, and it lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The string joins the Java method name and its JNI signature (Z for boolean, V
				// for void). It must match the Java method exactly, or the method lookup throws at
				// run time; _members caches the resolved method per string.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnable.(Z)V", this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// This connector is named in the Register attribute of SetLengthMode, and the runtime
			/// finds it by that string, so no C# code calls it. Renaming either side breaks the
			/// route from Java into managed code. CreateDelegate wraps n_SetLengthMode_I so managed
			/// exceptions are caught at the JNI boundary.
			/// </summary>
			static Delegate GetSetLengthMode_IHandler ()
			{
				// The field is null only before the first request; every later registration gets
				// the same cached delegate.
				if (cb_setLengthMode_I == null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLengthMode_I);
				return cb_setLengthMode_I;
			}

			/// <summary>
			/// The jint from Java reaches SetLengthMode unchanged; no range check is done on this
			/// side.
			/// </summary>
			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Intermec.Aidc.Symbology.Codabar __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Codabar> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Dispatch goes through the virtual member, so an override of SetLengthMode also
				// receives calls made from Java.
				__this.SetLengthMode (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar']/method[@name='setLengthMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0)
			{
				// No check is made on the argument; any int reaches Java. The values meant for it
				// are the LengthMode constants, so LengthMode.Length1MinimumLength2Maximum puts 2
				// in this slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// InvokeVirtualVoidMethod makes a virtual Java call when this object is exactly
				// Codabar, and a nonvirtual one for managed subclasses. An override that calls
				// base therefore reaches the Java body instead of looping back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLengthMode.(I)V", this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching as GetSetLengthMode_IHandler, here for setStartStopTransmit with
			/// the int-argument delegate shape.
			/// </summary>
			static Delegate GetSetStartStopTransmit_IHandler ()
			{
				if (cb_setStartStopTransmit_I == null)
					cb_setStartStopTransmit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStartStopTransmit_I);
				return cb_setStartStopTransmit_I;
			}

			/// <summary>
			/// Callback for Java calls to setStartStopTransmit on a managed-backed object; the int
			/// is passed on as is.
			/// </summary>
			static void n_SetStartStopTransmit_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Intermec.Aidc.Symbology.Codabar __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Codabar> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetStartStopTransmit (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar']/method[@name='setStartStopTransmit' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setStartStopTransmit", "(I)V", "GetSetStartStopTransmit_IHandler")]
			public virtual unsafe void SetStartStopTransmit (int p0)
			{
				// The StartStopTransmit constants are meant for this argument; for example,
				// StartStopTransmit.Dc1Dc2Dc3Dc4 places 4 in the single slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStartStopTransmit.(I)V", this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Boolean connectors use the _JniMarshal_PPZ_V shape (env pointer, object handle,
			/// boolean, void result), which must agree with the "(Z)V" signature in the Register
			/// attribute.
			/// </summary>
			static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
			{
				if (cb_setTransmitCheckDigitEnable_Z == null)
					cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTransmitCheckDigitEnable_Z);
				return cb_setTransmitCheckDigitEnable_Z;
			}

			/// <summary>
			/// Callback for Java calls to setTransmitCheckDigitEnable; the resolved peer receives
			/// the boolean through its virtual method.
			/// </summary>
			static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Codabar __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Codabar> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetTransmitCheckDigitEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar']/method[@name='setTransmitCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
			public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
			{
				// One boolean slot, matching "(Z)V"; the value is passed to Java unchanged.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTransmitCheckDigitEnable.(Z)V", this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the connector for setVerifyCheckDigitEnable the same way; only the first
			/// request creates a delegate.
			/// </summary>
			static Delegate GetSetVerifyCheckDigitEnable_ZHandler ()
			{
				if (cb_setVerifyCheckDigitEnable_Z == null)
					cb_setVerifyCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVerifyCheckDigitEnable_Z);
				return cb_setVerifyCheckDigitEnable_Z;
			}

			/// <summary>
			/// Callback for Java calls to setVerifyCheckDigitEnable; it works like the other
			/// boolean callbacks above.
			/// </summary>
			static void n_SetVerifyCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Codabar __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Codabar> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetVerifyCheckDigitEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar']/method[@name='setVerifyCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setVerifyCheckDigitEnable", "(Z)V", "GetSetVerifyCheckDigitEnable_ZHandler")]
			public virtual unsafe void SetVerifyCheckDigitEnable (bool p0)
			{
				// Builds the argument slot for setVerifyCheckDigitEnable; nothing is kept after
				// the call returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVerifyCheckDigitEnable.(Z)V", this, __args);
			}

			/// <summary>
			/// Per-class member table keyed to the JNI name of the nested Java class; the $
			/// separates outer and inner class names. Every InstanceMethods call in Codabar
			/// resolves and caches its method IDs here, so this name must match the Java class
			/// exactly. It is static readonly, so all Codabar instances share it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Codabar", typeof (global::Intermec.Aidc.Symbology.Codabar));
			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Concatenation']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Codabar$Concatenation", DoNotGenerateAcw=true)]
			public partial class Concatenation : global::Java.Lang.Object {


				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Concatenation']/field[@name='DISABLE']"
				[Register ("DISABLE")]
				public const int Disable = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Concatenation']/field[@name='TRANSMITE_CONCATE_OR_SINGLE']"
				[Register ("TRANSMITE_CONCATE_OR_SINGLE")]
				public const int TransmiteConcateOrSingle = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Concatenation']/field[@name='TRANSMITE_CONCAT_ONLY']"
				[Register ("TRANSMITE_CONCAT_ONLY")]
				public const int TransmiteConcatOnly = (int) 1;
				/// <summary>
				/// new hides the class_ref inherited from Java.Lang.Object, so code that names
				/// Concatenation.class_ref gets this nested Java class's handle. The handle comes
				/// from _members, not from a fresh lookup.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Returns this class's own member table, so operations in the Java.Lang.Object
				/// base resolve against the Concatenation Java class rather than a base class.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve Java API", Scope = "member")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Blocker Code Smell", "S2325:Methods and properties that don't access instance data should be static", Justification = "Required to preserve Java API", Scope = "member")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// ThresholdClass and ThresholdType tell the base class which Java class and
				/// managed type this binding stands for. Both come from _members, so they stay
				/// consistent with JniPeerMembers.
				/// </summary>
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

				/// <summary>
				/// The runtime uses this constructor when it wraps a Java object that already
				/// exists; transfer says whether the wrapper takes over javaReference or leaves it
				/// with the caller.
				/// </summary>
				protected Concatenation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// A Java inner class takes its enclosing instance as a hidden first constructor
				/// argument, so the single parameter is the Codabar that the new object belongs to.
				/// </summary>
				[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Codabar;)V", "")]
				public unsafe Concatenation (global::Intermec.Aidc.Symbology.Codabar __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// For Concatenation, GetType().DeclaringType is Codabar, so __id becomes
					// "(L…/Symbology$Codabar;)V", the same signature as the Register attribute
					// above.
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
					// A nonzero handle means Java created the object first and the runtime is now
					// activating its managed half. Creating a second Java object here would leave
					// two Java objects for one peer.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null __self becomes IntPtr.Zero, so Java receives null as the
						// enclosing instance.
						__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// StartCreateInstance gets the runtime type, so a managed subclass gets
						// its own Java class allocated. TransferLocalRef hands the returned local
						// reference to the wrapper. The handle is set before FinishCreateInstance
						// runs the Java constructor, so callbacks made during construction find
						// this managed peer.
						SetHandle (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps __self reachable until both JNI calls finish, so its handle cannot
						// be released while Java may still read it.
						global::System.GC.KeepAlive (__self);
					}
				}

				/// <summary>
				/// Member table for the Concatenation Java class. Its own constructor lookup goes
				/// through this table, not through Codabar's.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Codabar$Concatenation", typeof (global::Intermec.Aidc.Symbology.Codabar.Concatenation));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.ConcatenationMode']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Codabar$ConcatenationMode", DoNotGenerateAcw=true)]
			public partial class ConcatenationMode : global::Java.Lang.Object {


				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.ConcatenationMode']/field[@name='ABC']"
				[Register ("ABC")]
				public const int Abc = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.ConcatenationMode']/field[@name='NO_RESTRICTION']"
				[Register ("NO_RESTRICTION")]
				public const int NoRestriction = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.ConcatenationMode']/field[@name='SECOND_CODE_EQUALS_FIRST_CODE_START']"
				[Register ("SECOND_CODE_EQUALS_FIRST_CODE_START")]
				public const int SecondCodeEqualsFirstCodeStart = (int) 1;
				/// <summary>
				/// As const fields, NoRestriction 0, SecondCodeEqualsFirstCodeStart 1 and Abc 2 are
				/// copied into calling assemblies at compile time, so a caller keeps the old number
				/// until it is recompiled.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base class the ConcatenationMode member table, just as Concatenation
				/// does with its own.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve Java API", Scope = "member")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Blocker Code Smell", "S2325:Methods and properties that don't access instance data should be static", Justification = "Required to preserve Java API", Scope = "member")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Java class handle for this binding, read from the same table as JniPeerMembers.
				/// </summary>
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

				/// <summary>
				/// Wrapping constructor for an existing Java ConcatenationMode object; the
				/// ownership rules are the same as for Concatenation.
				/// </summary>
				protected ConcatenationMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Uses the same two-step construction as Concatenation. DeclaringType is again
				/// Codabar, so the signature is "(L…/Symbology$Codabar;)V".
				/// </summary>
				[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Codabar;)V", "")]
				public unsafe ConcatenationMode (global::Intermec.Aidc.Symbology.Codabar __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
					// Skips Java allocation when the runtime is activating a peer for an object
					// Java already made.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// Allocation and the Java constructor run as separate steps, so the handle
						// is registered before any Java code runs.
						SetHandle (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps the outer Codabar alive across the JNI calls that read its handle.
						global::System.GC.KeepAlive (__self);
					}
				}

				/// <summary>
				/// Member table keyed to ConcatenationMode's JNI class name.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Codabar$ConcatenationMode", typeof (global::Intermec.Aidc.Symbology.Codabar.ConcatenationMode));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Codabar$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {


				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = (sbyte) 64;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='CANCATENATION']"
				[Register ("CANCATENATION")]
				public const sbyte Cancatenation = (sbyte) 90;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='CHECK_DIGIT_TRANSMISSION']"
				[Register ("CHECK_DIGIT_TRANSMISSION")]
				public const sbyte CheckDigitTransmission = (sbyte) 84;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='CHECK_DIGIT_VERIFICATION']"
				[Register ("CHECK_DIGIT_VERIFICATION")]
				public const sbyte CheckDigitVerification = (sbyte) 76;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='CLSI_LIBRARY_SYSTEM']"
				[Register ("CLSI_LIBRARY_SYSTEM")]
				public const sbyte ClsiLibrarySystem = (sbyte) 89;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = (sbyte) 72;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='CONCATENATION_MODE']"
				[Register ("CONCATENATION_MODE")]
				public const sbyte ConcatenationMode = (sbyte) 91;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='LENGTH_1']"
				[Register ("LENGTH_1")]
				public const sbyte Length1 = (sbyte) 80;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='LENGTH_2']"
				[Register ("LENGTH_2")]
				public const sbyte Length2 = (sbyte) 81;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='LENGTH_3']"
				[Register ("LENGTH_3")]
				public const sbyte Length3 = (sbyte) 82;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='LENGTH_MODE']"
				[Register ("LENGTH_MODE")]
				public const sbyte LengthMode = (sbyte) 83;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='START_STOP_TRANSMISSION']"
				[Register ("START_STOP_TRANSMISSION")]
				public const sbyte StartStopTransmission = (sbyte) 88;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = unchecked ((sbyte) 192);
				/// <summary>
				/// Udsi above is written as 192 inside an unchecked cast because sbyte only holds
				/// -128 to 127; the cast wraps it to -64, which has the same bit pattern as the
				/// Java byte. All Fid values are sbyte so that they match Java's signed byte.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Member table for base-class operations on Fid objects.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve Java API", Scope = "member")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Blocker Code Smell", "S2325:Methods and properties that don't access instance data should be static", Justification = "Required to preserve Java API", Scope = "member")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Java class handle for Fid, taken from _members.
				/// </summary>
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

				/// <summary>
				/// Fid has only this protected constructor, so managed code cannot create one; its
				/// constants are read without an instance.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Member table keyed to Fid's JNI class name.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Codabar$Fid", typeof (global::Intermec.Aidc.Symbology.Codabar.Fid));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.LengthMode']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Codabar$LengthMode", DoNotGenerateAcw=true)]
			public partial class LengthMode : global::Java.Lang.Object {


				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.LengthMode']/field[@name='LENGTH_1_2_3_FIXED']"
				[Register ("LENGTH_1_2_3_FIXED")]
				public const int Length123Fixed = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.LengthMode']/field[@name='LENGTH_1_MINIMUM']"
				[Register ("LENGTH_1_MINIMUM")]
				public const int Length1Minimum = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.LengthMode']/field[@name='LENGTH_1_MINIMUM_LENGTH_2_MAXIMUM']"
				[Register ("LENGTH_1_MINIMUM_LENGTH_2_MAXIMUM")]
				public const int Length1MinimumLength2Maximum = (int) 2;
				/// <summary>
				/// Length1Minimum 0, Length123Fixed 1 and Length1MinimumLength2Maximum 2 are the
				/// values SetLengthMode expects; nothing enforces that range.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Member table for base-class operations on LengthMode.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve Java API", Scope = "member")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Blocker Code Smell", "S2325:Methods and properties that don't access instance data should be static", Justification = "Required to preserve Java API", Scope = "member")]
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

				/// <summary>
				/// Wraps an existing Java LengthMode object; transfer decides who owns the
				/// reference.
				/// </summary>
				protected LengthMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Inner-class constructor: the Codabar argument becomes Java's enclosing instance,
				/// and null is sent as IntPtr.Zero.
				/// </summary>
				[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Codabar;)V", "")]
				public unsafe LengthMode (global::Intermec.Aidc.Symbology.Codabar __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
					// Returns early during activation of a Java-created object.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// The subclass-aware allocation comes first; FinishCreateInstance then
						// runs the Java constructor with the same arguments.
						SetHandle (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps __self reachable until Java has finished with its handle.
						global::System.GC.KeepAlive (__self);
					}
				}

				/// <summary>
				/// Member table keyed to LengthMode's JNI class name.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Codabar$LengthMode", typeof (global::Intermec.Aidc.Symbology.Codabar.LengthMode));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.StartStopTransmit']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Codabar$StartStopTransmit", DoNotGenerateAcw=true)]
			public partial class StartStopTransmit : global::Java.Lang.Object {


				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.StartStopTransmit']/field[@name='A_B_C_D']"
				[Register ("A_B_C_D")]
				public const int ABCD = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.StartStopTransmit']/field[@name='DC1_DC2_DC3_DC4']"
				[Register ("DC1_DC2_DC3_DC4")]
				public const int Dc1Dc2Dc3Dc4 = (int) 4;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.StartStopTransmit']/field[@name='DISABLE']"
				[Register ("DISABLE")]
				public const int Disable = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar.StartStopTransmit']/field[@name='a_b_c_d_t_n_ASTERISK_e']"
				[Register ("a_b_c_d_t_n_ASTERISK_e")]
				public const int ABCDTNASTERISKE = (int) 3;
				/// <summary>
				/// Disable 0, ABCD 2, ABCDTNASTERISKE 3 and Dc1Dc2Dc3Dc4 4 are meant for
				/// SetStartStopTransmit; the declaration order does not follow the numbers.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Member table for base-class operations on StartStopTransmit.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve Java API", Scope = "member")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Blocker Code Smell", "S2325:Methods and properties that don't access instance data should be static", Justification = "Required to preserve Java API", Scope = "member")]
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

				/// <summary>
				/// Wrapping constructor that the runtime uses for existing Java objects.
				/// </summary>
				protected StartStopTransmit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// The outer Codabar is passed as the hidden first argument of the Java inner-class
				/// constructor.
				/// </summary>
				[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Codabar;)V", "")]
				public unsafe StartStopTransmit (global::Intermec.Aidc.Symbology.Codabar __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// The handle is set before the Java constructor runs, and the local
						// reference is taken over by the wrapper.
						SetHandle (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps the outer Codabar alive across the JNI calls.
						global::System.GC.KeepAlive (__self);
					}
				}

				/// <summary>
				/// Member table keyed to StartStopTransmit's JNI class name.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Codabar$StartStopTransmit", typeof (global::Intermec.Aidc.Symbology.Codabar.StartStopTransmit));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockA']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$CodablockA", DoNotGenerateAcw=true)]
		public partial class CodablockA : global::Java.Lang.Object {


			/// <summary>
			/// Cache for the getCodeMark connector. GetGetCodeMarkHandler fills it on first use,
			/// and it is then kept for the life of the process.
			/// </summary>
			static Delegate cb_getCodeMark;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the CodeMark getter; _JniMarshal_PP_L matches "()Ljava/lang/String;",
			/// which takes no arguments and returns an object.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Java gets a new local string reference built from the managed CodeMark value.
			/// Returning it passes the reference to the Java caller, so it is not deleted here.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.CodablockA __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CodablockA> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CodeMark);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setCodeMark connector, filled by the handler below.
			/// </summary>
			static Delegate cb_setCodeMark_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPL_V matches "(Ljava/lang/String;)V": one object argument and no
			/// result.
			/// </summary>
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Callback for Java calls to setCodeMark on a managed-backed CodablockA.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.CodablockA __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CodablockA> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer, because the incoming string reference belongs to the Java
				// caller's frame; only the text is copied into a managed string.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Goes through the virtual CodeMark setter, so an override sees the value Java
				// sent.
				__this.CodeMark = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockA']/method[@name='getCodeMark' and count(parameter)=0]"
			public virtual unsafe string CodeMark {
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					// The call returns a local reference. TransferLocalRef lets GetString delete
					// it after copying the characters, so repeated reads do not pile up local
					// references.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// The managed string has to become a Java string before it can be passed as
					// the argument.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setCodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						// This runs even if the Java call throws, so each set frees its local
						// reference; JNI limits how many a thread may hold at once.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cache for the isEnabled connector.
			/// </summary>
			static Delegate cb_isEnabled;
#pragma warning disable 0169
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Returns the managed IsEnabled value to Java as a JNI boolean.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.CodablockA __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CodablockA> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockA']/method[@name='isEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsEnabled {
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					// The property has only a getter, so it reports Java's state and never changes
					// it.
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabled.()Z", this, null);
					return __ret;
				}
			}

			/// <summary>
			/// Cache for the getUserDefinedSymbologyId connector.
			/// </summary>
			static Delegate cb_getUserDefinedSymbologyId;
#pragma warning disable 0169
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Like n_GetCodeMark, it hands Java a fresh local string reference built from the
			/// managed property.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.CodablockA __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CodablockA> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setUserDefinedSymbologyId connector.
			/// </summary>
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
				global::Intermec.Aidc.Symbology.CodablockA __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CodablockA> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// The incoming reference stays owned by Java; only its characters are copied.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setEnable connector, filled on first request by GetSetEnable_ZHandler.
			/// </summary>
			static Delegate cb_setEnable_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockA']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
			public virtual unsafe string UserDefinedSymbologyId {
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					// Reads the string and then frees the local reference, the same way the
					// CodeMark getter does.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					// The value is converted to a local Java string and freed in the finally block
					// below.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Each set frees its reference, even when the Java call fails.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates the boolean-argument connector once, the first time the runtime asks for it.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}
#pragma warning restore 0169
			/// <summary>
			/// Gives the base class the CodablockA member table, so its operations resolve against
			/// this Java class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve Java API", Scope = "member")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Blocker Code Smell", "S2325:Methods and properties that don't access instance data should be static", Justification = "Required to preserve Java API", Scope = "member")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reads the CodablockA Java class handle from _members.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Java class handle for the base class, read from the same table as JniPeerMembers.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type this binding stands for, as recorded in _members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor here wraps an existing Java CodablockA object; transfer decides
			/// whether the wrapper owns javaReference.
			/// </summary>
			protected CodablockA (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$CodablockA", typeof (CodablockA));

			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.CodablockA __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CodablockA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEnable (p0);
			}

			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
	}
}
