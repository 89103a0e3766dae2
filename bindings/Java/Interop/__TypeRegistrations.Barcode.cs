/*
 * Lets the runtime map Java class names in two barcode packages to managed types. RegisterPackages
 * hands TypeManager each package prefix together with a lookup function. Each lookup function
 * builds its mapping table on first use and resolves a name through Lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_io_lorvovo_sdk_barcode_mappings;
		static string[] package_io_lorvovo_sdk_barcode_entity_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new []{
					"io/lorvovo/sdk/barcode",
					"io/lorvovo/sdk/barcode/entity",
				},
				new []{
					new Converter<string, Type> (lookup_io_lorvovo_sdk_barcode_package),
					new Converter<string, Type> (lookup_io_lorvovo_sdk_barcode_entity_package),
				});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var t	= TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java name with no entry in the table yields null instead of throwing.
			if (t == null)
				return null;
			return Type.GetType (t);
		}

		static Type lookup_io_lorvovo_sdk_barcode_package (string klass)
		{
			// The table is filled lazily on the first lookup. Each entry holds the Java name, a
			// colon, then the managed name.
			if (package_io_lorvovo_sdk_barcode_mappings == null) {
				package_io_lorvovo_sdk_barcode_mappings = new string[] {
					"io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback$Companion:IO.Lorvovo.Sdk.Barcode.BarcodeAutoSnappingController/AutoSnappingCallbackCompanion",
				};
			}
			return Lookup (package_io_lorvovo_sdk_barcode_mappings, klass);
		}

		static Type lookup_io_lorvovo_sdk_barcode_entity_package (string klass)
		{
			// Same lazy fill for the entity package. Its two entries map a companion class and a
			// class nested inside it.
			if (package_io_lorvovo_sdk_barcode_entity_mappings == null) {
				package_io_lorvovo_sdk_barcode_entity_mappings = new string[] {
					"io/lorvovo/sdk/barcode/entity/FormattedBarcodeDataMapper$Companion:IO.Lorvovo.Sdk.Barcode.Entity.FormattedBarcodeDataMapperCompanion",
					"io/lorvovo/sdk/barcode/entity/FormattedBarcodeDataMapper$Companion$DefaultFormattedBarcodeDataMapper:IO.Lorvovo.Sdk.Barcode.Entity.FormattedBarcodeDataMapperCompanion/DefaultFormattedBarcodeDataMapper",
				};
			}
			return Lookup (package_io_lorvovo_sdk_barcode_entity_mappings, klass);
		}
	}
}
