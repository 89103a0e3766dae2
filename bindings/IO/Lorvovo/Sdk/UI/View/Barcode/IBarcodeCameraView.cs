/*
 * Declares the .NET side of a Java camera view that scans barcodes, and of the listener that view
 * calls back. Settings go in through four setters: a detector, a list of barcode formats to filter
 * by, a camera orientation mode and a listener. The formats list is a .NET IList that maps to a
 * java.util.List in the JNI signature. The listener hears of scan results, camera permission
 * outcomes, camera opening, cancel and flash clicks, and snapped pages. Each Register attribute
 * pairs a method with its Java name, JNI signature and the invoker handler that carries calls
 * across.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Barcode
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView']"
	[Register ("io/lorvovo/sdk/ui/view/barcode/IBarcodeCameraView", "", "IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewInvoker")]
	public interface IBarcodeCameraView : global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView, IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView']/method[@name='setBarcodeDetector' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.barcode.LorvovoBarcodeDetector']]"
		[Register ("setBarcodeDetector", "(Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)V", "GetSetBarcodeDetector_Lio_lorvovo_sdk_barcode_LorvovoBarcodeDetector_Handler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewInvoker, Lorvovo.SDK.UI.Barcode")]
		void SetBarcodeDetector (global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector lorvovoBarcodeDetector);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView']/method[@name='setBarcodeFormatsFilter' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;io.lorvovo.sdk.barcode.entity.BarcodeFormat&gt;']]"
		[Register ("setBarcodeFormatsFilter", "(Ljava/util/List;)V", "GetSetBarcodeFormatsFilter_Ljava_util_List_Handler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewInvoker, Lorvovo.SDK.UI.Barcode")]
		void SetBarcodeFormatsFilter (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> barcodeFormats);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView']/method[@name='setCameraOrientationMode' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.base.configuration.CameraOrientationMode']]"
		[Register ("setCameraOrientationMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V", "GetSetCameraOrientationMode_Lio_lorvovo_sdk_ui_view_base_configuration_CameraOrientationMode_Handler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewInvoker, Lorvovo.SDK.UI.Barcode")]
		void SetCameraOrientationMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.barcode.IBarcodeCameraView.Listener']]"
		[Register ("setListener", "(Lio/lorvovo/sdk/ui/view/barcode/IBarcodeCameraView$Listener;)V", "GetSetListener_Lio_lorvovo_sdk_ui_view_barcode_IBarcodeCameraView_Listener_Handler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewInvoker, Lorvovo.SDK.UI.Barcode")]
		void SetListener (global::IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewListener listener);

	}

	/// <summary>
	/// Registered under the nested Java name IBarcodeCameraView$Listener; a .NET class implementing
	/// it can be handed to SetListener, and Java reaches it through the handlers named below. The
	/// PageSnapped signature ([BI)V means a Java byte array and an int with no return value, so the
	/// image arrives as a byte[] together with its orientation; what the int values mean is set on
	/// the Java side. Most callbacks take no arguments, so the listener learns only that an event
	/// happened, such as a permission being denied or cancel being clicked.
	/// </summary>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/IBarcodeCameraView$Listener", "", "IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewListenerInvoker")]
	public interface IBarcodeCameraViewListener : IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView.Listener']/method[@name='barcodeScanned' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult']]"
		[Register ("barcodeScanned", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)V", "GetBarcodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void BarcodeScanned (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView.Listener']/method[@name='cameraPermissionDenied' and count(parameter)=0]"
		[Register ("cameraPermissionDenied", "()V", "GetCameraPermissionDeniedHandler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void CameraPermissionDenied ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView.Listener']/method[@name='cameraPermissionGranted' and count(parameter)=0]"
		[Register ("cameraPermissionGranted", "()V", "GetCameraPermissionGrantedHandler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void CameraPermissionGranted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView.Listener']/method[@name='onActivateCameraPermission' and count(parameter)=0]"
		[Register ("onActivateCameraPermission", "()V", "GetOnActivateCameraPermissionHandler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void OnActivateCameraPermission ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView.Listener']/method[@name='onCameraOpened' and count(parameter)=0]"
		[Register ("onCameraOpened", "()V", "GetOnCameraOpenedHandler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void OnCameraOpened ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView.Listener']/method[@name='onCancelClicked' and count(parameter)=0]"
		[Register ("onCancelClicked", "()V", "GetOnCancelClickedHandler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void OnCancelClicked ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView.Listener']/method[@name='onFlashClicked' and count(parameter)=0]"
		[Register ("onFlashClicked", "()V", "GetOnFlashClickedHandler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void OnFlashClicked ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/interface[@name='IBarcodeCameraView.Listener']/method[@name='pageSnapped' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("pageSnapped", "([BI)V", "GetPageSnapped_arrayBIHandler:IO.Lorvovo.Sdk.UI.View.Barcode.IBarcodeCameraViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void PageSnapped (byte[] image, int imageOrientation);

	}
}
