using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='IFinderView']"
	[Register ("net/lanmeno/snap/camera/IFinderView", "", "Net.Lanmeno.Snap.Camera.IFinderViewInvoker")]
	public partial interface IFinderView : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='IFinderView']/method[@name='setCameraParameters' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='net.lanmeno.snap.camera.CameraPreviewMode']]"
		[Register ("setCameraParameters", "(IILnet/lanmeno/snap/camera/CameraPreviewMode;)V", "GetSetCameraParameters_IILnet_lanmeno_snap_camera_CameraPreviewMode_Handler:Net.Lanmeno.Snap.Camera.IFinderViewInvoker, Lorvovo.SDK.Base")]
		void SetCameraParameters (int p0, int p1, Net.Lanmeno.Snap.Camera.CameraPreviewMode p2);
	}
}
