/*
 * Wraps a Java Code 128 settings object so .NET code can read and change it over JNI. Each setting
 * has two halves. The first is a public virtual member that calls the Java method by a
 * name-and-signature key and moves strings, booleans and ints across. The second is a static
 * connector plus an n_ callback, which let a call made from Java reach a .NET override of that
 * member. Connector delegates are built on first request and kept in static cb_ fields shared by
 * all instances. Strings cross as JNI local references that are freed after each call, while ints
 * and booleans pass through unchanged and unchecked.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
	public partial class Symbology : global::Java.Lang.Object
	{
		public partial class Code128 : global::Java.Lang.Object {

			/// <summary>
			/// Read-write string setting with no .NET-side cache: every get and set goes straight
			/// to the Java object, so a read always reflects the Java state at that moment.
			/// </summary>
			public virtual unsafe string? GS1_128CodeMark {
				// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getGS1_128CodeMark' and count(parameter)=0]"
				[Register ("getGS1_128CodeMark", "()Ljava/lang/String;", "GetGetGS1_128CodeMarkHandler")]
				get {
					// The Java call returns a local reference to a java.lang.String.
					// TransferLocalRef gives that reference to GetString, which copies the text
					// into a .NET string and releases the reference, so repeated reads do not pile
					// up local references.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGS1_128CodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setGS1_128CodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setGS1_128CodeMark", "(Ljava/lang/String;)V", "GetSetGS1_128CodeMark_Ljava_lang_String_Handler")]
				set {
					// Makes a Java copy of value as a local reference, which must be released once
					// the call is done; the finally block below does that.
					IntPtr native_p0 = JNIEnv.NewString (value);
					// The try opens right after the reference exists, so no path between its
					// creation and its deletion can skip the release.
					try {
						// One argument slot on the stack rather than the heap; the pointer is only
						// valid until this accessor returns, which suffices because the Java call
						// completes before then.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Wraps the string reference as the single object argument that the String
						// parameter in the signature expects.
						__args [0] = new JniArgumentValue (native_p0);
						// The key is the Java method name, a dot, then its JNI signature:
						// "(Ljava/lang/String;)V" means one String parameter and a void return. A
						// key that does not match the Java class fails at run time, not at compile
						// time.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setGS1_128CodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Runs even when the Java setter throws, so the local reference is always
						// released; if Java kept the string, it holds its own reference.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Connector named in the Register attribute of the GS1_128UserDefinedSymbologyId
			/// getter. The runtime asks it for the delegate Java should call when a .NET subclass
			/// overrides that getter.
			/// </summary>
			static Delegate GetGetGS1_128UserDefinedSymbologyIdHandler ()
			{
				// Builds the delegate only on the first request and stores it in a static field
				// shared by every instance, so later requests reuse it. JNINativeWrapper wraps the
				// callback so a managed exception is handled by the runtime before control returns
				// to Java.
				if (cb_getGS1_128UserDefinedSymbologyId == null)
					cb_getGS1_128UserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGS1_128UserDefinedSymbologyId);
				// _JniMarshal_PP_L, as cast above, takes two pointers (the JNI environment and the
				// Java this) and returns an object reference, matching
				// n_GetGS1_128UserDefinedSymbologyId.
				return cb_getGS1_128UserDefinedSymbologyId;
			}

			/// <summary>
			/// Runs when Java calls getGS1_128UserDefinedSymbologyId on an object backed by .NET.
			/// It finds the .NET peer and reads the virtual property, so an override supplies the
			/// value.
			/// </summary>
			static System.IntPtr n_GetGS1_128UserDefinedSymbologyId (System.IntPtr jnienv, System.IntPtr native__this)
			{
				// DoNotTransfer because the this reference belongs to the calling Java frame and
				// must not be deleted here; the ! asserts that a peer is found.
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns a fresh local reference to Java; JNI frees local references made in a
				// native method when that method returns, so none is deleted here.
				return JNIEnv.NewString (__this.GS1_128UserDefinedSymbologyId);
			}

			/// <summary>
			/// Setter connector, named by the Register attribute on the set accessor.
			/// _JniMarshal_PPL_V takes the environment, this and one object reference, and returns
			/// nothing.
			/// </summary>
			static Delegate GetSetGS1_128UserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				// Same lazy, shared caching as the getter connector; the delegate is made once and
				// then reused.
				if (cb_setGS1_128UserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setGS1_128UserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGS1_128UserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setGS1_128UserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-.NET path for setGS1_128UserDefinedSymbologyId: the Java string becomes a
			/// .NET string and goes to the virtual property setter, so an override sees it.
			/// </summary>
			static void n_SetGS1_128UserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// The this reference is only borrowed from the Java caller, hence DoNotTransfer.
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The argument reference is also owned by the caller, so it is read and copied but
				// not deleted.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.GS1_128UserDefinedSymbologyId = p0;
			}

			/// <summary>
			/// Same string marshalling as GS1_128CodeMark. The connectors above also let Java calls
			/// on this setting reach a .NET override.
			/// </summary>
			public virtual unsafe string? GS1_128UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getGS1_128UserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getGS1_128UserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetGS1_128UserDefinedSymbologyIdHandler")]
				get {
					// The returned local reference is handed over and released inside GetString,
					// as with GS1_128CodeMark.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGS1_128UserDefinedSymbologyId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setGS1_128UserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setGS1_128UserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetGS1_128UserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					// A local Java copy of value that exists only for the length of this call.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						// Stack-held argument slot, valid until this accessor returns.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						// One String parameter and a void return; the Java setter decides what to
						// do with the text.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setGS1_128UserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Always runs, so the temporary Java string is released even when the Java
						// side throws.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Connector for isConcatenateISBTCodesEnabled; _JniMarshal_PP_Z returns a JNI boolean
			/// instead of a reference.
			/// </summary>
			static Delegate GetIsConcatenateISBTCodesEnabledHandler ()
			{
				// Created once, then served from the static cache to every later request.
				if (cb_isConcatenateISBTCodesEnabled == null)
					cb_isConcatenateISBTCodesEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConcatenateISBTCodesEnabled);
				return cb_isConcatenateISBTCodesEnabled;
			}

			/// <summary>
			/// Forwards Java's call to the virtual property, so a .NET override decides the answer.
			/// </summary>
			static bool n_IsConcatenateISBTCodesEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Borrowed this reference; it is not deleted.
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsConcatenateISBTCodesEnabled;
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='isConcatenateISBTCodesEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsConcatenateISBTCodesEnabled {
				// Read-only property with no set accessor; each read asks the Java object again.
				[Register ("isConcatenateISBTCodesEnabled", "()Z", "GetIsConcatenateISBTCodesEnabledHandler")]
				get {
					// "()Z" means no arguments and a boolean result, which arrives as a .NET bool.
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isConcatenateISBTCodesEnabled.()Z", this, null);
					return __ret;
				}
			}

			/// <summary>
			/// Connector for isEnabled, built the same way as the other boolean getters.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				// Cached on first use in a static field, so every Code128 instance shares one
				// delegate.
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Callback Java reaches through the connector; it answers with the .NET IsEnabled
			/// property.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsEnabled;
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='isEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsEnabled {
				// Read-only here; nothing on the .NET side stores the result between reads.
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					// Asks the Java object on every access, so the value is as fresh as the Java
					// state.
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabled.()Z", this, null);
					return __ret;
				}
			}

			/// <summary>
			/// Connector for isGS1_128Enabled, returning a boolean through _JniMarshal_PP_Z.
			/// </summary>
			static Delegate GetIsGS1_128EnabledHandler ()
			{
				if (cb_isGS1_128Enabled == null)
					cb_isGS1_128Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGS1_128Enabled);
				return cb_isGS1_128Enabled;
			}

			/// <summary>
			/// Maps the Java this to its .NET peer without taking ownership, then reads
			/// IsGS1_128Enabled.
			/// </summary>
			static bool n_IsGS1_128Enabled (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsGS1_128Enabled;
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='isGS1_128Enabled' and count(parameter)=0]"
			public virtual unsafe bool IsGS1_128Enabled {
				// Read-only boolean; the Java getter is called on each access.
				[Register ("isGS1_128Enabled", "()Z", "GetIsGS1_128EnabledHandler")]
				get {
					// No arguments are passed, so null stands for the argument array.
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isGS1_128Enabled.()Z", this, null);
					return __ret;
				}
			}

			/// <summary>
			/// Connector for isGS1_128IdentifierEnabled; the delegate is made once and kept.
			/// </summary>
			static Delegate GetIsGS1_128IdentifierEnabledHandler ()
			{
				if (cb_isGS1_128IdentifierEnabled == null)
					cb_isGS1_128IdentifierEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGS1_128IdentifierEnabled);
				return cb_isGS1_128IdentifierEnabled;
			}

			/// <summary>
			/// Lets a .NET override of IsGS1_128IdentifierEnabled answer calls that come from Java.
			/// </summary>
			static bool n_IsGS1_128IdentifierEnabled (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsGS1_128IdentifierEnabled;
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='isGS1_128IdentifierEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsGS1_128IdentifierEnabled {
				// Read-only boolean backed directly by the Java getter.
				[Register ("isGS1_128IdentifierEnabled", "()Z", "GetIsGS1_128IdentifierEnabledHandler")]
				get {
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isGS1_128IdentifierEnabled.()Z", this, null);
					return __ret;
				}
			}

			/// <summary>
			/// Connector for isGTINcompliantEnabled, same boolean marshalling as its neighbours.
			/// </summary>
			static Delegate GetIsGTINcompliantEnabledHandler ()
			{
				if (cb_isGTINcompliantEnabled == null)
					cb_isGTINcompliantEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGTINcompliantEnabled);
				return cb_isGTINcompliantEnabled;
			}

			/// <summary>
			/// Borrowed this, then the virtual property read, so overrides take effect on calls
			/// from Java.
			/// </summary>
			static bool n_IsGTINcompliantEnabled (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsGTINcompliantEnabled;
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='isGTINcompliantEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsGTINcompliantEnabled {
				// Read-only; the value comes straight from isGTINcompliantEnabled on every read.
				[Register ("isGTINcompliantEnabled", "()Z", "GetIsGTINcompliantEnabledHandler")]
				get {
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isGTINcompliantEnabled.()Z", this, null);
					return __ret;
				}
			}

			/// <summary>
			/// Connector for isISBT128Enabled; caching is per type, not per instance.
			/// </summary>
			static Delegate GetIsISBT128EnabledHandler ()
			{
				if (cb_isISBT128Enabled == null)
					cb_isISBT128Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsISBT128Enabled);
				return cb_isISBT128Enabled;
			}

			/// <summary>
			/// Reaches the .NET IsISBT128Enabled property for calls that start in Java.
			/// </summary>
			static bool n_IsISBT128Enabled (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsISBT128Enabled;
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='isISBT128Enabled' and count(parameter)=0]"
			public virtual unsafe bool IsISBT128Enabled {
				// Read-only boolean; "()Z" again means no arguments and a boolean result.
				[Register ("isISBT128Enabled", "()Z", "GetIsISBT128EnabledHandler")]
				get {
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isISBT128Enabled.()Z", this, null);
					return __ret;
				}
			}

			/// <summary>
			/// Connector for getLength1; _JniMarshal_PP_I returns a 32-bit int.
			/// </summary>
			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 == null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength1);
				return cb_getLength1;
			}

			/// <summary>
			/// Returns the .NET Length1 value to Java, so an override can supply it.
			/// </summary>
			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Length1;
			}

			/// <summary>
			/// Connector for setLength1; _JniMarshal_PPI_V takes the environment, this and one int,
			/// and returns nothing.
			/// </summary>
			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I == null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength1_I);
				return cb_setLength1_I;
			}

			/// <summary>
			/// The int arrives by value, so there is no reference to manage; it goes straight to
			/// the property setter.
			/// </summary>
			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Length1 = p0;
			}

			/// <summary>
			/// Read-write int passed unchanged both ways. Nothing here checks its range or its
			/// order against Length2 and Length3, so any such rule is enforced, if at all, on the
			/// Java side.
			/// </summary>
			public virtual unsafe int Length1 {
				// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getLength1' and count(parameter)=0]"
				[Register ("getLength1", "()I", "GetGetLength1Handler")]
				get {
					// "()I" means no arguments and an int result.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLength1.()I", this, null);
					return __ret;
				}
				// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setLength1' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
				set {
					// An int argument carries no reference to release, so unlike the string
					// setters there is no try/finally.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// "(I)V" means one int parameter and a void return; for example, assigning 20
					// passes 20 to setLength1 as is.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLength1.(I)V", this, __args);
				}
			}

			/// <summary>
			/// Connector for getLength2, built and cached like the Length1 connectors.
			/// </summary>
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 == null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength2);
				return cb_getLength2;
			}

			/// <summary>
			/// Hands Length2 back to Java through the .NET property.
			/// </summary>
			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Length2;
			}

			/// <summary>
			/// Setter connector for setLength2, taking a single int.
			/// </summary>
			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I == null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength2_I);
				return cb_setLength2_I;
			}

			/// <summary>
			/// Passes the Java int unchanged to the Length2 setter.
			/// </summary>
			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Length2 = p0;
			}

			/// <summary>
			/// Same int marshalling as Length1, with no range check here.
			/// </summary>
			public virtual unsafe int Length2 {
				// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getLength2' and count(parameter)=0]"
				[Register ("getLength2", "()I", "GetGetLength2Handler")]
				get {
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLength2.()I", this, null);
					return __ret;
				}
				// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setLength2' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
				set {
					// Stack slot for the one int argument; nothing needs freeing afterwards.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLength2.(I)V", this, __args);
				}
			}

			/// <summary>
			/// Connector for getLength3; a _JniMarshal_PP_I delegate made once.
			/// </summary>
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 == null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength3);
				return cb_getLength3;
			}

			/// <summary>
			/// Returns Length3 to a Java caller.
			/// </summary>
			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Length3;
			}

			/// <summary>
			/// Connector for setLength3, cached in its static field after the first request.
			/// </summary>
			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I == null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength3_I);
				return cb_setLength3_I;
			}

			/// <summary>
			/// The Java int goes directly to the Length3 setter.
			/// </summary>
			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Length3 = p0;
			}

			/// <summary>
			/// Third length setting, marshalled exactly like Length1 and Length2.
			/// </summary>
			public virtual unsafe int Length3 {
				// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getLength3' and count(parameter)=0]"
				[Register ("getLength3", "()I", "GetGetLength3Handler")]
				get {
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLength3.()I", this, null);
					return __ret;
				}
				// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setLength3' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
				set {
					// The value is copied into the argument slot; Java receives it before this
					// setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLength3.(I)V", this, __args);
				}
			}

			/// <summary>
			/// Connector for getISBTConcatTrans, which Java reaches through the Register attribute
			/// on the method below.
			/// </summary>
			static Delegate GetGetISBTConcatTransHandler ()
			{
				if (cb_getISBTConcatTrans == null)
					cb_getISBTConcatTrans = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetISBTConcatTrans);
				return cb_getISBTConcatTrans;
			}

			/// <summary>
			/// Calls the virtual method rather than Java, so a .NET override answers Java's call.
			/// </summary>
			static int n_GetISBTConcatTrans (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetISBTConcatTrans ();
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getISBTConcatTrans' and count(parameter)=0]"
			[Register ("getISBTConcatTrans", "()I", "GetGetISBTConcatTransHandler")]
			public virtual unsafe int GetISBTConcatTrans ()
			{
				// Returns the Java int as is; this code gives no meaning to particular values.
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getISBTConcatTrans.()I", this, null);
				return __ret;
			}

			/// <summary>
			/// Connector for getLengthMode; same int-returning delegate shape.
			/// </summary>
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode == null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthMode);
				return cb_getLengthMode;
			}

			/// <summary>
			/// Forwards to the virtual GetLengthMode.
			/// </summary>
			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetLengthMode ();
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getLengthMode' and count(parameter)=0]"
			[Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				// The int from Java is returned unchanged; no value is translated or checked.
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLengthMode.()I", this, null);
				return __ret;
			}

			/// <summary>
			/// Connector for getReaderTolerance.
			/// </summary>
			static Delegate GetGetReaderToleranceHandler ()
			{
				if (cb_getReaderTolerance == null)
					cb_getReaderTolerance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReaderTolerance);
				return cb_getReaderTolerance;
			}

			/// <summary>
			/// Lets an override of GetReaderTolerance answer calls from Java.
			/// </summary>
			static int n_GetReaderTolerance (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetReaderTolerance ();
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getReaderTolerance' and count(parameter)=0]"
			[Register ("getReaderTolerance", "()I", "GetGetReaderToleranceHandler")]
			public virtual unsafe int GetReaderTolerance ()
			{
				// Plain int pass-through from the Java getter; this class has no matching setter.
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getReaderTolerance.()I", this, null);
				return __ret;
			}

			/// <summary>
			/// Connector for getReadingRange; the delegate is reused after first creation.
			/// </summary>
			static Delegate GetGetReadingRangeHandler ()
			{
				if (cb_getReadingRange == null)
					cb_getReadingRange = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReadingRange);
				return cb_getReadingRange;
			}

			/// <summary>
			/// Reaches the .NET GetReadingRange for calls made from Java.
			/// </summary>
			static int n_GetReadingRange (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetReadingRange ();
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getReadingRange' and count(parameter)=0]"
			[Register ("getReadingRange", "()I", "GetGetReadingRangeHandler")]
			public virtual unsafe int GetReadingRange ()
			{
				// Read-only int; the value comes back unchanged from Java.
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getReadingRange.()I", this, null);
				return __ret;
			}

			/// <summary>
			/// Connector for getUnconventionalGS1With128.
			/// </summary>
			static Delegate GetGetUnconventionalGS1With128Handler ()
			{
				if (cb_getUnconventionalGS1With128 == null)
					cb_getUnconventionalGS1With128 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnconventionalGS1With128);
				return cb_getUnconventionalGS1With128;
			}

			/// <summary>
			/// Forwards to the virtual method, so a subclass can replace the result.
			/// </summary>
			static int n_GetUnconventionalGS1With128 (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetUnconventionalGS1With128 ();
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getUnconventionalGS1With128' and count(parameter)=0]"
			[Register ("getUnconventionalGS1With128", "()I", "GetGetUnconventionalGS1With128Handler")]
			public virtual unsafe int GetUnconventionalGS1With128 ()
			{
				// Int returned exactly as Java gives it.
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getUnconventionalGS1With128.()I", this, null);
				return __ret;
			}

			/// <summary>
			/// Connector for getVerifyCheckDigit.
			/// </summary>
			static Delegate GetGetVerifyCheckDigitHandler ()
			{
				if (cb_getVerifyCheckDigit == null)
					cb_getVerifyCheckDigit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVerifyCheckDigit);
				return cb_getVerifyCheckDigit;
			}

			/// <summary>
			/// Reaches the .NET GetVerifyCheckDigit with a borrowed this reference.
			/// </summary>
			static int n_GetVerifyCheckDigit (IntPtr jnienv, IntPtr native__this)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetVerifyCheckDigit ();
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='getVerifyCheckDigit' and count(parameter)=0]"
			[Register ("getVerifyCheckDigit", "()I", "GetGetVerifyCheckDigitHandler")]
			public virtual unsafe int GetVerifyCheckDigit ()
			{
				// Read-only int; this class offers no way to change it.
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getVerifyCheckDigit.()I", this, null);
				return __ret;
			}

			/// <summary>
			/// Connector for setConcatenateISBTCodesEnable; _JniMarshal_PPZ_V takes a boolean and
			/// returns nothing.
			/// </summary>
			static Delegate GetSetConcatenateISBTCodesEnable_ZHandler ()
			{
				if (cb_setConcatenateISBTCodesEnable_Z == null)
					cb_setConcatenateISBTCodesEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetConcatenateISBTCodesEnable_Z);
				return cb_setConcatenateISBTCodesEnable_Z;
			}

			/// <summary>
			/// Passes Java's boolean to the virtual method so an override receives it.
			/// </summary>
			static void n_SetConcatenateISBTCodesEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetConcatenateISBTCodesEnable (p0);
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setConcatenateISBTCodesEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setConcatenateISBTCodesEnable", "(Z)V", "GetSetConcatenateISBTCodesEnable_ZHandler")]
			public virtual unsafe void SetConcatenateISBTCodesEnable (bool p0)
			{
				// A boolean needs no reference management, so the argument sits in one stack slot
				// with no cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// "(Z)V" means one boolean parameter and a void return. Reading the flag back is a
				// separate Java call through IsConcatenateISBTCodesEnabled.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setConcatenateISBTCodesEnable.(Z)V", this, __args);
			}

			/// <summary>
			/// Connector for setEnable; the delegate is built once and shared.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Hands the Java boolean to SetEnable on the .NET peer.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEnable (p0);
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// Single boolean argument on the stack.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Sends the flag to Java; IsEnabled then reflects whatever the Java object
				// reports.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnable.(Z)V", this, __args);
			}

			/// <summary>
			/// Connector for setGS1_128Enable.
			/// </summary>
			static Delegate GetSetGS1_128Enable_ZHandler ()
			{
				if (cb_setGS1_128Enable_Z == null)
					cb_setGS1_128Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGS1_128Enable_Z);
				return cb_setGS1_128Enable_Z;
			}

			/// <summary>
			/// Forwards Java's call to the virtual SetGS1_128Enable.
			/// </summary>
			static void n_SetGS1_128Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetGS1_128Enable (p0);
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setGS1_128Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setGS1_128Enable", "(Z)V", "GetSetGS1_128Enable_ZHandler")]
			public virtual unsafe void SetGS1_128Enable (bool p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Boolean passed unchanged; any effect on other settings is decided by the Java
				// side.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGS1_128Enable.(Z)V", this, __args);
			}

			/// <summary>
			/// Connector for setGS1_128IdentifierEnable.
			/// </summary>
			static Delegate GetSetGS1_128IdentifierEnable_ZHandler ()
			{
				if (cb_setGS1_128IdentifierEnable_Z == null)
					cb_setGS1_128IdentifierEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGS1_128IdentifierEnable_Z);
				return cb_setGS1_128IdentifierEnable_Z;
			}

			/// <summary>
			/// The this reference is borrowed; the boolean goes to the .NET method.
			/// </summary>
			static void n_SetGS1_128IdentifierEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetGS1_128IdentifierEnable (p0);
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setGS1_128IdentifierEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setGS1_128IdentifierEnable", "(Z)V", "GetSetGS1_128IdentifierEnable_ZHandler")]
			public virtual unsafe void SetGS1_128IdentifierEnable (bool p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// One boolean parameter and a void return, sent directly to Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGS1_128IdentifierEnable.(Z)V", this, __args);
			}

			/// <summary>
			/// Connector for setGTINcompliantEnable, cached in its static field.
			/// </summary>
			static Delegate GetSetGTINcompliantEnable_ZHandler ()
			{
				if (cb_setGTINcompliantEnable_Z == null)
					cb_setGTINcompliantEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGTINcompliantEnable_Z);
				return cb_setGTINcompliantEnable_Z;
			}

			/// <summary>
			/// Calls SetGTINcompliantEnable on the .NET peer so an override takes effect.
			/// </summary>
			static void n_SetGTINcompliantEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetGTINcompliantEnable (p0);
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setGTINcompliantEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setGTINcompliantEnable", "(Z)V", "GetSetGTINcompliantEnable_ZHandler")]
			public virtual unsafe void SetGTINcompliantEnable (bool p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The flag reaches Java before this method returns; nothing is stored on the .NET
				// side.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGTINcompliantEnable.(Z)V", this, __args);
			}

			/// <summary>
			/// Connector for setISBT128Enable.
			/// </summary>
			static Delegate GetSetISBT128Enable_ZHandler ()
			{
				if (cb_setISBT128Enable_Z == null)
					cb_setISBT128Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetISBT128Enable_Z);
				return cb_setISBT128Enable_Z;
			}

			/// <summary>
			/// Forwards Java's boolean to the virtual SetISBT128Enable.
			/// </summary>
			static void n_SetISBT128Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetISBT128Enable (p0);
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setISBT128Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setISBT128Enable", "(Z)V", "GetSetISBT128Enable_ZHandler")]
			public virtual unsafe void SetISBT128Enable (bool p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Boolean sent unchanged; IsISBT128Enabled reads back from Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setISBT128Enable.(Z)V", this, __args);
			}

			/// <summary>
			/// Connector for setISBTConcatTrans; _JniMarshal_PPI_V takes one int.
			/// </summary>
			static Delegate GetSetISBTConcatTrans_IHandler ()
			{
				if (cb_setISBTConcatTrans_I == null)
					cb_setISBTConcatTrans_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetISBTConcatTrans_I);
				return cb_setISBTConcatTrans_I;
			}

			/// <summary>
			/// Passes the Java int to the virtual SetISBTConcatTrans.
			/// </summary>
			static void n_SetISBTConcatTrans_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetISBTConcatTrans (p0);
			}

			// Metadata.xml XPath method reference: path="//class[@name='Symbology']/class[@name='Code128']/method[@name='setISBTConcatTrans' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setISBTConcatTrans", "(I)V", "GetSetISBTConcatTrans_IHandler")]
			public virtual unsafe void SetISBTConcatTrans (int p0)
			{
				// An int needs no release, so there is no try/finally.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Sends the int unchanged; GetISBTConcatTrans reads it back through a separate
				// Java call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setISBTConcatTrans.(I)V", this, __args);
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code128", typeof (Code128));

			static Delegate GetSetVerifyCheckDigit_IHandler ()
			{
				if (cb_setVerifyCheckDigit_I == null)
					cb_setVerifyCheckDigit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVerifyCheckDigit_I);
				return cb_setVerifyCheckDigit_I;
			}

			static void n_SetVerifyCheckDigit_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetVerifyCheckDigit (p0);
			}

			[Register ("setVerifyCheckDigit", "(I)V", "GetSetVerifyCheckDigit_IHandler")]
			public virtual unsafe void SetVerifyCheckDigit (int p0)
			{
				const string __id = "setVerifyCheckDigit.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
	}
}
