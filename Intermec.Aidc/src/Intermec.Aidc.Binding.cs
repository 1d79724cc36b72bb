/*
 * Lets managed code set a scanner's Code 39 and Code 93 options by forwarding calls across JNI to
 * the matching Java objects. Each Code39 setter wraps its argument in a JniArgumentValue and
 * invokes the Java method through the shared static _members table. A static n_ callback, reached
 * through a lazily cached delegate that the Register attribute names, carries calls from Java back
 * onto the virtual managed method. The nested classes hold constants and peer plumbing, and most
 * of them are constructed from a live Code39 because their Java constructor takes the outer
 * object. Code93 passes its code mark to and from Java through a getter and setter callback pair.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Intermec.Aidc {

public partial class Symbology : global::Java.Lang.Object {
	public partial class Code39 : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setTransmitCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
		public virtual unsafe void SetTransmitCheckDigitEnable(bool p0)
		{
			// The key is the Java method name, a dot, then its JNI signature. (Z)V means one
			// boolean in and void out. _members uses this string to look up and cache the Java
			// method ID, so it must match the Register attribute above exactly.
			const string __id = "setTransmitCheckDigitEnable.(Z)V";
			// The argument sits in a stack local because the invocation takes a pointer to it,
			// which is why the method is marked unsafe. The C# bool is passed as a JNI boolean.
			var native_p0 = new global::Java.Interop.JniArgumentValue(p0);
			// Java.Interop makes a virtual Java call only when this is exactly the bound Code39
			// type. For a managed subclass it calls the Java Code39 implementation non-virtually,
			// so an override that calls base does not loop back into itself through
			// n_SetTransmitCheckDigitEnable_Z.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, &native_p0);
		}
		/// <summary>
		/// This connector is named in the Register attribute. The runtime calls it when a managed
		/// subclass overrides the setter, to get the native callback that Java will invoke.
		/// </summary>
		static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
		{
			// The wrapped delegate is built on first request and kept in a static field. Later
			// registrations reuse the same instance, and the delegate stays reachable for as long
			// as Java may call it.
			if (cb_setTransmitCheckDigitEnable_Z == null)
				cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTransmitCheckDigitEnable_Z);
			return cb_setTransmitCheckDigitEnable_Z;
		}

		/// <summary>
		/// Java reaches this entry point through the delegate. jnienv and native__this are raw JNI
		/// pointers, and the boolean arrives already converted to a C# bool.
		/// </summary>
		static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Finds the managed peer for the Java object. DoNotTransfer is used because the
			// reference belongs to the JNI caller and must not be released here. The ! only
			// suppresses the nullable warning and does not check the result.
			global::Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual managed setter, so a managed override receives a call that started
			// in Java.
			__this.SetTransmitCheckDigitEnable (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setUnconventionalCode39Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register("setUnconventionalCode39Enable", "(Z)V", "GetSetUnconventionalCode39Enable_ZHandler")]
		public virtual unsafe void SetUnconventionalCode39Enable(bool p0)
		{
			// Same pattern as the transmit setter: the id pairs setUnconventionalCode39Enable with
			// (Z)V, one boolean in and nothing out, and must match the Register attribute.
			const string __id = "setUnconventionalCode39Enable.(Z)V";
			var native_p0 = new global::Java.Interop.JniArgumentValue(p0);
			// The call takes the same virtual or non-virtual path as the other setters, depending
			// on whether this is a managed subclass.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, &native_p0);
		}
		static Delegate GetSetUnconventionalCode39Enable_ZHandler ()
		{
			// Builds the callback delegate for setUnconventionalCode39Enable once and caches it,
			// like the other connectors.
			if (cb_setUnconventionalCode39Enable_Z == null)
				cb_setUnconventionalCode39Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUnconventionalCode39Enable_Z);
			return cb_setUnconventionalCode39Enable_Z;
		}

		static void n_SetUnconventionalCode39Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Resolves the managed peer without taking ownership of the caller's JNI reference.
			// The bool is then forwarded to the virtual setter on the next line.
			global::Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUnconventionalCode39Enable (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39']/method[@name='setVerifyCheckDigit' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register("setVerifyCheckDigit", "(I)V", "GetSetVerifyCheckDigit_IHandler")]
		public virtual unsafe void SetVerifyCheckDigit(int p0)
		{
			// (I)V marks a single int parameter, so this setter takes an int rather than a bool.
			// The VerifyCheckDigit class below holds int constants 0 through 3 whose names match
			// this setter.
			const string __id = "setVerifyCheckDigit.(I)V";
			// The int is passed unchanged and the managed side does no range check, so any value,
			// such as 7, reaches Java as is.
			var native_p0 = new global::Java.Interop.JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, &native_p0);
		}
		/// <summary>
		/// The cast picks the delegate type whose shape matches n_SetVerifyCheckDigit_I: two IntPtr
		/// and an int, returning nothing.
		/// </summary>
		static Delegate GetSetVerifyCheckDigit_IHandler ()
		{
			if (cb_setVerifyCheckDigit_I == null)
				cb_setVerifyCheckDigit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVerifyCheckDigit_I);
			return cb_setVerifyCheckDigit_I;
		}

		/// <summary>
		/// Java-side entry for setVerifyCheckDigit. The int arrives as a plain value and needs no
		/// conversion, unlike string arguments.
		/// </summary>
		static void n_SetVerifyCheckDigit_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual setter, so a managed override sees the value Java passed.
			__this.SetVerifyCheckDigit (p0);
		}


		/// <summary>
		/// There is one shared member table per bound Java class. It is keyed by the JNI class
		/// name, with $ separating nested classes, and paired with the managed type. All three
		/// setters look up and cache their method IDs here, so the name must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code39", typeof (global::Intermec.Aidc.Symbology.Code39));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']"
		[global::Android.Runtime.Register("com/intermec/aidc/Symbology$Code39$Fid", DoNotGenerateAcw = true)]
		public partial class Fid : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='ACCEPTED_START_CHARACTER']"
			[Register ("ACCEPTED_START_CHARACTER")]
			public const sbyte AcceptedStartCharacter = (sbyte) 89;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='ACTIVATION']"
			[Register ("ACTIVATION")]
			public const sbyte Activation = (sbyte) 64;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='CHECK_DIGIT_TRANSMISSION']"
			[Register ("CHECK_DIGIT_TRANSMISSION")]
			public const sbyte CheckDigitTransmission = (sbyte) 84;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='CHECK_DIGIT_VERIFICATION']"
			[Register ("CHECK_DIGIT_VERIFICATION")]
			public const sbyte CheckDigitVerification = (sbyte) 76;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='CODE_MARK']"
			[Register ("CODE_MARK")]
			public const sbyte CodeMark = (sbyte) 72;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='FULL_ASCII_CONVERSION']"
			[Register ("FULL_ASCII_CONVERSION")]
			public const sbyte FullAsciiConversion = (sbyte) 90;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='LENGTH_1']"
			[Register ("LENGTH_1")]
			public const sbyte Length1 = (sbyte) 80;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='LENGTH_2']"
			[Register ("LENGTH_2")]
			public const sbyte Length2 = (sbyte) 81;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='LENGTH_3']"
			[Register ("LENGTH_3")]
			public const sbyte Length3 = (sbyte) 82;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='LENGTH_MODE']"
			[Register ("LENGTH_MODE")]
			public const sbyte LengthMode = (sbyte) 83;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='READING_RANGE']"
			[Register ("READING_RANGE")]
			public const sbyte ReadingRange = (sbyte) 71;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='TRIOPTIC_READING_TOLERANCE']"
			[Register ("TRIOPTIC_READING_TOLERANCE")]
			public const sbyte TriopticReadingTolerance = (sbyte) 79;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='TRIOPTIC_START_STOP_TRANSMISSION']"
			[Register ("TRIOPTIC_START_STOP_TRANSMISSION")]
			public const sbyte TriopticStartStopTransmission = (sbyte) 88;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='UDSI']"
			[Register ("UDSI")]
			public const sbyte Udsi = (sbyte) -64;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.Fid']/field[@name='UNCONVENTIONAL']"
			[Register ("UNCONVENTIONAL")]
			public const sbyte Unconventional = (sbyte) 67;

			/// <summary>
			/// Returns the raw JNI handle of the Fid Java class, read from its own peer table. The
			/// new modifier hides the inherited class_ref so that this type reports Fid's class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for the Fid Java class. Fid's values are C# const fields compiled into
			/// callers, so they are never read through this table; it serves the peer overrides
			/// below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code39$Fid", typeof (global::Intermec.Aidc.Symbology.Code39.Fid));

			/// <summary>
			/// Java.Lang.Object uses this table for any member access on an Fid instance.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the Java class and managed type that this
			/// binding stands for. The binding infrastructure compares them against an object's
			/// actual type when choosing between virtual and non-virtual Java calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this constructor to wrap a Java Fid object that already exists.
			/// transfer says whether the wrapper takes over the given reference.
			/// </summary>
			protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.FullAsciiConversion']"
		[global::Android.Runtime.Register("com/intermec/aidc/Symbology$Code39$FullAsciiConversion", DoNotGenerateAcw = true)]
		public partial class FullAsciiConversion : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.FullAsciiConversion']/field[@name='DISABLE']"
			[Register ("DISABLE")]
			public const int Disable = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.FullAsciiConversion']/field[@name='ENABLE']"
			[Register ("ENABLE")]
			public const int Enable = (int) 1;

			/// <summary>
			/// Same handle lookup as in Fid, here for the FullAsciiConversion Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// FullAsciiConversion's own table; the public constructor below looks up its Java
			/// constructor here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code39$FullAsciiConversion", typeof (global::Intermec.Aidc.Symbology.Code39.FullAsciiConversion));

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
			/// Wraps an existing Java object. The public constructor below creates a new Java
			/// object instead.
			/// </summary>
			protected FullAsciiConversion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.FullAsciiConversion']/constructor[@name='Symbology.Code39.FullAsciiConversion' and count(parameter)=1 and parameter[1][@type='Intermec.Aidc.Symbology.Code39']]"
			[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Code39;)V", "")]
			public unsafe FullAsciiConversion (global::Intermec.Aidc.Symbology.Code39 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Builds the JNI constructor signature from the enclosing type. For a Code39 outer
				// type it becomes "(Lcom/intermec/aidc/Symbology$Code39;)V", meaning one Code39
				// argument, because a Java inner class constructor takes its outer instance first.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				// The base was given IntPtr.Zero, so a nonzero Handle means the runtime has
				// already attached a Java object while constructing this peer. In that case no
				// second Java instance is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A null __self becomes a JNI null reference. Otherwise the outer object's
					// existing handle is passed, without creating a new reference.
					var native___self = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// Returns a reference to a new Java object for this object's runtime type.
					// Construction is not complete until FinishCreateInstance runs.
					var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), &native___self);
					// TransferLocalRef hands the local reference to this peer, which keeps its own
					// reference and releases the local one. This lets the handle outlive the
					// current JNI frame, and it must happen before FinishCreateInstance.
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction with the same signature and argument, now that this
					// peer is bound to the Java object.
					_members.InstanceMethods.FinishCreateInstance (__id, this, &native___self);
				} finally {
					// Keeps __self reachable until the Java calls above return, so its handle is
					// not released while it is in use as the outer argument.
					GC.KeepAlive (__self);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.LengthMode']"
		[global::Android.Runtime.Register("com/intermec/aidc/Symbology$Code39$LengthMode", DoNotGenerateAcw = true)]
		public partial class LengthMode : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.LengthMode']/field[@name='LENGTH_1_2_3_FIXED']"
			[Register ("LENGTH_1_2_3_FIXED")]
			public const int Length123Fixed = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.LengthMode']/field[@name='LENGTH_1_MINIMUM']"
			[Register ("LENGTH_1_MINIMUM")]
			public const int Length1Minimum = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.LengthMode']/field[@name='LENGTH_1_MINIMUM_LENGTH_2_MAXIMUM']"
			[Register ("LENGTH_1_MINIMUM_LENGTH_2_MAXIMUM")]
			public const int Length1MinimumLength2Maximum = (int) 2;

			/// <summary>
			/// LengthMode's class handle, read the same way as for the other option holders.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code39$LengthMode", typeof (global::Intermec.Aidc.Symbology.Code39.LengthMode));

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
			/// Wraps an existing Java LengthMode; the constructor below creates a new one.
			/// </summary>
			protected LengthMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.LengthMode']/constructor[@name='Symbology.Code39.LengthMode' and count(parameter)=1 and parameter[1][@type='Intermec.Aidc.Symbology.Code39']]"
			[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Code39;)V", "")]
			public unsafe LengthMode (global::Intermec.Aidc.Symbology.Code39 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same signature construction as in FullAsciiConversion. For a LengthMode object,
				// GetType().DeclaringType is Code39, which yields the
				// (Lcom/intermec/aidc/Symbology$Code39;)V signature.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					var native___self = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// Start and finish creation must bracket SetHandle in this order, as in the
					// other constructors.
					var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), &native___self);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, &native___self);
				} finally {
					// Keeps the outer Code39 alive until creation has finished.
					GC.KeepAlive (__self);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.ReaderTolerance']"
		[global::Android.Runtime.Register("com/intermec/aidc/Symbology$Code39$ReaderTolerance", DoNotGenerateAcw = true)]
		public partial class ReaderTolerance : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.ReaderTolerance']/field[@name='HIGH']"
			[Register ("HIGH")]
			public const int High = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.ReaderTolerance']/field[@name='LOW']"
			[Register ("LOW")]
			public const int Low = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.ReaderTolerance']/field[@name='MEDIUM']"
			[Register ("MEDIUM")]
			public const int Medium = (int) 1;

			/// <summary>
			/// Class handle for ReaderTolerance, taken from its own peer table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code39$ReaderTolerance", typeof (global::Intermec.Aidc.Symbology.Code39.ReaderTolerance));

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
			/// Wraps an existing Java ReaderTolerance without creating a new Java object.
			/// </summary>
			protected ReaderTolerance (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.ReaderTolerance']/constructor[@name='Symbology.Code39.ReaderTolerance' and count(parameter)=1 and parameter[1][@type='Intermec.Aidc.Symbology.Code39']]"
			[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Code39;)V", "")]
			public unsafe ReaderTolerance (global::Intermec.Aidc.Symbology.Code39 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As with the other option holders, a ReaderTolerance needs a Code39 to act as the
				// Java outer instance, and the signature is derived from it.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					var native___self = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// Creates the Java ReaderTolerance, whose outer argument is the Code39 handle
					// prepared above.
					var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), &native___self);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, &native___self);
				} finally {
					// Keeps __self alive across the JNI calls.
					GC.KeepAlive (__self);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.ReadingRange']"
		[global::Android.Runtime.Register("com/intermec/aidc/Symbology$Code39$ReadingRange", DoNotGenerateAcw = true)]
		public partial class ReadingRange : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.ReadingRange']/field[@name='EXTENDED']"
			[Register ("EXTENDED")]
			public const int Extended = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.ReadingRange']/field[@name='NORMAL']"
			[Register ("NORMAL")]
			public const int Normal = (int) 0;

			/// <summary>
			/// Class handle for ReadingRange.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code39$ReadingRange", typeof (global::Intermec.Aidc.Symbology.Code39.ReadingRange));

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
			/// Wraps an existing Java ReadingRange.
			/// </summary>
			protected ReadingRange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.ReadingRange']/constructor[@name='Symbology.Code39.ReadingRange' and count(parameter)=1 and parameter[1][@type='Intermec.Aidc.Symbology.Code39']]"
			[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Code39;)V", "")]
			public unsafe ReadingRange (global::Intermec.Aidc.Symbology.Code39 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Derives the constructor signature from the enclosing Code39 type, so creation
				// needs an outer Code39 or passes a Java null.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					var native___self = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// Creates the Java object, then binds it on the next line before construction
					// finishes.
					var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), &native___self);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, &native___self);
				} finally {
					// Keeps the outer object reachable until creation returns.
					GC.KeepAlive (__self);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.StartCharacter']"
		[global::Android.Runtime.Register("com/intermec/aidc/Symbology$Code39$StartCharacter", DoNotGenerateAcw = true)]
		public partial class StartCharacter : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.StartCharacter']/field[@name='ASTERISK_ONLY']"
			[Register ("ASTERISK_ONLY")]
			public const int AsteriskOnly = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.StartCharacter']/field[@name='DOLLAR_AND_ASTERISK']"
			[Register ("DOLLAR_AND_ASTERISK")]
			public const int DollarAndAsterisk = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.StartCharacter']/field[@name='DOLLAR_ONLY']"
			[Register ("DOLLAR_ONLY")]
			public const int DollarOnly = (int) 1;

			/// <summary>
			/// Class handle for StartCharacter.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code39$StartCharacter", typeof (global::Intermec.Aidc.Symbology.Code39.StartCharacter));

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
			/// Wraps an existing Java StartCharacter.
			/// </summary>
			protected StartCharacter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.StartCharacter']/constructor[@name='Symbology.Code39.StartCharacter' and count(parameter)=1 and parameter[1][@type='Intermec.Aidc.Symbology.Code39']]"
			[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Code39;)V", "")]
			public unsafe StartCharacter (global::Intermec.Aidc.Symbology.Code39 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same outer-instance signature as the other Code39 option holders.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					var native___self = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// The creation sequence matches the other constructors: start, SetHandle,
					// finish.
					var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), &native___self);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, &native___self);
				} finally {
					// Keeps the outer Code39 alive through creation.
					GC.KeepAlive (__self);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.VerifyCheckDigit']"
		[global::Android.Runtime.Register("com/intermec/aidc/Symbology$Code39$VerifyCheckDigit", DoNotGenerateAcw = true)]
		public partial class VerifyCheckDigit : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.VerifyCheckDigit']/field[@name='DISABLE']"
			[Register ("DISABLE")]
			public const int Disable = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.VerifyCheckDigit']/field[@name='FRENCH_CIP']"
			[Register ("FRENCH_CIP")]
			public const int FrenchCip = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.VerifyCheckDigit']/field[@name='ITALIAN_CPI']"
			[Register ("ITALIAN_CPI")]
			public const int ItalianCpi = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.VerifyCheckDigit']/field[@name='MODULO_43']"
			[Register ("MODULO_43")]
			public const int Modulo43 = (int) 1;

			/// <summary>
			/// Class handle for VerifyCheckDigit, whose int constants match the int taken by
			/// SetVerifyCheckDigit.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code39$VerifyCheckDigit", typeof (global::Intermec.Aidc.Symbology.Code39.VerifyCheckDigit));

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
			/// Wraps an existing Java VerifyCheckDigit.
			/// </summary>
			protected VerifyCheckDigit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code39.VerifyCheckDigit']/constructor[@name='Symbology.Code39.VerifyCheckDigit' and count(parameter)=1 and parameter[1][@type='Intermec.Aidc.Symbology.Code39']]"
			[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Code39;)V", "")]
			public unsafe VerifyCheckDigit (global::Intermec.Aidc.Symbology.Code39 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Builds the same (outer Code39)V constructor signature from the enclosing type.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					var native___self = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// Creates the Java object for this object's runtime type, passing the outer
					// handle.
					var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), &native___self);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, &native___self);
				} finally {
					// Keeps __self reachable until the Java constructor has run.
					GC.KeepAlive (__self);
				}
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code93']"
	[global::Android.Runtime.Register("com/intermec/aidc/Symbology$Code93", DoNotGenerateAcw = true)]
	public partial class Code93 : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Code93 Java class, read from its peer table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Java.Lang.Object uses this table for member access on Code93 instances.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Code93 Java class and managed type, used when choosing between virtual and
		/// non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Code93 object, with transfer deciding ownership of the reference.
		/// </summary>
		protected Code93 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One static slot per Java callback. Each starts null and is filled by its handler getter
		/// on first use. The static field keeps the delegate alive for as long as Java may call it.
		/// </summary>
		static Delegate cb_getCodeMark;
		static Delegate cb_setCodeMark_Ljava_lang_String_;
		static Delegate cb_isEnabled;
		static Delegate cb_getLength1;
		static Delegate cb_setLength1_I;
		static Delegate cb_getLength2;
		static Delegate cb_setLength2_I;
		static Delegate cb_getLength3;
		static Delegate cb_setLength3_I;
		static Delegate cb_getUserDefinedSymbologyId;
		static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
		static Delegate cb_getLengthMode;
		static Delegate cb_setEnable_Z;
		static Delegate cb_setLengthMode_I;

		/// <summary>
		/// Connector for getCodeMark. It returns the cached delegate that Java calls when a managed
		/// subclass handles the getter.
		/// </summary>
		static Delegate GetGetCodeMarkHandler ()
		{
			// Wraps n_GetCodeMark once and reuses the result afterwards.
			if (cb_getCodeMark == null)
				cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
			return cb_getCodeMark;
		}

		/// <summary>
		/// Java-side entry for getCodeMark. It reads the managed CodeMark property and returns it
		/// as a Java string reference.
		/// </summary>
		static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer without taking ownership of the caller's reference.
			global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a fresh Java string from the managed value on every call. For
			// example, a CodeMark of "X" reaches Java as a new java.lang.String "X", and the
			// returned reference goes to the JNI caller.
			return JNIEnv.NewString (__this.CodeMark);
		}

		/// <summary>
		/// Connector for setCodeMark(String), which caches its delegate the same way as the getter.
		/// </summary>
		static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
		{
			if (cb_setCodeMark_Ljava_lang_String_ == null)
				cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
			return cb_setCodeMark_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for setCodeMark. The string arrives as a raw JNI reference in native_p0.
		/// </summary>
		static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string reference belongs to the caller, so DoNotTransfer copies its characters
			// into a managed string without releasing it. The nullable type lets a Java null come
			// through.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs the managed CodeMark setter with the value that Java
			// passed.
			__this.CodeMark = p0;
		}

	}
}

}
