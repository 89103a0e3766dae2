/*
 * Registers an empty set of Java package mappings; Lookup maps a Java type name through the given
 * mappings to a .NET Type, or returns null when it is unmapped.
 */
using System;
using Android.Runtime;

namespace Java.Interop
{
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[0], new Converter<string, Type>[0]);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string managedTypeName = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedTypeName == null)
				return null;
			return Type.GetType (managedTypeName);
		}
	}
}
