using System;
using Android.Runtime;

namespace Java.Interop {

	/// <summary>
	/// Maps Java class names to managed types for the listed packages, for classes whose managed
	/// names cannot be derived from the Java name alone, such as nested classes written with a
	/// dollar sign.
	/// </summary>
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// Both arrays are read by position, so each package prefix must be at the same index
			// as its lookup function.
			TypeManager.RegisterPackages (
					new string[]{
						"net/lanmeno/snap/camera",
						"net/lanmeno/snap/util/log",
					},
					new Converter<string, Type>[]{
						lookup_net_lanmeno_snap_camera_package,
						lookup_net_lanmeno_snap_util_log_package,
					});
		}

		/// <summary>
		/// Returns null when the Java name has no mapping, and also when the managed type name
		/// cannot be loaded.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}

		static string[] package_net_lanmeno_snap_camera_mappings;
		static Type lookup_net_lanmeno_snap_camera_package (string klass)
		{
			// The mapping table is built lazily on the first lookup; each entry has the form
			// javaName:ManagedName.
			if (package_net_lanmeno_snap_camera_mappings == null) {
				package_net_lanmeno_snap_camera_mappings = new string[]{
					"net/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame:Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame",
				};
			}

			return Lookup (package_net_lanmeno_snap_camera_mappings, klass);
		}

		static string[] package_net_lanmeno_snap_util_log_mappings;
		static Type lookup_net_lanmeno_snap_util_log_package (string klass)
		{
			if (package_net_lanmeno_snap_util_log_mappings == null) {
				package_net_lanmeno_snap_util_log_mappings = new string[]{
					"net/lanmeno/snap/util/log/Logger$Level:Net.Lanmeno.Snap.Util.Log.LoggerLevel",
				};
			}

			return Lookup (package_net_lanmeno_snap_util_log_mappings, klass);
		}
	}
}
