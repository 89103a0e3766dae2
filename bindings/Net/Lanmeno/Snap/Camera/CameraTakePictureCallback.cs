using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='CameraTakePictureCallback']"
	[Register ("net/lanmeno/snap/camera/CameraTakePictureCallback", "", "Net.Lanmeno.Snap.Camera.ICameraTakePictureCallbackInvoker")]
	public partial interface ICameraTakePictureCallback : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='CameraTakePictureCallback']/method[@name='onTakePictureCancelled' and count(parameter)=0]"
		[Register ("onTakePictureCancelled", "()V", "GetOnTakePictureCancelledHandler:Net.Lanmeno.Snap.Camera.ICameraTakePictureCallbackInvoker, Lorvovo.SDK.Base")]
		void OnTakePictureCancelled ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='CameraTakePictureCallback']/method[@name='onTakePictureRequested' and count(parameter)=0]"
		[Register ("onTakePictureRequested", "()V", "GetOnTakePictureRequestedHandler:Net.Lanmeno.Snap.Camera.ICameraTakePictureCallbackInvoker, Lorvovo.SDK.Base")]
		void OnTakePictureRequested ();
	}
}
