/*
 * Registers no package mappings with TypeManager, because both arrays are empty.
 */
using System;
using Java.Interop;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[] {
			}, new Converter<string, Type> [] {
			});
		}

		/// <summary>
		/// Returns null when no mapping exists; otherwise it resolves the assembly-qualified name
		/// with Type.GetType.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			string assemblyQualifiedName = TypeManager.LookupTypeMapping (mappings, javaType);
			if (assemblyQualifiedName == null) {
				return null;
			}
			return Type.GetType (assemblyQualifiedName);
		}
	}
}
