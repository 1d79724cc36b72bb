/*
 * Exposes the scanner SDK's Java symbology configuration classes to managed code through JNI
 * peers. Each managed wrapper holds a static member table that ties a Java class name to its
 * managed type. Calls from C# look up a Java method by a "name.signature" key and invoke it on the
 * wrapped Java object, passing arguments through a stack-allocated buffer. The reverse path runs
 * through handler methods named in the Register attributes: the runtime asks a handler for a
 * cached delegate, and that delegate turns the incoming JNI handle back into the managed wrapper
 * before calling its virtual member, so managed overrides see calls that start in Java. Nested
 * classes carry the SDK's field IDs and add-on modes as compile-time constants, while the GS1
 * Composite wrapper moves strings across the boundary, creating and releasing local references
 * around each call.
 */
namespace Intermec.Aidc
{
	/// <summary>
	/// <para>Classes for specific symbologies.</para>
	/// </summary>
	/// <java-name>com/intermec/aidc/Symbology</java-name>
	public partial class Symbology : global::Java.Lang.Object
	{
		/// <summary>
		/// <para>The class for configuring EAN/UPC symbology.</para>
		/// </summary>
		/// <java-name>com/intermec/aidc/Symbology$EanUpc</java-name>
		public partial class EanUpc : global::Java.Lang.Object
		{
			static global::System.Delegate cb_getAddOnDigits;
			static global::System.Delegate cb_getEan13UserDefinedSymId;
			static global::System.Delegate cb_getEan8CodeMark;
			static global::System.Delegate cb_getEan8UserDefinedSymId;
			static global::System.Delegate cb_getUPCACodeMark;
			static global::System.Delegate cb_getUPCAUserDefinedSymId;
			static global::System.Delegate cb_getUPCECodeMark;
			static global::System.Delegate cb_getUPCEUserDefinedSymId;
			static global::System.Delegate cb_isAddOn2DigitsEnabled;
			static global::System.Delegate cb_isAddOn5DigitsEnabled;
			static global::System.Delegate cb_isEan13CheckDigitEnabled;
			static global::System.Delegate cb_isEan13Enabled;
			static global::System.Delegate cb_isEan8CheckDigitEnabled;
			static global::System.Delegate cb_isEan8Enabled;
			static global::System.Delegate cb_isEan8XmitAsEan13Enabled;
			static global::System.Delegate cb_isGtinCompliantEnabled;
			static global::System.Delegate cb_isIsbnConversionForEan13Enabled;
			static global::System.Delegate cb_isIsmnConversionForEan13Enabled;
			static global::System.Delegate cb_isIssnConversionForEan13Enabled;
			static global::System.Delegate cb_isUPCACheckDigitEnabled;
			static global::System.Delegate cb_isUPCAEnabled;
			static global::System.Delegate cb_isUPCANumberSystemTransmissionEnabled;
			static global::System.Delegate cb_isUPCAXmitAsEan13Enabled;
			static global::System.Delegate cb_isUPCE1Enabled;
			static global::System.Delegate cb_isUPCECheckDigitEnabled;
			static global::System.Delegate cb_isUPCEEnabled;
			static global::System.Delegate cb_isUPCENumberSystemTransmissionEnabled;
			static global::System.Delegate cb_isUPCEXmitAsUPCAEnabled;
			static global::System.Delegate cb_setAddOn2DigitsEnable_Z;
			static global::System.Delegate cb_setAddOn5DigitsEnable_Z;
			static global::System.Delegate cb_setAddOnDigits_I;
			static global::System.Delegate cb_setEan13CheckDigitEnable_Z;
			static global::System.Delegate cb_setEan13Enable_Z;
			static global::System.Delegate cb_setEan13UserDefinedSymId_Ljava_lang_String_;
			static global::System.Delegate cb_setEan8CheckDigitEnable_Z;
			static global::System.Delegate cb_setEan8CodeMark_Ljava_lang_String_;
			static global::System.Delegate cb_setEan8Enable_Z;
			static global::System.Delegate cb_setEan8UserDefinedSymId_Ljava_lang_String_;
			static global::System.Delegate cb_setEan8XmitAsEan13Enable_Z;
			static global::System.Delegate cb_setGtinCompliantEnable_Z;
			static global::System.Delegate cb_setIsbnConversionForEan13Enable_Z;
			static global::System.Delegate cb_setIsmnConversionForEan13Enable_Z;
			static global::System.Delegate cb_setIssnConversionForEan13Enable_Z;
			static global::System.Delegate cb_setUPCACheckDigitEnable_Z;
			static global::System.Delegate cb_setUPCACodeMark_Ljava_lang_String_;
			static global::System.Delegate cb_setUPCAEnable_Z;
			static global::System.Delegate cb_setUPCANumberSystemTransmissionEnable_Z;
			static global::System.Delegate cb_setUPCAUserDefinedSymId_Ljava_lang_String_;
			static global::System.Delegate cb_setUPCAXmitAsEan13Enable_Z;
			static global::System.Delegate cb_setUPCE1Enable_Z;
			static global::System.Delegate cb_setUPCECheckDigitEnable_Z;
			static global::System.Delegate cb_setUPCECodeMark_Ljava_lang_String_;
			static global::System.Delegate cb_setUPCEEnable_Z;
			static global::System.Delegate cb_setUPCENumberSystemTransmissionEnable_Z;
			static global::System.Delegate cb_setUPCEUserDefinedSymId_Ljava_lang_String_;
			static global::System.Delegate cb_setUPCEXmitAsUPCAEnable_Z;

			/// <summary>
			/// Shared member table for the EanUpc wrapper. It resolves the Java class by its JNI
			/// name and caches method IDs under the "name.signature" keys used below, so each
			/// setter pays the lookup only on its first call. The typeof argument ties that Java
			/// class to this managed type when wrappers are made from Java handles.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/intermec/aidc/Symbology$EanUpc", typeof (global::Intermec.Aidc.Symbology.EanUpc));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCACheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setUPCACheckDigitEnable", "(Z)V", "GetSetUPCACheckDigitEnable_ZHandler")]
			public virtual unsafe void SetUPCACheckDigitEnable (bool p0)
			{
				// The key must match the Java method name plus its JNI signature exactly. "(Z)V"
				// means one boolean parameter and a void return, and a mismatch shows up only when
				// the call is first made, not at build time.
				const string __id = "setUPCACheckDigitEnable.(Z)V";
				// A one-slot argument buffer on the stack avoids a heap allocation per call; it
				// only has to live until the method returns, because the Java call is synchronous.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Wraps the bool as a JNI boolean argument; no conversion or range check is needed
				// for a two-valued input.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// Runs setUPCACheckDigitEnable on the Java object behind this wrapper; a Java
				// exception thrown there surfaces as a managed exception from this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler named by the Register attribute on SetUPCAEnable. The runtime calls it when
			/// it binds native methods for a Java class whose managed peer can override that
			/// setter.
			/// </summary>
			static global::System.Delegate GetSetUPCAEnable_ZHandler ()
			{
				// The delegate is built once and kept in a static field, so Java keeps calling a
				// live target. Without the cache, each request would build a new wrapper, and one
				// that nothing references could be collected while Java still points at it.
				if (cb_setUPCAEnable_Z == null)
					cb_setUPCAEnable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUPCAEnable_Z);
				// Every later request returns this same instance.
				return cb_setUPCAEnable_Z;
			}

			/// <summary>
			/// Entry point when Java calls setUPCAEnable on an object that has a managed peer.
			/// jnienv and native__this are raw JNI pointers, and p0 arrives as a managed bool, as
			/// the _JniMarshal_PPZ_V shape (env, this, boolean, void) implies.
			/// </summary>
			static void n_SetUPCAEnable_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
			{
				// DoNotTransfer wraps the incoming reference without taking ownership, because the
				// handle belongs to the caller's JNI frame and is released when that frame
				// returns; an existing managed peer is found rather than a new one built.
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Calling the virtual member, not the Java method, is what lets a managed override
				// run; the base implementation then goes back to Java through the member table.
				__this.SetUPCAEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCAEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setUPCAEnable", "(Z)V", "GetSetUPCAEnable_ZHandler")]
			public virtual unsafe void SetUPCAEnable (bool p0)
			{
				// Paired with GetSetUPCAEnable_ZHandler and n_SetUPCAEnable_Z above, so a
				// Java-side call on a managed peer lands here as well as direct C# calls.
				const string __id = "setUPCAEnable.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// Example: SetUPCAEnable(true) sends a single JNI true to setUPCAEnable and
				// returns nothing; the effect on decoding is decided entirely by the Java SDK.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Same lazy-cache handler shape as GetSetUPCAEnable_ZHandler, here for
			/// setUPCANumberSystemTransmissionEnable.
			/// </summary>
			static global::System.Delegate GetSetUPCANumberSystemTransmissionEnable_ZHandler ()
			{
				// A null check without a lock: two threads asking at once could each build a
				// delegate, and the last assignment is the one kept.
				if (cb_setUPCANumberSystemTransmissionEnable_Z == null)
					cb_setUPCANumberSystemTransmissionEnable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUPCANumberSystemTransmissionEnable_Z);
				return cb_setUPCANumberSystemTransmissionEnable_Z;
			}

			/// <summary>
			/// Bridges a Java call of setUPCANumberSystemTransmissionEnable back to the managed
			/// virtual setter of the same name.
			/// </summary>
			static void n_SetUPCANumberSystemTransmissionEnable_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// If a subclass overrides the setter without calling base, the Java method is not
				// reached through this path.
				__this.SetUPCANumberSystemTransmissionEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCANumberSystemTransmissionEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setUPCANumberSystemTransmissionEnable", "(Z)V", "GetSetUPCANumberSystemTransmissionEnable_ZHandler")]
			public virtual unsafe void SetUPCANumberSystemTransmissionEnable (bool p0)
			{
				// Key for the Java setter with one boolean parameter; it must stay in step with
				// the Register attribute's signature.
				const string __id = "setUPCANumberSystemTransmissionEnable.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// Invoked on the Java peer; a wrapper whose Java object has been disposed has no
				// handle to call through.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler for setUPCAXmitAsEan13Enable, following the same cache-once rule as the
			/// handlers above.
			/// </summary>
			static global::System.Delegate GetSetUPCAXmitAsEan13Enable_ZHandler ()
			{
				if (cb_setUPCAXmitAsEan13Enable_Z == null)
					cb_setUPCAXmitAsEan13Enable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUPCAXmitAsEan13Enable_Z);
				return cb_setUPCAXmitAsEan13Enable_Z;
			}

			/// <summary>
			/// Java-to-managed bridge for setUPCAXmitAsEan13Enable; the JNI pointers are only valid
			/// for the duration of this call.
			/// </summary>
			static void n_SetUPCAXmitAsEan13Enable_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetUPCAXmitAsEan13Enable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCAXmitAsEan13Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setUPCAXmitAsEan13Enable", "(Z)V", "GetSetUPCAXmitAsEan13Enable_ZHandler")]
			public virtual unsafe void SetUPCAXmitAsEan13Enable (bool p0)
			{
				// Same one-boolean call shape; the value is forwarded unchanged to
				// setUPCAXmitAsEan13Enable.
				const string __id = "setUPCAXmitAsEan13Enable.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler for setUPCE1Enable, cached in its own static field so each Java method keeps
			/// a distinct delegate.
			/// </summary>
			static global::System.Delegate GetSetUPCE1Enable_ZHandler ()
			{
				if (cb_setUPCE1Enable_Z == null)
					cb_setUPCE1Enable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUPCE1Enable_Z);
				return cb_setUPCE1Enable_Z;
			}

			/// <summary>
			/// Bridges Java's setUPCE1Enable back to the managed virtual setter.
			/// </summary>
			static void n_SetUPCE1Enable_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetUPCE1Enable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCE1Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setUPCE1Enable", "(Z)V", "GetSetUPCE1Enable_ZHandler")]
			public virtual unsafe void SetUPCE1Enable (bool p0)
			{
				// Key "setUPCE1Enable.(Z)V" selects the single-boolean overload by signature, not
				// by name alone.
				const string __id = "setUPCE1Enable.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler for setUPCECheckDigitEnable; returns the cached delegate after the first
			/// build.
			/// </summary>
			static global::System.Delegate GetSetUPCECheckDigitEnable_ZHandler ()
			{
				if (cb_setUPCECheckDigitEnable_Z == null)
					cb_setUPCECheckDigitEnable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUPCECheckDigitEnable_Z);
				return cb_setUPCECheckDigitEnable_Z;
			}

			/// <summary>
			/// Bridges Java's setUPCECheckDigitEnable back to the managed virtual setter.
			/// </summary>
			static void n_SetUPCECheckDigitEnable_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetUPCECheckDigitEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCECheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setUPCECheckDigitEnable", "(Z)V", "GetSetUPCECheckDigitEnable_ZHandler")]
			public virtual unsafe void SetUPCECheckDigitEnable (bool p0)
			{
				// Forwards p0 unchanged to setUPCECheckDigitEnable on the Java object.
				const string __id = "setUPCECheckDigitEnable.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler for setUPCEEnable, using the same lazy cache as the others.
			/// </summary>
			static global::System.Delegate GetSetUPCEEnable_ZHandler ()
			{
				if (cb_setUPCEEnable_Z == null)
					cb_setUPCEEnable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUPCEEnable_Z);
				return cb_setUPCEEnable_Z;
			}

			/// <summary>
			/// Bridges Java's setUPCEEnable back to the managed virtual setter.
			/// </summary>
			static void n_SetUPCEEnable_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetUPCEEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCEEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setUPCEEnable", "(Z)V", "GetSetUPCEEnable_ZHandler")]
			public virtual unsafe void SetUPCEEnable (bool p0)
			{
				// Forwards p0 unchanged to setUPCEEnable; the setters are independent calls, and
				// this code imposes no order among them.
				const string __id = "setUPCEEnable.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler for setUPCENumberSystemTransmissionEnable.
			/// </summary>
			static global::System.Delegate GetSetUPCENumberSystemTransmissionEnable_ZHandler ()
			{
				if (cb_setUPCENumberSystemTransmissionEnable_Z == null)
					cb_setUPCENumberSystemTransmissionEnable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUPCENumberSystemTransmissionEnable_Z);
				return cb_setUPCENumberSystemTransmissionEnable_Z;
			}

			/// <summary>
			/// Bridges Java's setUPCENumberSystemTransmissionEnable back to the managed virtual
			/// setter.
			/// </summary>
			static void n_SetUPCENumberSystemTransmissionEnable_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetUPCENumberSystemTransmissionEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCENumberSystemTransmissionEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setUPCENumberSystemTransmissionEnable", "(Z)V", "GetSetUPCENumberSystemTransmissionEnable_ZHandler")]
			public virtual unsafe void SetUPCENumberSystemTransmissionEnable (bool p0)
			{
				// Forwards p0 unchanged to setUPCENumberSystemTransmissionEnable.
				const string __id = "setUPCENumberSystemTransmissionEnable.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler for setUPCEXmitAsUPCAEnable, the last boolean setter in EanUpc.
			/// </summary>
			static global::System.Delegate GetSetUPCEXmitAsUPCAEnable_ZHandler ()
			{
				if (cb_setUPCEXmitAsUPCAEnable_Z == null)
					cb_setUPCEXmitAsUPCAEnable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUPCEXmitAsUPCAEnable_Z);
				return cb_setUPCEXmitAsUPCAEnable_Z;
			}

			/// <summary>
			/// Bridges Java's setUPCEXmitAsUPCAEnable back to the managed virtual setter.
			/// </summary>
			static void n_SetUPCEXmitAsUPCAEnable_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
			{
				global::Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetUPCEXmitAsUPCAEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCEXmitAsUPCAEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setUPCEXmitAsUPCAEnable", "(Z)V", "GetSetUPCEXmitAsUPCAEnable_ZHandler")]
			public virtual unsafe void SetUPCEXmitAsUPCAEnable (bool p0)
			{
				// Forwards p0 unchanged to setUPCEXmitAsUPCAEnable.
				const string __id = "setUPCEXmitAsUPCAEnable.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// <para>Additional EAN/UPC digits.</para>
			/// </summary>
			/// <java-name>com/intermec/aidc/Symbology$EanUpc$AddOnDigits</java-name>
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$EanUpc$AddOnDigits", DoNotGenerateAcw=true)]
			public partial class AddOnDigits : global::Java.Lang.Object
			{
				/// <java-name>
				/// CONTROLLED_BY_ADD_ON_DIGITS
				/// </java-name>
				[global::Android.Runtime.Register ("CONTROLLED_BY_ADD_ON_DIGITS")]
				public const int ControlledByAddOnDigits = 1;

				/// <java-name>
				/// TRANSMIT_IF_FOUND
				/// </java-name>
				[global::Android.Runtime.Register ("TRANSMIT_IF_FOUND")]
				public const int TransmitIfFound = 0;

				/// <summary>
				/// Raw JNI handle of the Java AddOnDigits class. The new modifier hides the
				/// inherited class_ref, so code naming AddOnDigits.class_ref gets the nested class,
				/// not the base one.
				/// </summary>
				internal static new global::System.IntPtr class_ref {
					get {
						// _members here is AddOnDigits' own table, declared at the end of this
						// class, which hides the outer EanUpc table of the same name.
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Hidden from the debugger and editor completion because only the binding runtime
				/// needs it; returning this class's table makes base Java.Lang.Object operations
				/// resolve members against AddOnDigits.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// ThresholdClass and ThresholdType give the base Java.Lang.Object the bound Java
				/// class and managed type, which it uses to tell an exact AddOnDigits apart from a
				/// managed subclass.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Used by the runtime to wrap a Java object that already exists; transfer says
				/// whether the wrapper takes over the reference it is given, and no Java
				/// constructor runs.
				/// </summary>
				protected AddOnDigits (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc.AddOnDigits']/constructor[@name='Symbology.EanUpc.AddOnDigits' and count(parameter)=1 and parameter[1][@type='Symbology.EanUpc']]"
				[global::Android.Runtime.Register (".ctor", "(Lcom/intermec/aidc/Symbology$EanUpc;)V", "")]
				public unsafe AddOnDigits (global::Intermec.Aidc.Symbology.EanUpc __self) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// The signature is built from the JNI name of the type declaring the runtime
					// type, so the outer instance becomes the single constructor argument, the
					// shape the Register attribute records for this Java inner class.
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (((object) this).GetType ().DeclaringType) + ";)V";
					// A non-zero Handle means a Java object is already attached, for example when
					// Java created the object and is activating its managed peer, so no second
					// Java object is made.
					if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
						return;

					// The try/finally exists only for the KeepAlive below; an exception from
					// creation still propagates to the caller.
					try {
						global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
						// A null outer instance is sent to Java as a null reference instead of
						// failing here; only the raw handle crosses, not the wrapper.
						__args [0] = new global::Java.Interop.JniArgumentValue ((__self == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// Creation is split into start and finish so this wrapper can own the
						// handle before construction completes; passing the runtime type lets a
						// managed subclass get its own Java class.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						// TransferLocalRef hands the local reference to the wrapper, which turns
						// it into its own lasting reference; this must happen before
						// FinishCreateInstance so callbacks during construction find the peer.
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// __self's Handle was read as a bare pointer, so __self is kept reachable
						// until the JNI calls finish; otherwise its wrapper could be collected and
						// its reference released mid-call.
						global::System.GC.KeepAlive (__self);
					}
				}

				/// <summary>
				/// Table for the Java AddOnDigits class; because it is declared inside this nested
				/// class, every AddOnDigits member uses it, not the EanUpc table.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/intermec/aidc/Symbology$EanUpc$AddOnDigits", typeof (global::Intermec.Aidc.Symbology.EanUpc.AddOnDigits));

			}

			/// <summary>
			/// <para>Field IDs.</para>
			/// </summary>
			/// <java-name>com/intermec/aidc/Symbology$EanUpc$Fid</java-name>
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$EanUpc$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object
			{
				/// <java-name>
				/// EAN_13_ACTIVATION
				/// </java-name>
				[global::Android.Runtime.Register ("EAN_13_ACTIVATION")]
				public const sbyte Ean13Activation = (sbyte) 67;

				/// <java-name>
				/// EAN_13_CHECK_DIGIT_TRANSMISSION
				/// </java-name>
				[global::Android.Runtime.Register ("EAN_13_CHECK_DIGIT_TRANSMISSION")]
				public const sbyte Ean13CheckDigitTransmission = (sbyte) 87;

				/// <java-name>
				/// EAN_13_CODE_MARK
				/// </java-name>
				[global::Android.Runtime.Register ("EAN_13_CODE_MARK")]
				public const sbyte Ean13CodeMark = (sbyte) 75;

				/// <java-name>
				/// EAN_13_UDSI
				/// </java-name>
				[global::Android.Runtime.Register ("EAN_13_UDSI")]
				public const sbyte Ean13Udsi = unchecked ((sbyte) -61);

				/// <java-name>
				/// EAN_8_ACTIVATION
				/// </java-name>
				[global::Android.Runtime.Register ("EAN_8_ACTIVATION")]
				public const sbyte Ean8Activation = (sbyte) 66;

				/// <java-name>
				/// EAN_8_CHECK_DIGIT_TRANSMISSION
				/// </java-name>
				[global::Android.Runtime.Register ("EAN_8_CHECK_DIGIT_TRANSMISSION")]
				public const sbyte Ean8CheckDigitTransmission = (sbyte) 86;

				/// <java-name>
				/// EAN_8_CODE_MARK
				/// </java-name>
				[global::Android.Runtime.Register ("EAN_8_CODE_MARK")]
				public const sbyte Ean8CodeMark = (sbyte) 74;

				/// <java-name>
				/// EAN_8_TRANSMITTED_AS_EAN13
				/// </java-name>
				[global::Android.Runtime.Register ("EAN_8_TRANSMITTED_AS_EAN13")]
				public const sbyte Ean8TransmittedAsEan13 = (sbyte) 92;

				/// <java-name>
				/// EAN_8_UDSI
				/// </java-name>
				[global::Android.Runtime.Register ("EAN_8_UDSI")]
				public const sbyte Ean8Udsi = unchecked ((sbyte) -62);

				/// <java-name>
				/// ISBN_CONVERSION_FOR_EAN13
				/// </java-name>
				[global::Android.Runtime.Register ("ISBN_CONVERSION_FOR_EAN13")]
				public const sbyte IsbnConversionForEan13 = (sbyte) 68;

				/// <java-name>
				/// ISMN_CONVERSION_FOR_EAN13
				/// </java-name>
				[global::Android.Runtime.Register ("ISMN_CONVERSION_FOR_EAN13")]
				public const sbyte IsmnConversionForEan13 = (sbyte) 97;

				/// <java-name>
				/// ISSN_CONVERSION_FOR_EAN13
				/// </java-name>
				[global::Android.Runtime.Register ("ISSN_CONVERSION_FOR_EAN13")]
				public const sbyte IssnConversionForEan13 = unchecked ((sbyte) 98);

				/// <java-name>
				/// UPC_A_ACTIVATION
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_A_ACTIVATION")]
				public const sbyte UpcAActivation = (sbyte) 64;

				/// <java-name>
				/// UPC_A_CHECK_DIGIT_TRANSMISSION
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_A_CHECK_DIGIT_TRANSMISSION")]
				public const sbyte UpcACheckDigitTransmission = (sbyte) 84;

				/// <java-name>
				/// UPC_A_CODE_MARK
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_A_CODE_MARK")]
				public const sbyte UpcACodeMark = (sbyte) 72;

				/// <java-name>
				/// UPC_A_NUMBER_SYSTEM_TRANSMISSION
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_A_NUMBER_SYSTEM_TRANSMISSION")]
				public const sbyte UpcANumberSystemTransmission = (sbyte) 88;

				/// <java-name>
				/// UPC_A_TRANSMITTED_AS_EAN13
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_A_TRANSMITTED_AS_EAN13")]
				public const sbyte UpcATransmittedAsEan13 = (sbyte) 90;

				/// <java-name>
				/// UPC_A_UDSI
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_A_UDSI")]
				public const sbyte UpcAUdsi = unchecked ((sbyte) -64);

				/// <java-name>
				/// UPC_E1_ACTIVATION
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_E1_ACTIVATION")]
				public const sbyte UpcE1Activation = (sbyte) 76;

				/// <java-name>
				/// UPC_EAN_ADD_ON_2
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_EAN_ADD_ON_2")]
				public const sbyte UpcEanAddOn2 = (sbyte) 69;

				/// <java-name>
				/// UPC_EAN_ADD_ON_5
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_EAN_ADD_ON_5")]
				public const sbyte UpcEanAddOn5 = (sbyte) 70;

				/// <java-name>
				/// UPC_EAN_ADD_ON_DIGITS
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_EAN_ADD_ON_DIGITS")]
				public const sbyte UpcEanAddOnDigits = unchecked ((sbyte) 93);

				/// <java-name>
				/// UPC_EAN_ADD_ON_DIGIT_SECURITY
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_EAN_ADD_ON_DIGIT_SECURITY")]
				public const sbyte UpcEanAddOnDigitSecurity = (sbyte) 71;

				/// <java-name>
				/// UPC_EAN_GTIN_PROCESSING
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_EAN_GTIN_PROCESSING")]
				public const sbyte UpcEanGtinProcessing = (sbyte) 96;

				/// <java-name>
				/// UPC_E_ACTIVATION
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_E_ACTIVATION")]
				public const sbyte UpcEActivation = (sbyte) 65;

				/// <java-name>
				/// UPC_E_CHECK_DIGIT_TRANSMISSION
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_E_CHECK_DIGIT_TRANSMISSION")]
				public const sbyte UpcECheckDigitTransmission = (sbyte) 85;

				/// <java-name>
				/// UPC_E_CODE_MARK
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_E_CODE_MARK")]
				public const sbyte UpcECodeMark = (sbyte) 73;

				/// <java-name>
				/// UPC_E_NUMBER_SYSTEM_TRANSMISSION
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_E_NUMBER_SYSTEM_TRANSMISSION")]
				public const sbyte UpcENumberSystemTransmission = (sbyte) 89;

				/// <java-name>
				/// UPC_E_TRANSMITTED_AS_UPCA
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_E_TRANSMITTED_AS_UPCA")]
				public const sbyte UpcETransmittedAsUpca = (sbyte) 91;

				/// <java-name>
				/// UPC_E_UDSI
				/// </java-name>
				[global::Android.Runtime.Register ("UPC_E_UDSI")]
				public const sbyte UpcEUdsi = unchecked ((sbyte) -63);
				/// <summary>
				/// Member table for the Java Fid class; it backs class_ref and the peer overrides
				/// below.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/intermec/aidc/Symbology$EanUpc$Fid", typeof (global::Intermec.Aidc.Symbology.EanUpc.Fid));

				/// <summary>
				/// Handle of the Java Fid class, hiding the inherited class_ref the same way as in
				/// AddOnDigits.
				/// </summary>
				internal static new global::System.IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Points base Java.Lang.Object operations at Fid's own table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Bound Java class used by the base class as the dispatch boundary for Fid.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed type paired with ThresholdClass for the same check.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Fid offers no public constructor here. Its values are compile-time constants, so
				/// callers read them without any Java object or JNI call.
				/// </summary>
				protected Fid (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}
		}

		/// <summary>
		/// <para>The class for configuring GS1 Composite symbology.</para>
		/// </summary>
		/// <java-name>com/intermec/aidc/Symbology$Gs1Composite</java-name>
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Gs1Composite", DoNotGenerateAcw=true)]
		public partial class Gs1Composite : global::Java.Lang.Object
		{
			/// <summary>
			/// Raw JNI handle of the Java Gs1Composite class, taken from the member table.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Table the base Java.Lang.Object uses to resolve Gs1Composite members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Bound Java class marking where this binding ends and a managed subclass begins.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type counterpart of ThresholdClass.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Gs1Composite object; ownership of javaReference follows
			/// transfer.
			/// </summary>
			protected Gs1Composite (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate through which Java reaches the C_CodeMark getter on a managed peer;
			/// it stays null until the first request.
			/// </summary>
			static global::System.Delegate cb_getC_CodeMark;
			static global::System.Delegate GetGetC_CodeMarkHandler ()
			{
				// Built on first request with the _JniMarshal_PP_L shape (env, this, object
				// result) and reused afterwards.
				if (cb_getC_CodeMark == null)
					cb_getC_CodeMark = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetC_CodeMark);
				return cb_getC_CodeMark;
			}

			/// <summary>
			/// Answers Java's getC_CodeMark on a managed peer. It reads the managed property and
			/// returns a new local string reference, which is released when the native call returns
			/// to Java; a null property becomes a null Java reference.
			/// </summary>
			static global::System.IntPtr n_GetC_CodeMark (global::System.IntPtr jnienv, global::System.IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// The property is virtual, so a managed override supplies the value Java receives.
				return global::Android.Runtime.JNIEnv.NewString (__this.C_CodeMark);
			}

			/// <summary>
			/// Cached delegate for Java's setC_CodeMark, which takes one String.
			/// </summary>
			static global::System.Delegate cb_setC_CodeMark_Ljava_lang_String_;
			static global::System.Delegate GetSetC_CodeMark_Ljava_lang_String_Handler ()
			{
				// Uses the _JniMarshal_PPL_V shape: env, this, one object argument, void result.
				if (cb_setC_CodeMark_Ljava_lang_String_ == null)
					cb_setC_CodeMark_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetC_CodeMark_Ljava_lang_String_);
				return cb_setC_CodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for setC_CodeMark.
			/// </summary>
			static void n_SetC_CodeMark_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer because native_p0 belongs to the calling frame; GetString only
				// copies its characters, and a null Java string yields null.
				string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.C_CodeMark = p0;
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='getC_CodeMark' and count(parameter)=0]"
			public virtual unsafe string C_CodeMark {
				[global::Android.Runtime.Register ("getC_CodeMark", "()Ljava/lang/String;", "GetGetC_CodeMarkHandler")]
				get {
					// "()Ljava/lang/String;" means no parameters and a String result.
					const string __id = "getC_CodeMark.()Ljava/lang/String;";

					// With no arguments, null is passed instead of a buffer; the result is a local
					// reference this getter must release.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString delete that local reference after copying
					// the text, so repeated reads do not pile up local references.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setC_CodeMark", "(Ljava/lang/String;)V", "GetSetC_CodeMark_Ljava_lang_String_Handler")]
				set {
					// "(Ljava/lang/String;)V" means one String parameter and a void result.
					const string __id = "setC_CodeMark.(Ljava/lang/String;)V";
					// Creates a Java string from value as a local reference; a null value becomes
					// a null reference.
					global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					// The finally block releases the string even if the Java setter throws.
					try {
						global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
						__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Freeing it here matters when the setter runs many times on one native
						// frame or a long-lived thread, where unreleased local references would
						// accumulate.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for Java's getC_UserDefinedSymbologyId, filled on first request.
			/// </summary>
			static global::System.Delegate cb_getC_UserDefinedSymbologyId;
			static global::System.Delegate GetGetC_UserDefinedSymbologyIdHandler ()
			{
				if (cb_getC_UserDefinedSymbologyId == null)
					cb_getC_UserDefinedSymbologyId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetC_UserDefinedSymbologyId);
				return cb_getC_UserDefinedSymbologyId;
			}

			/// <summary>
			/// Returns the managed property to Java as a new local string, or a null reference when
			/// the property is null.
			/// </summary>
			static global::System.IntPtr n_GetC_UserDefinedSymbologyId (global::System.IntPtr jnienv, global::System.IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.C_UserDefinedSymbologyId);
			}

			/// <summary>
			/// Cached delegate for Java's setC_UserDefinedSymbologyId.
			/// </summary>
			static global::System.Delegate cb_setC_UserDefinedSymbologyId_Ljava_lang_String_;
			static global::System.Delegate GetSetC_UserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setC_UserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setC_UserDefinedSymbologyId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetC_UserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setC_UserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the incoming Java string without owning it, then calls the managed virtual
			/// setter.
			/// </summary>
			static void n_SetC_UserDefinedSymbologyId_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.C_UserDefinedSymbologyId = p0;
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='getC_UserDefinedSymbologyId' and count(parameter)=0]"
			public virtual unsafe string C_UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getC_UserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetC_UserDefinedSymbologyIdHandler")]
				get {
					// Same getter pattern as C_CodeMark: invoke, copy the string, release the
					// local reference.
					const string __id = "getC_UserDefinedSymbologyId.()Ljava/lang/String;";

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setC_UserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetC_UserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					// Same setter pattern as C_CodeMark: create a local string, call Java, release
					// it in the finally block.
					const string __id = "setC_UserDefinedSymbologyId.(Ljava/lang/String;)V";
					global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
						__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for Java's getCodeMark, which is separate from getC_CodeMark.
			/// </summary>
			static global::System.Delegate cb_getCodeMark;
			static global::System.Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Reads the CodeMark property and returns it to Java as a new local string.
			/// </summary>
			static global::System.IntPtr n_GetCodeMark (global::System.IntPtr jnienv, global::System.IntPtr native__this)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.CodeMark);
			}

			/// <summary>
			/// Cached delegate for Java's setCodeMark.
			/// </summary>
			static global::System.Delegate cb_setCodeMark_Ljava_lang_String_;
			static global::System.Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java string argument and assigns it to the managed CodeMark property, so
			/// an override of that setter sees the value.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
			{
				global::Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}

			/// <summary>
			/// These static slots are named after further Gs1Composite Java members; by JNI name
			/// mangling, _I, _Z and _Ljava_lang_String_ mark int, boolean and String parameters.
			/// Each starts as null.
			/// </summary>
			static global::System.Delegate cb_getEAN_UPCCompMsgDecode;

			static global::System.Delegate cb_setEAN_UPCCompMsgDecode_I;

			static global::System.Delegate cb_isEnabled;

			static global::System.Delegate cb_isGS1CompositeCEnabled;

			static global::System.Delegate cb_isLinearOnlyXmitModeEnabled;

			static global::System.Delegate cb_isUnconventionalGS1CompositeEnabled;

			static global::System.Delegate cb_getUserDefinedSymbologyId;

			static global::System.Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;

			static global::System.Delegate cb_setEnable_Z;

			static global::System.Delegate cb_setGS1CompositeCEnable_Z;

			static global::System.Delegate cb_setLinearOnlyXmitModeEnable_Z;

			static global::System.Delegate cb_setUnconventionalGS1CompositeEnable_Z;
		}
	}
}
