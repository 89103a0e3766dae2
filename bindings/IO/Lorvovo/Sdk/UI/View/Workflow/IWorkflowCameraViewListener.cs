/*
 * Declares the C# form of the Java listener that a workflow camera view reports to; it is the type
 * IWorkflowCameraView.SetListener accepts. Its calls cover the permission outcome, the camera
 * opening, cancel and flash taps, an error dialog closing, a license failure, each new detection
 * result and snapped pages. The Register attributes map each method to its Java name and JNI
 * signature. They also name the handler getter on the invoker type through which the runtime
 * routes Java calls into the C# implementation.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Workflow
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.workflow']/interface[@name='IWorkflowCameraView.Listener']"
	[Register ("io/lorvovo/sdk/ui/view/workflow/IWorkflowCameraView$Listener", "", "IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker")]
	public interface IWorkflowCameraViewListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {
		[Register ("cameraPermissionDenied", "()V", "GetCameraPermissionDeniedHandler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker, IxroDex.UI")]
		void CameraPermissionDenied ();
		[Register ("cameraPermissionGranted", "()V", "GetCameraPermissionGrantedHandler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker, IxroDex.UI")]
		void CameraPermissionGranted ();
		[Register ("onActivateCameraPermission", "()V", "GetOnActivateCameraPermissionHandler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker, IxroDex.UI")]
		void OnActivateCameraPermission ();
		[Register ("onCameraOpened", "()V", "GetOnCameraOpenedHandler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker, IxroDex.UI")]
		void OnCameraOpened ();
		[Register ("onCancelClicked", "()V", "GetOnCancelClickedHandler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker, IxroDex.UI")]
		void OnCancelClicked ();
		[Register ("onErrorDialogClosed", "()V", "GetOnErrorDialogClosedHandler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker, IxroDex.UI")]
		void OnErrorDialogClosed ();
		[Register ("onFlashClicked", "()V", "GetOnFlashClickedHandler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker, IxroDex.UI")]
		void OnFlashClicked ();
		[Register ("onLicenseInvalid", "()V", "GetOnLicenseInvalidHandler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker, IxroDex.UI")]
		void OnLicenseInvalid ();
		/// <summary>
		/// DetectedFrameData is a Java class nested in WorkflowFrameHandler. It is written with $
		/// in the JNI signature and as a nested C# type here, and renaming either side breaks the
		/// lookup by signature.
		/// </summary>
		[Register ("onNewDetectionResult", "(Lio/lorvovo/sdk/ui/view/workflow/camera/WorkflowFrameHandler$DetectedFrameData;)V", "GetOnNewDetectionResult_Lio_ixrodex_ui_view_workflow_camera_WorkflowFrameHandler_DetectedFrameData_Handler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker, IxroDex.UI")]
		void OnNewDetectionResult (global::IO.Lorvovo.Sdk.UI.View.Workflow.Camera.WorkflowFrameHandler.DetectedFrameData detectedFrameData);
		/// <summary>
		/// This has the same ([BI)V shape as the page callback on the camera view listener: a Java
		/// byte array and an int, with no return value.
		/// </summary>
		[Register ("pageSnapped", "([BI)V", "GetPageSnapped_arrayBIHandler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListenerInvoker, IxroDex.UI")]
		void PageSnapped (byte[] image, int imageOrientation);
	}
}
