/*
 * Lets C# code switch Aztec options on the scanner: the code type itself, GS1-128 emulation,
 * Runes, and the structured-append mode and header transmission. Each public setter packs its bool
 * into a one-slot argument array and has _members invoke the Java method of the same name on the
 * peer object. Each option also has a Handler and n_ pair that runs the other way, so a Java call
 * lands on the virtual C# method and reaches any managed override. The nested Fid class holds the
 * sbyte key IDs for these features as compile-time constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc {
	/// <java-name>
	/// com/intermec/aidc/Symbology
	/// </java-name>
	public partial class Symbology /* scope: __partial */ {
		/// <summary>
		/// <para>Defines symbology data encoded in an Aztec barcode.</para>
		/// </summary>
		/// <java-name>
		/// com/intermec/aidc/Symbology$Aztec
		/// </java-name>
		public partial class Aztec : global::Java.Lang.Object {

			/// <summary>
			/// Shared by every Aztec instance. It resolves the Java class by its JNI name once and
			/// caches method IDs, so each call string such as "setEnable.(Z)V" is looked up by name
			/// plus JNI signature; "(Z)V" means one boolean in and void out.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Aztec", typeof (Aztec));

			/// <java-name>
			/// setEnable
			/// </java-name>
			[global::Android.Runtime.Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public unsafe virtual void SetEnable (bool p0)
			{
				// stackalloc keeps the argument array on the stack for this call only, with
				// nothing on the managed heap, which is why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Virtual invocation runs the Java object's own override of setEnable if its
				// runtime class has one.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnable.(Z)V", this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// This is the connector named in the Register attribute of SetGS1_128EmulationEnable,
			/// and the runtime calls it to get the native callback. The delegate is built once and
			/// kept in the static cb_ field, so repeated requests reuse it.
			/// </summary>
			static Delegate GetSetGS1_128EmulationEnable_ZHandler ()
			{
				if (cb_setGS1_128EmulationEnable_Z == null)
					cb_setGS1_128EmulationEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGS1_128EmulationEnable_Z);
				return cb_setGS1_128EmulationEnable_Z;
			}

			/// <summary>
			/// Entry point for calls from Java: jnienv and native__this are raw JNI pointers, and
			/// p0 already arrives as a C# bool.
			/// </summary>
			static void n_SetGS1_128EmulationEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// DoNotTransfer because the JNI reference to the object belongs to the Java
				// caller, so the wrapper found or created here must not delete it.
				global::Intermec.Aidc.Symbology.Aztec __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Aztec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Calls through the virtual C# method, so a managed subclass that overrides it
				// also receives Java-side calls.
				__this.SetGS1_128EmulationEnable (p0);
			}
#pragma warning restore 0169

			/// <java-name>
			/// setGS1_128EmulationEnable
			/// </java-name>
			[global::Android.Runtime.Register ("setGS1_128EmulationEnable", "(Z)V", "GetSetGS1_128EmulationEnable_ZHandler")]
			public unsafe virtual void SetGS1_128EmulationEnable (bool p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The call string must match the Java name and signature exactly; the compiler
				// does not check it, and a mismatch shows up at run time when the method ID lookup
				// fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGS1_128EmulationEnable.(Z)V", this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Same connector pattern for Runes: the delegate is created lazily, and there is one
			/// per type.
			/// </summary>
			static Delegate GetSetRunesEnable_ZHandler ()
			{
				if (cb_setRunesEnable_Z == null)
					cb_setRunesEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRunesEnable_Z);
				return cb_setRunesEnable_Z;
			}

			static void n_SetRunesEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Aztec __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Aztec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetRunesEnable (p0);
			}
#pragma warning restore 0169

			/// <java-name>
			/// setRunesEnable
			/// </java-name>
			[global::Android.Runtime.Register ("setRunesEnable", "(Z)V", "GetSetRunesEnable_ZHandler")]
			public unsafe virtual void SetRunesEnable (bool p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRunesEnable.(Z)V", this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetStructuredAppendHeaderTransmissionEnable_ZHandler ()
			{
				if (cb_setStructuredAppendHeaderTransmissionEnable_Z == null)
					cb_setStructuredAppendHeaderTransmissionEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStructuredAppendHeaderTransmissionEnable_Z);
				return cb_setStructuredAppendHeaderTransmissionEnable_Z;
			}

			static void n_SetStructuredAppendHeaderTransmissionEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Aztec __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Aztec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetStructuredAppendHeaderTransmissionEnable (p0);
			}
#pragma warning restore 0169

			/// <java-name>
			/// setStructuredAppendHeaderTransmissionEnable
			/// </java-name>
			[global::Android.Runtime.Register ("setStructuredAppendHeaderTransmissionEnable", "(Z)V", "GetSetStructuredAppendHeaderTransmissionEnable_ZHandler")]
			public unsafe virtual void SetStructuredAppendHeaderTransmissionEnable (bool p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStructuredAppendHeaderTransmissionEnable.(Z)V", this, __args);
			}

#pragma warning disable 0169
			static Delegate GetSetStructuredAppendModeEnable_ZHandler ()
			{
				if (cb_setStructuredAppendModeEnable_Z == null)
					cb_setStructuredAppendModeEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStructuredAppendModeEnable_Z);
				return cb_setStructuredAppendModeEnable_Z;
			}

			/// <summary>
			/// p0 is passed straight through with no check on the C# side, so the Java library
			/// alone decides what the flag does.
			/// </summary>
			static void n_SetStructuredAppendModeEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.Aztec __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Aztec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetStructuredAppendModeEnable (p0);
			}
#pragma warning restore 0169

			/// <java-name>
			/// setStructuredAppendModeEnable
			/// </java-name>
			[global::Android.Runtime.Register ("setStructuredAppendModeEnable", "(Z)V", "GetSetStructuredAppendModeEnable_ZHandler")]
			public unsafe virtual void SetStructuredAppendModeEnable (bool p0)
			{
				// One slot because the Java signature takes exactly one boolean; the array length
				// must match the argument count in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStructuredAppendModeEnable.(Z)V", this, __args);
			}

			/// <summary>
			/// <para>Key IDs for Aztec features.</para>
			/// </summary>
			/// <java-name>
			/// com/intermec/aidc/Symbology$Aztec$Fid
			/// </java-name>
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Aztec$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {

				/// <summary>
				/// Fid has its own peer-members object keyed to the nested Java class
				/// Symbology$Aztec$Fid, and within Fid it hides the outer Aztec _members.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Aztec$Fid", typeof (Fid));

				/// <summary>
				/// JNI handle of the Java Fid class. The new modifier hides the base member of the
				/// same name, so lookups inside Fid use this class rather than the base one.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Makes base Java.Lang.Object operations use Fid's own class and method cache.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// ThresholdClass and ThresholdType tell the base class which Java class and
				/// managed type this binding stands for, so it can tell the bound type apart from
				/// managed subclasses of it.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// The runtime uses this to wrap an existing Java Fid object; transfer says whether
				/// the wrapper takes over ownership of javaReference.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Aztec']/field[@name='ACTIVATION']"
				/// <java-name>
				/// ACTIVATION
				/// </java-name>
				[Register ("ACTIVATION")]
				public const sbyte Activation = (sbyte) 64;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Aztec']/field[@name='CODE_MARK']"
				/// <java-name>
				/// CODE_MARK
				/// </java-name>
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = (sbyte) 72;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Aztec']/field[@name='GS1_128_EMULATION']"
				/// <java-name>
				/// GS1_128_EMULATION
				/// </java-name>
				[Register ("GS1_128_EMULATION")]
				public const sbyte Gs1128Emulation = (sbyte) 67;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Aztec']/field[@name='RUNES']"
				/// <java-name>
				/// RUNES
				/// </java-name>
				[Register ("RUNES")]
				public const sbyte Runes = (sbyte) 66;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Aztec']/field[@name='STRUCTURED_APPEND']"
				/// <java-name>
				/// STRUCTURED_APPEND
				/// </java-name>
				[Register ("STRUCTURED_APPEND")]
				public const sbyte StructuredAppend = (sbyte) 65;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Aztec']/field[@name='STRUCTURED_APPEND_HEADER_TRANSMISSION']"
				/// <java-name>
				/// STRUCTURED_APPEND_HEADER_TRANSMISSION
				/// </java-name>
				[Register ("STRUCTURED_APPEND_HEADER_TRANSMISSION")]
				public const sbyte StructuredAppendHeaderTransmission = (sbyte) 70;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Aztec']/field[@name='UDSI']"
				/// <java-name>
				/// UDSI
				/// </java-name>
				[Register ("UDSI")]
				public const sbyte Udsi = (sbyte) -64;
			}
		}
	}
}
