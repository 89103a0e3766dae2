using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='CameraOpenCallback']"
	[Register ("net/lanmeno/snap/camera/CameraOpenCallback", "", "Net.Lanmeno.Snap.Camera.ICameraOpenCallbackInvoker")]
	public partial interface ICameraOpenCallback : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='CameraOpenCallback']/method[@name='onCameraOpened' and count(parameter)=0]"
		[Register ("onCameraOpened", "()V", "GetOnCameraOpenedHandler:Net.Lanmeno.Snap.Camera.ICameraOpenCallbackInvoker, Lorvovo.SDK.Base")]
		void OnCameraOpened ();
	}
}
