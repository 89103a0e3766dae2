/*
 * Registers package-to-type mappings with TypeManager; both arrays are empty, so no packages or
 * converters are added.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	
	internal class __TypeRegistrations {
		
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[] {
				},
				new Converter<string, Type>[] {
				}
			);
		}
		
		static Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return System.Type.GetType (managedType);
		}
	}
}
