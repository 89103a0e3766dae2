/*
 * Registers a lookup that turns Java class names in the io/lorvovo/sdk/ui/view/barcode package
 * into managed types and builds its name table lazily on first use.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[]{"io/lorvovo/sdk/ui/view/barcode"}, new Converter<string, Type>[]{new Converter<string, Type>(lookup_io_lorvovo_sdk_ui_view_barcode_package)});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// Returns the managed type name paired with javaType, or null when no entry matches,
			// and Type.GetType then resolves that name.
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			return type == null ? null : Type.GetType (type);
		}

		static string[] package_io_lorvovo_sdk_ui_view_barcode_mappings;
		static Type lookup_io_lorvovo_sdk_ui_view_barcode_package (string klass)
		{
			// Null until the first lookup, and each entry pairs a Java name with a managed type
			// name, separated by a colon.
			if (package_io_lorvovo_sdk_ui_view_barcode_mappings == null)
				package_io_lorvovo_sdk_ui_view_barcode_mappings = new string[] {"io/lorvovo/sdk/ui/view/barcode/InternalBarcodeCameraFragment$BarcodeCameraNavigator$Companion:IO.Lorvovo.Sdk.UI.View.Barcode.InternalBarcodeCameraFragment/Companion"};
			return Lookup (package_io_lorvovo_sdk_ui_view_barcode_mappings, klass);
		}
	}
}
