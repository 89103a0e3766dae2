/*
 * Binds the Java interface of a multi-object detector screen so C# code can configure it. It sets
 * the camera orientation and preview modes, the detector parameters, the save button's text format
 * and the listener that receives its events. It builds on IStatelessView, and the listener it
 * accepts is IMultipleObjectsDetectorViewListener. Each call goes through the invoker type named
 * on the interface, which forwards it to the Java object by the method name and JNI signature in
 * the Register attribute.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Multiple_objects
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.multiple_objects']/interface[@name='IMultipleObjectsDetectorView']"
	[Register ("io/lorvovo/sdk/ui/view/multiple_objects/IMultipleObjectsDetectorView", "", "IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewInvoker")]
	public interface IMultipleObjectsDetectorView : global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView {
		[Register ("setCameraOrientationMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V", "GetSetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_Handler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewInvoker, IxroDex.UI")]
		void SetCameraOrientationMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode);
		/// <summary>
		/// This mode type comes from the Net.Lanmeno.Snap.Camera package, not from the screen's own
		/// configuration namespace where the orientation mode lives.
		/// </summary>
		[Register ("setCameraPreviewMode", "(Lnet/lanmeno/snap/camera/CameraPreviewMode;)V", "GetSetCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_Handler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewInvoker, IxroDex.UI")]
		void SetCameraPreviewMode (global::Net.Lanmeno.Snap.Camera.CameraPreviewMode cameraPreviewMode);
		/// <summary>
		/// Passing an object here hands a C# listener to Java, so the object must be a Java peer.
		/// Its callbacks arrive through the listener's own registered handlers.
		/// </summary>
		[Register ("setListener", "(Lio/lorvovo/sdk/ui/view/multiple_objects/IMultipleObjectsDetectorView$Listener;)V", "GetSetListener_Lio_ixrodex_ui_view_multiple_objects_IMultipleObjectsDetectorView_Listener_Handler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewInvoker, IxroDex.UI")]
		void SetListener (global::IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListener listener);
		[Register ("setMultipleObjectsDetectorParams", "(Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$Params;)V", "GetSetMultipleObjectsDetectorParams_Lio_lorvovo_multipleobjectsscanner_MultipleObjectsDetector_Params_Handler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewInvoker, IxroDex.UI")]
		void SetMultipleObjectsDetectorParams (global::IO.Lorvovo.Multipleobjectsscanner.MultipleObjectsDetectorParams @params);
		/// <summary>
		/// The Java String in the signature is marshalled to and from the C# string parameter.
		/// </summary>
		[Register ("setSaveButtonFormat", "(Ljava/lang/String;)V", "GetSetSaveButtonFormat_Ljava_lang_String_Handler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewInvoker, IxroDex.UI")]
		void SetSaveButtonFormat (string format);
	}
}
