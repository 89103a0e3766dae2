/*
 * Tells the type manager how to find the managed types for Java classes in five view packages.
 * RegisterPackages hands over the package prefixes and a parallel array of lookup functions. The
 * two arrays are matched by position, so reordering one without the other sends a package to the
 * wrong lookup. Each lookup builds its one-entry mapping table on its first call and passes that
 * table to Lookup.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		private static string[] package_io_ixrodex_ui_view_camera_mappings;
		private static string[] package_io_ixrodex_ui_view_edit_mappings;
		private static string[] package_io_ixrodex_ui_view_hic_mappings;
		private static string[] package_io_ixrodex_ui_view_multiple_objects_mappings;
		private static string[] package_io_ixrodex_ui_view_workflow_mappings;

		public static void RegisterPackages ()
		{
			// The Java prefixes use slashes, which is the JNI form of package names.
			TypeManager.RegisterPackages (new[]{ "io/lorvovo/sdk/ui/view/camera", "io/lorvovo/sdk/ui/view/edit", "io/lorvovo/sdk/ui/view/hic", "io/lorvovo/sdk/ui/view/multiple_objects", "io/lorvovo/sdk/ui/view/workflow" }, new Converter<string, Type> [] {lookup_io_ixrodex_ui_view_camera_package, lookup_io_ixrodex_ui_view_edit_package, lookup_io_ixrodex_ui_view_hic_package, lookup_io_ixrodex_ui_view_multiple_objects_package, lookup_io_ixrodex_ui_view_workflow_package});
		}

		/// <summary>
		/// Returns null both when the Java name has no mapping and when Type.GetType cannot find
		/// the managed name. Because the names carry no assembly, Type.GetType searches only the
		/// executing assembly and the core library.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping(mappings, javaType);
			if (managedType == null)
				return null;
			return Type.GetType(managedType);
		}

		static Type lookup_io_ixrodex_ui_view_camera_package (string klass)
		{
			// Each table entry is a Java name, where $ marks a nested class, followed by a colon
			// and the managed type name. For example, the camera package's nested State type
			// resolves to CameraViewState.
			if (package_io_ixrodex_ui_view_camera_mappings == null) {
				package_io_ixrodex_ui_view_camera_mappings = new string[]{ "io/lorvovo/sdk/ui/view/camera/ICameraView$State:IO.Lorvovo.Sdk.UI.View.Camera.CameraViewState"};
			}
			return Lookup (package_io_ixrodex_ui_view_camera_mappings, klass);
		}

		static Type lookup_io_ixrodex_ui_view_edit_package (string klass)
		{
			if (package_io_ixrodex_ui_view_edit_mappings == null) {
				package_io_ixrodex_ui_view_edit_mappings = new string[]{ "io/lorvovo/sdk/ui/view/edit/IEditPolygonView$State:IO.Lorvovo.Sdk.UI.View.Edit.EditPolygonViewState"};
			}
			return Lookup (package_io_ixrodex_ui_view_edit_mappings, klass);
		}

		static Type lookup_io_ixrodex_ui_view_hic_package (string klass)
		{
			if (package_io_ixrodex_ui_view_hic_mappings == null) {
				package_io_ixrodex_ui_view_hic_mappings = new string[]{ "io/lorvovo/sdk/ui/view/hic/IHealthInsuranceCardCameraView$State:IO.Lorvovo.Sdk.UI.View.Hic.HealthInsuranceCardCameraViewState"};
			}
			return Lookup (package_io_ixrodex_ui_view_hic_mappings, klass);
		}

		static Type lookup_io_ixrodex_ui_view_multiple_objects_package (string klass)
		{
			if (package_io_ixrodex_ui_view_multiple_objects_mappings == null) {
				package_io_ixrodex_ui_view_multiple_objects_mappings = new string[]{ "io/lorvovo/sdk/ui/view/multiple_objects/IMultipleObjectsDetectorView$State:IO.Lorvovo.Sdk.UI.View.Multiple_objects.MultipleObjectsDetectorViewState"};
			}
			return Lookup (package_io_ixrodex_ui_view_multiple_objects_mappings, klass);
		}

		static Type lookup_io_ixrodex_ui_view_workflow_package (string klass)
		{
			if (package_io_ixrodex_ui_view_workflow_mappings == null) {
				package_io_ixrodex_ui_view_workflow_mappings = new string[]{ "io/lorvovo/sdk/ui/view/workflow/IWorkflowCameraView$State:IO.Lorvovo.Sdk.UI.View.Workflow.WorkflowCameraViewState"};
			}
			return Lookup (package_io_ixrodex_ui_view_workflow_mappings, klass);
		}
	}
}
