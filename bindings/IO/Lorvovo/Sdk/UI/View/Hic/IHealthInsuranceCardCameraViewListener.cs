/*
 * Declares the C# form of the Java listener for a health insurance card camera view. Its calls
 * cover the permission outcome, the camera opening, cancel and flash taps, and a scan result.
 * Implementers must also be Java peers, as the inherited IJavaObject and IJavaPeerable require, so
 * they normally derive from Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Hic
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic']/interface[@name='IHealthInsuranceCardCameraView.Listener']"
	[Register ("io/lorvovo/sdk/ui/view/hic/IHealthInsuranceCardCameraView$Listener", "", "IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListenerInvoker")]
	public interface IHealthInsuranceCardCameraViewListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {
		[Register ("cameraPermissionDenied", "()V", "GetCameraPermissionDeniedHandler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListenerInvoker, IxroDex.UI")]
		void CameraPermissionDenied ();
		[Register ("cameraPermissionGranted", "()V", "GetCameraPermissionGrantedHandler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListenerInvoker, IxroDex.UI")]
		void CameraPermissionGranted ();
		/// <summary>
		/// Unlike the other methods here, this one carries data. The Java FrameHandlerResult object
		/// reaches C# as its bound wrapper type, and the Java type name in the signature must match
		/// the Java class exactly for the runtime to resolve the call.
		/// </summary>
		[Register ("healthInsuranceCardScanned", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)V", "GetHealthInsuranceCardScanned_Lio_ixrodex_camera_FrameHandlerResult_Handler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListenerInvoker, IxroDex.UI")]
		void HealthInsuranceCardScanned (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result);
		[Register ("onActivateCameraPermission", "()V", "GetOnActivateCameraPermissionHandler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListenerInvoker, IxroDex.UI")]
		void OnActivateCameraPermission ();
		[Register ("onCameraOpened", "()V", "GetOnCameraOpenedHandler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListenerInvoker, IxroDex.UI")]
		void OnCameraOpened ();
		[Register ("onCancelClicked", "()V", "GetOnCancelClickedHandler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListenerInvoker, IxroDex.UI")]
		void OnCancelClicked ();
		[Register ("onFlashClicked", "()V", "GetOnFlashClickedHandler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListenerInvoker, IxroDex.UI")]
		void OnFlashClicked ();
	}
}
