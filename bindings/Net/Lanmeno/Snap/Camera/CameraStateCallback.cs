using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='CameraStateCallback']"
	[Register ("net/lanmeno/snap/camera/CameraStateCallback", "", "Net.Lanmeno.Snap.Camera.ICameraStateCallbackInvoker")]
	public partial interface ICameraStateCallback : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='CameraStateCallback']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler:Net.Lanmeno.Snap.Camera.ICameraStateCallbackInvoker, Lorvovo.SDK.Base")]
		void OnPause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='CameraStateCallback']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "GetOnResumeHandler:Net.Lanmeno.Snap.Camera.ICameraStateCallbackInvoker, Lorvovo.SDK.Base")]
		void OnResume ();
	}
}
