/*
 * Registers one lookup callback for the Java package path, so the type manager can turn Java class
 * names in that package into managed types. The callback builds its mapping table the first time
 * it is called and reuses it afterwards. Each entry joins a Java class name and a managed type
 * name with a colon.
 */
namespace Java.Interop {

	internal class __TypeRegistrations {

		static string[] package_io_lorvovo_multipleobjectsscanner_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[]{ "io/lorvovo/multipleobjectsscanner" },
					new[]{ new System.Converter<string, System.Type>(lookup_io_lorvovo_multipleobjectsscanner_package) }
			);
		}

		static System.Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A null mapping result returns null without calling GetType, and GetType itself
			// returns null when it cannot resolve the name.
			return t == null ? null : System.Type.GetType (t);
		}

		static System.Type lookup_io_lorvovo_multipleobjectsscanner_package (string klass)
		{
			// The array is only built when the field is still null, so later lookups reuse the
			// same table.
			if (package_io_lorvovo_multipleobjectsscanner_mappings == null) {
				package_io_lorvovo_multipleobjectsscanner_mappings = new []{
					"io/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$DefaultImpls:IO.Lorvovo.Multipleobjectsscanner.MultipleObjectsDetectorDefaultImpls",
					"io/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$Params:IO.Lorvovo.Multipleobjectsscanner.MultipleObjectsDetectorParams",
				};
			}
			return Lookup (package_io_lorvovo_multipleobjectsscanner_mappings, klass);
		}
	}
}
