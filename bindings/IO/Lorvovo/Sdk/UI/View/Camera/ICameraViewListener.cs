/*
 * Declares the C# side of a Java callback interface that a camera view reports to. Its calls cover
 * a snapped page as image bytes with an orientation value, the permission outcome, the camera
 * opening, taps on its buttons, and a license failure. A C# class implements it to receive these
 * calls. The Register attributes tie each method to a Java method name and a JNI signature, so the
 * runtime can route a Java call to the C# implementation through the invoker type named on the
 * interface.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.camera']/interface[@name='ICameraView.Listener']"
	[Register ("io/lorvovo/sdk/ui/view/camera/ICameraView$Listener", "", "IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker")]
	public interface ICameraViewListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {
		/// <summary>
		/// The JNI signature ([BI)V means a Java byte array and a Java int, with no return value.
		/// It must match the Java declaration, or the runtime cannot link this method to the Java
		/// one.
		/// </summary>
		[Register ("pageSnapped", "([BI)V", "GetPageSnapped_arrayBIHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void PageSnapped (byte[] image, int imageOrientation);
		/// <summary>
		/// Each method with the ()V signature takes nothing and returns nothing, so a Java call
		/// carries no data beyond the fact that it happened.
		/// </summary>
		[Register ("cameraPermissionDenied", "()V", "GetCameraPermissionDeniedHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void CameraPermissionDenied ();
		[Register ("cameraPermissionGranted", "()V", "GetCameraPermissionGrantedHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void CameraPermissionGranted ();
		[Register ("onActivateCameraPermission", "()V", "GetOnActivateCameraPermissionHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void OnActivateCameraPermission ();
		[Register ("onAutoSnappingClicked", "()V", "GetOnAutoSnappingClickedHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void OnAutoSnappingClicked ();
		[Register ("onCameraOpened", "()V", "GetOnCameraOpenedHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void OnCameraOpened ();
		[Register ("onCancelClicked", "()V", "GetOnCancelClickedHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void OnCancelClicked ();
		[Register ("onFlashClicked", "()V", "GetOnFlashClickedHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void OnFlashClicked ();
		[Register ("onLicenseInvalid", "()V", "GetOnLicenseInvalidHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void OnLicenseInvalid ();
		[Register ("onMultiPageClicked", "()V", "GetOnMultiPageClickedHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void OnMultiPageClicked ();
		[Register ("onSavePagesClicked", "()V", "GetOnSavePagesClickedHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListenerInvoker, IxroDex.UI")]
		void OnSavePagesClicked ();
	}
}
