/*
 * Declares the C# form of the Java listener that the multi-object detector view reports to; it is
 * the type that view's SetListener accepts. Its calls cover the permission outcome, the camera
 * opening, snapped images as bytes with an orientation value, taps on batch mode, cancel, flash
 * and save, and a license failure. Each Register attribute names the Java method, its JNI
 * signature and a handler getter on the invoker type, which the runtime uses to route a Java call
 * to the C# implementation.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Multiple_objects
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.multiple_objects']/interface[@name='IMultipleObjectsDetectorView.Listener']"
	[Register ("io/lorvovo/sdk/ui/view/multiple_objects/IMultipleObjectsDetectorView$Listener", "", "IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker")]
	public interface IMultipleObjectsDetectorViewListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {
		[Register ("cameraPermissionDenied", "()V", "GetCameraPermissionDeniedHandler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker, IxroDex.UI")]
		void CameraPermissionDenied ();
		[Register ("cameraPermissionGranted", "()V", "GetCameraPermissionGrantedHandler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker, IxroDex.UI")]
		void CameraPermissionGranted ();
		/// <summary>
		/// The signature ([BI)V means a Java byte array followed by an int, returning nothing. It
		/// has the same shape as PageSnapped on ICameraViewListener and
		/// IWorkflowCameraViewListener.
		/// </summary>
		[Register ("imageSnapped", "([BI)V", "GetImageSnapped_arrayBIHandler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker, IxroDex.UI")]
		void ImageSnapped (byte[] image, int imageOrientation);
		[Register ("onActivateCameraPermission", "()V", "GetOnActivateCameraPermissionHandler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker, IxroDex.UI")]
		void OnActivateCameraPermission ();
		[Register ("onBatchModeClicked", "()V", "GetOnBatchModeClickedHandler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker, IxroDex.UI")]
		void OnBatchModeClicked ();
		[Register ("onCameraOpened", "()V", "GetOnCameraOpenedHandler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker, IxroDex.UI")]
		void OnCameraOpened ();
		[Register ("onCancelClicked", "()V", "GetOnCancelClickedHandler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker, IxroDex.UI")]
		void OnCancelClicked ();
		[Register ("onFlashClicked", "()V", "GetOnFlashClickedHandler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker, IxroDex.UI")]
		void OnFlashClicked ();
		/// <summary>
		/// Like the other methods here, this returns void, so nothing the C# side does is reported
		/// back to the Java view through a return value.
		/// </summary>
		[Register ("onLicenseInvalid", "()V", "GetOnLicenseInvalidHandler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker, IxroDex.UI")]
		void OnLicenseInvalid ();
		[Register ("onSaveClicked", "()V", "GetOnSaveClickedHandler:IO.Lorvovo.Sdk.UI.View.Multiple_objects.IMultipleObjectsDetectorViewListenerInvoker, IxroDex.UI")]
		void OnSaveClicked ();
	}
}
