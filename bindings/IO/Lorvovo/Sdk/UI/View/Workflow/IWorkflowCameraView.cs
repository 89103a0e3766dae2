/*
 * Binds the Java interface of a workflow camera screen so C# code can set its orientation and
 * preview modes, whether a bad aspect ratio is ignored, and the listener that receives its events.
 * Like the multi-object view, it builds on IStatelessView. Its SetListener takes
 * IWorkflowCameraViewListener.
 */
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Workflow
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.workflow']/interface[@name='IWorkflowCameraView']"
	[Register ("io/lorvovo/sdk/ui/view/workflow/IWorkflowCameraView", "", "IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewInvoker")]
	public interface IWorkflowCameraView : global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView {
		/// <summary>
		/// The orientation mode type comes from the SDK's own view configuration namespace and is
		/// passed to Java as the bound object it wraps.
		/// </summary>
		[Register ("setCameraOrientationMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V", "GetSetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_Handler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewInvoker, IxroDex.UI")]
		void SetCameraOrientationMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode);
		/// <summary>
		/// This also uses the Net.Lanmeno.Snap.Camera preview-mode type, the same one the
		/// multi-object view takes.
		/// </summary>
		[Register ("setCameraPreviewMode", "(Lnet/lanmeno/snap/camera/CameraPreviewMode;)V", "GetSetCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_Handler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewInvoker, IxroDex.UI")]
		void SetCameraPreviewMode (global::Net.Lanmeno.Snap.Camera.CameraPreviewMode cameraPreviewMode);
		/// <summary>
		/// The (Z)V signature passes a single Java boolean, and what the flag changes is decided by
		/// the Java view.
		/// </summary>
		[Register ("setIgnoreBadAspectRatio", "(Z)V", "GetSetIgnoreBadAspectRatio_ZHandler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewInvoker, IxroDex.UI")]
		void SetIgnoreBadAspectRatio (bool ignoreBadAspectRatio);
		/// <summary>
		/// The listener must be a Java peer because it is passed to Java, which calls it back
		/// through the listener's registered handlers.
		/// </summary>
		[Register ("setListener", "(Lio/lorvovo/sdk/ui/view/workflow/IWorkflowCameraView$Listener;)V", "GetSetListener_Lio_ixrodex_ui_view_workflow_IWorkflowCameraView_Listener_Handler:IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewInvoker, IxroDex.UI")]
		void SetListener (global::IO.Lorvovo.Sdk.UI.View.Workflow.IWorkflowCameraViewListener listener);
	}
}
