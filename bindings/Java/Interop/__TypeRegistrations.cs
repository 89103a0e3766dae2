/*
 * Registers lookup functions, one per package, that turn a JNI class name into the managed Type
 * that binds it, including names with a '$' for a nested class. RegisterPackages hands the runtime
 * two parallel arrays: package paths and lookups. When the runtime needs a class in one of those
 * packages, it calls the matching lookup. Each lookup fills its own table of 'java:managed'
 * strings on first use and passes that table and the class name to the shared Lookup helper.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	/// <summary>
	/// Maps Java class names to managed types for the listed packages, for classes whose managed
	/// names cannot be derived from the Java name alone, such as nested classes written with a
	/// dollar sign. All binding parts build into one assembly, so this one class holds the tables
	/// of every part's packages.
	/// </summary>
	class __TypeRegistrations {

		/// <summary>
		/// Until this runs, the runtime has no tables for these packages, so names such as
		/// Logger$Level cannot be matched through them.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The two arrays pair by index: the package at position i is served by the delegate at
			// position i. Adding, removing or reordering a package means changing both arrays in
			// step; twelve packages are registered here.
			TypeManager.RegisterPackages (
					new string[]{
						"net/lanmeno/snap/camera",
						"net/lanmeno/snap/util/log",
						"io/lorvovo/sdk/ui/view/mrz",
						"io/lorvovo/sdk/barcode",
						"io/lorvovo/sdk/barcode/entity",
						"io/lorvovo/multipleobjectsscanner",
						"io/lorvovo/sdk/ui/view/barcode",
						"io/lorvovo/sdk/ui/view/camera",
						"io/lorvovo/sdk/ui/view/edit",
						"io/lorvovo/sdk/ui/view/hic",
						"io/lorvovo/sdk/ui/view/multiple_objects",
						"io/lorvovo/sdk/ui/view/workflow",
					},
					new Converter<string, Type>[]{
						lookup_net_lanmeno_snap_camera_package,
						lookup_net_lanmeno_snap_util_log_package,
						lookup_io_lorvovo_sdk_ui_view_mrz_package,
						lookup_io_lorvovo_sdk_barcode_package,
						lookup_io_lorvovo_sdk_barcode_entity_package,
						lookup_io_lorvovo_multipleobjectsscanner_package,
						lookup_io_lorvovo_sdk_ui_view_barcode_package,
						lookup_io_lorvovo_sdk_ui_view_camera_package,
						lookup_io_lorvovo_sdk_ui_view_edit_package,
						lookup_io_lorvovo_sdk_ui_view_hic_package,
						lookup_io_lorvovo_sdk_ui_view_multiple_objects_package,
						lookup_io_lorvovo_sdk_ui_view_workflow_package,
					});
		}

		/// <summary>
		/// Shared by every package lookup: resolves javaType against one package's mapping strings,
		/// then loads the managed type by name.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// Each mapping string is a JNI class name and a managed type name joined by ':'. This
			// yields the managed half of the entry for javaType, or null when the table has no
			// such entry.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// A null result tells the caller that this package table does not know the class.
			if (managedType == null)
				return null;
			// The name carries no assembly, so Type.GetType searches only the calling assembly and
			// the core library. Every mapped type must therefore be built into this same assembly;
			// when the type is not found, null is returned rather than an exception.
			return Type.GetType (managedType);
		}

		/// <summary>
		/// Stays null until a class of this package is first resolved, then is reused for later
		/// lookups.
		/// </summary>
		static string[] package_net_lanmeno_snap_camera_mappings;
		static Type lookup_net_lanmeno_snap_camera_package (string klass)
		{
			// Builds the table only once; later calls reuse the same array.
			if (package_net_lanmeno_snap_camera_mappings == null) {
				package_net_lanmeno_snap_camera_mappings = new string[]{
					"net/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame:Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame",
				};
			}

			// Example: klass 'net/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame' matches
			// the single entry and resolves to the type named
			// Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame; any other class in this
			// package yields null.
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

			// For 'net/lanmeno/snap/util/log/Logger$Level' the managed name is
			// Net.Lanmeno.Snap.Util.Log.LoggerLevel: the '$' between the outer and nested Java
			// class is dropped and the two parts are joined.
			return Lookup (package_net_lanmeno_snap_util_log_mappings, klass);
		}

		static string[] package_io_lorvovo_sdk_ui_view_mrz_mappings;
		static Type lookup_io_lorvovo_sdk_ui_view_mrz_package (string klass)
		{
			if (package_io_lorvovo_sdk_ui_view_mrz_mappings == null) {
				package_io_lorvovo_sdk_ui_view_mrz_mappings = new string[]{
					"io/lorvovo/sdk/ui/view/mrz/IMRZCameraView$State:IO.Lorvovo.Sdk.UI.View.Mrz.MRZCameraViewState",
				};
			}

			return Lookup (package_io_lorvovo_sdk_ui_view_mrz_mappings, klass);
		}

		static string[] package_io_lorvovo_sdk_barcode_mappings;
		static Type lookup_io_lorvovo_sdk_barcode_package (string klass)
		{
			if (package_io_lorvovo_sdk_barcode_mappings == null) {
				package_io_lorvovo_sdk_barcode_mappings = new string[]{
					"io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback$Companion:IO.Lorvovo.Sdk.Barcode.BarcodeAutoSnappingController/AutoSnappingCallbackCompanion",
				};
			}

			return Lookup (package_io_lorvovo_sdk_barcode_mappings, klass);
		}

		static string[] package_io_lorvovo_sdk_barcode_entity_mappings;
		static Type lookup_io_lorvovo_sdk_barcode_entity_package (string klass)
		{
			if (package_io_lorvovo_sdk_barcode_entity_mappings == null) {
				// Two entries for one package, the Companion class and a class nested inside it,
				// each with its own managed name; the entry whose Java name matches klass is
				// chosen.
				package_io_lorvovo_sdk_barcode_entity_mappings = new string[]{
					"io/lorvovo/sdk/barcode/entity/FormattedBarcodeDataMapper$Companion:IO.Lorvovo.Sdk.Barcode.Entity.FormattedBarcodeDataMapperCompanion",
					"io/lorvovo/sdk/barcode/entity/FormattedBarcodeDataMapper$Companion$DefaultFormattedBarcodeDataMapper:IO.Lorvovo.Sdk.Barcode.Entity.FormattedBarcodeDataMapperCompanion/DefaultFormattedBarcodeDataMapper",
				};
			}

			return Lookup (package_io_lorvovo_sdk_barcode_entity_mappings, klass);
		}

		static string[] package_io_lorvovo_multipleobjectsscanner_mappings;
		static Type lookup_io_lorvovo_multipleobjectsscanner_package (string klass)
		{
			if (package_io_lorvovo_multipleobjectsscanner_mappings == null) {
				package_io_lorvovo_multipleobjectsscanner_mappings = new string[]{
					"io/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$DefaultImpls:IO.Lorvovo.Multipleobjectsscanner.MultipleObjectsDetectorDefaultImpls",
					"io/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$Params:IO.Lorvovo.Multipleobjectsscanner.MultipleObjectsDetectorParams",
				};
			}

			return Lookup (package_io_lorvovo_multipleobjectsscanner_mappings, klass);
		}

		static string[] package_io_lorvovo_sdk_ui_view_barcode_mappings;
		static Type lookup_io_lorvovo_sdk_ui_view_barcode_package (string klass)
		{
			if (package_io_lorvovo_sdk_ui_view_barcode_mappings == null) {
				// The Java name has three levels (fragment, navigator, companion) while the
				// managed name has two, so this managed name cannot be derived from the Java name
				// and must be listed here.
				package_io_lorvovo_sdk_ui_view_barcode_mappings = new string[]{
					"io/lorvovo/sdk/ui/view/barcode/InternalBarcodeCameraFragment$BarcodeCameraNavigator$Companion:IO.Lorvovo.Sdk.UI.View.Barcode.InternalBarcodeCameraFragment/Companion",
				};
			}

			return Lookup (package_io_lorvovo_sdk_ui_view_barcode_mappings, klass);
		}

		static string[] package_io_lorvovo_sdk_ui_view_camera_mappings;
		static Type lookup_io_lorvovo_sdk_ui_view_camera_package (string klass)
		{
			if (package_io_lorvovo_sdk_ui_view_camera_mappings == null) {
				package_io_lorvovo_sdk_ui_view_camera_mappings = new string[]{
					"io/lorvovo/sdk/ui/view/camera/ICameraView$State:IO.Lorvovo.Sdk.UI.View.Camera.CameraViewState",
				};
			}

			return Lookup (package_io_lorvovo_sdk_ui_view_camera_mappings, klass);
		}

		static string[] package_io_lorvovo_sdk_ui_view_edit_mappings;
		static Type lookup_io_lorvovo_sdk_ui_view_edit_package (string klass)
		{
			if (package_io_lorvovo_sdk_ui_view_edit_mappings == null) {
				package_io_lorvovo_sdk_ui_view_edit_mappings = new string[]{
					"io/lorvovo/sdk/ui/view/edit/IEditPolygonView$State:IO.Lorvovo.Sdk.UI.View.Edit.EditPolygonViewState",
				};
			}

			return Lookup (package_io_lorvovo_sdk_ui_view_edit_mappings, klass);
		}

		static string[] package_io_lorvovo_sdk_ui_view_hic_mappings;
		static Type lookup_io_lorvovo_sdk_ui_view_hic_package (string klass)
		{
			if (package_io_lorvovo_sdk_ui_view_hic_mappings == null) {
				package_io_lorvovo_sdk_ui_view_hic_mappings = new string[]{
					"io/lorvovo/sdk/ui/view/hic/IHealthInsuranceCardCameraView$State:IO.Lorvovo.Sdk.UI.View.Hic.HealthInsuranceCardCameraViewState",
				};
			}

			return Lookup (package_io_lorvovo_sdk_ui_view_hic_mappings, klass);
		}

		static string[] package_io_lorvovo_sdk_ui_view_multiple_objects_mappings;
		static Type lookup_io_lorvovo_sdk_ui_view_multiple_objects_package (string klass)
		{
			if (package_io_lorvovo_sdk_ui_view_multiple_objects_mappings == null) {
				package_io_lorvovo_sdk_ui_view_multiple_objects_mappings = new string[]{
					"io/lorvovo/sdk/ui/view/multiple_objects/IMultipleObjectsDetectorView$State:IO.Lorvovo.Sdk.UI.View.Multiple_objects.MultipleObjectsDetectorViewState",
				};
			}

			return Lookup (package_io_lorvovo_sdk_ui_view_multiple_objects_mappings, klass);
		}

		static string[] package_io_lorvovo_sdk_ui_view_workflow_mappings;
		static Type lookup_io_lorvovo_sdk_ui_view_workflow_package (string klass)
		{
			if (package_io_lorvovo_sdk_ui_view_workflow_mappings == null) {
				// Same pattern as the other view packages: the interface's nested State class maps
				// to a managed type whose name drops the leading 'I' and the '$', as
				// IWorkflowCameraView$State becomes WorkflowCameraViewState.
				package_io_lorvovo_sdk_ui_view_workflow_mappings = new string[]{
					"io/lorvovo/sdk/ui/view/workflow/IWorkflowCameraView$State:IO.Lorvovo.Sdk.UI.View.Workflow.WorkflowCameraViewState",
				};
			}

			return Lookup (package_io_lorvovo_sdk_ui_view_workflow_mappings, klass);
		}
	}
}
