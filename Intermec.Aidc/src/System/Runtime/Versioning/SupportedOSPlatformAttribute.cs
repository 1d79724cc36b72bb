/*
 * Declares an internal attribute that takes a platform name but stores nothing; the Conditional
 * attribute means uses of it are kept only when the NEVER symbol is defined.
 */
using System;

namespace System.Runtime.Versioning {

	[global::System.Diagnostics.Conditional ("NEVER")]
	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
	internal sealed class SupportedOSPlatformAttribute : Attribute {
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
