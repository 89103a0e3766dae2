/*
 * Registers the mrz Java package with TypeManager so its Java class names resolve to managed
 * types. RegisterPackages pairs the package name with a converter, and the converter resolves
 * names through a table of "javaName:ManagedName" strings. Lookup asks TypeManager for the managed
 * name and loads it with Type.GetType.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Conditionally register types for MonoAndroid projects.
	/// </summary>
	class __TypeRegistrations {

		static string[] package_io_lorvovo_sdk_ui_view_mrz_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new []{
					"io/lorvovo/sdk/ui/view/mrz"
				},
				new []{
					new Converter<string, Type> (lookup_io_lorvovo_sdk_ui_view_mrz_package)

				}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var rawCSharpType = TypeManager.LookupTypeMapping (mappings, javaType);
			// With no mapping for the Java name, null is returned without calling Type.GetType.
			if (rawCSharpType == null)
				return null;

			return Type.GetType (rawCSharpType);
		}

		static Type lookup_io_lorvovo_sdk_ui_view_mrz_package (string klass)
		{
			// The table is built on the first lookup and reused after that. For example,
			// "io/lorvovo/sdk/ui/view/mrz/IMRZCameraView$State" maps to MRZCameraViewState.
			if (package_io_lorvovo_sdk_ui_view_mrz_mappings == null) {
				package_io_lorvovo_sdk_ui_view_mrz_mappings = new string[]{
					"io/lorvovo/sdk/ui/view/mrz/IMRZCameraView$State:IO.Lorvovo.Sdk.UI.View.Mrz.MRZCameraViewState",
				};
			}
			return Lookup (package_io_lorvovo_sdk_ui_view_mrz_mappings, klass);
		}
	}
}
