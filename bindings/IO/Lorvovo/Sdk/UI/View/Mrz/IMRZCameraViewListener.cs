/*
 * Declares the C# form of a Java listener interface for camera view events. Each Register
 * attribute pairs a Java method name and JNI signature with a connector, which names a handler
 * method in IMRZCameraViewListenerInvoker in the Bindings assembly. The runtime uses the
 * connectors when a managed implementation is exposed to Java. The invoker named on the interface
 * itself wraps Java implementations for C# callers.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Mrz
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/interface[@name='IMRZCameraView.Listener']"
	[Register ("io/lorvovo/sdk/ui/view/mrz/IMRZCameraView$Listener", "", "IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListenerInvoker")]
	public partial interface IMRZCameraViewListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		[Register ("cameraPermissionDenied", "()V", "GetCameraPermissionDeniedHandler:IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListenerInvoker, Bindings")]
		void CameraPermissionDenied ();
		[Register ("cameraPermissionGranted", "()V", "GetCameraPermissionGrantedHandler:IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListenerInvoker, Bindings")]
		void CameraPermissionGranted ();
		/// <summary>
		/// The only member with a parameter. Its handler name embeds the JNI type of the
		/// FrameHandlerResult argument.
		/// </summary>
		[Register ("mrzCodeScanned", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)V", "GetMrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler:IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListenerInvoker, Bindings")]
		void MrzCodeScanned (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result);
		[Register ("onActivateCameraPermission", "()V", "GetOnActivateCameraPermissionHandler:IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListenerInvoker, Bindings")]
		void OnActivateCameraPermission ();
		[Register ("onCameraOpened", "()V", "GetOnCameraOpenedHandler:IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListenerInvoker, Bindings")]
		void OnCameraOpened ();
		[Register ("onCancelClicked", "()V", "GetOnCancelClickedHandler:IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListenerInvoker, Bindings")]
		void OnCancelClicked ();
		[Register ("onFlashClicked", "()V", "GetOnFlashClickedHandler:IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListenerInvoker, Bindings")]
		void OnFlashClicked ();
	}
}
