/*
 * Registers an empty set of Java package mappings with the type manager and offers a lookup that
 * turns a mapped Java type name into a managed Type, or null.
 */
#pragma warning disable 1591

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[]{
			}, new global::System.Converter<string, global::System.Type>[]{
			});
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return global::System.Type.GetType (managedType);
		}
	}
}
#pragma warning restore 1591
