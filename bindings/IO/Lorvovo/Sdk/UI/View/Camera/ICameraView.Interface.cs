using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace IO.Lorvovo.Sdk.UI.View.Camera {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.camera']/interface[@name='ICameraView']"
	[Register ("io/lorvovo/sdk/ui/view/camera/ICameraView", "", "IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewInvoker")]
	public interface ICameraView : global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView, global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.camera']/interface[@name='ICameraView']/method[@name='setCameraOrientationMode' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.base.configuration.CameraOrientationMode']]"
		[Register ("setCameraOrientationMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V", "GetSetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_Handler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewInvoker, IxroDex.UI")]
		void SetCameraOrientationMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.camera']/interface[@name='ICameraView']/method[@name='setCameraPreviewMode' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.CameraPreviewMode']]"
		[Register ("setCameraPreviewMode", "(Lnet/lanmeno/snap/camera/CameraPreviewMode;)V", "GetSetCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_Handler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewInvoker, IxroDex.UI")]
		void SetCameraPreviewMode (global::Net.Lanmeno.Snap.Camera.CameraPreviewMode cameraPreviewMode);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.camera']/interface[@name='ICameraView']/method[@name='setIgnoreBadAspectRatio' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIgnoreBadAspectRatio", "(Z)V", "GetSetIgnoreBadAspectRatio_ZHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewInvoker, IxroDex.UI")]
		void SetIgnoreBadAspectRatio (bool ignoreBadAspectRatio);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.camera']/interface[@name='ICameraView']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.camera.ICameraView.Listener']]"
		[Register ("setListener", "(Lio/lorvovo/sdk/ui/view/camera/ICameraView$Listener;)V", "GetSetListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_Handler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewInvoker, IxroDex.UI")]
		void SetListener (global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListener listener);

	}
}
