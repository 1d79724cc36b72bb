/*
 * Registers Java-to-managed type mappings with the runtime, though the package list passed here is
 * empty. Lookup turns a Java type name into a .NET Type through a mapping table.
 */
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (new string[]{			}, new global::System.Converter<string, global::System.Type>[]{
			});
		}
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var value = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			// With no mapping found, null is returned at once and Type.GetType is never called.
			if (value == null)
				return null;
			return System.Type.GetType (value);
		}
	}
}
