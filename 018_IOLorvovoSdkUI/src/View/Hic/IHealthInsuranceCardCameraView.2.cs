using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Hic
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic']/interface[@name='IHealthInsuranceCardCameraView']"
	[Register ("io/lorvovo/sdk/ui/view/hic/IHealthInsuranceCardCameraView", "", "IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewInvoker")]
	public interface IHealthInsuranceCardCameraView : global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView {
		/// <summary>
		/// The Java parameter is the CameraOrientationMode enum class, so only a bound
		/// CameraOrientationMode instance can be passed here, never a plain int.
		/// </summary>
		[Register ("setCameraOrientationMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V", "GetSetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_Handler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewInvoker, IxroDex.UI")]
		void SetCameraOrientationMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode);
		/// <summary>
		/// Each camera view takes its own nested Listener type. A listener written for another
		/// screen does not satisfy this signature.
		/// </summary>
		[Register ("setListener", "(Lio/lorvovo/sdk/ui/view/hic/IHealthInsuranceCardCameraView$Listener;)V", "GetSetListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_Handler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewInvoker, IxroDex.UI")]
		void SetListener (global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListener listener);
	}
}
