/*
 * Declares an internal attribute that records a platform name on assemblies, types and members.
 */
namespace System.Runtime.Versioning
{
    [global::System.AttributeUsage (global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Module | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Event, AllowMultiple=true, Inherited=false)]
    [global::System.Diagnostics.Conditional("NEVER")]
    sealed class SupportedOSPlatformAttribute : global::System.Attribute
    {
        /// <summary>
        /// platformName is accepted but not stored.
        /// </summary>
        public SupportedOSPlatformAttribute (string platformName) {}
    }
}
