using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='PictureCallback']"
	[Register ("net/lanmeno/snap/camera/PictureCallback", "", "Net.Lanmeno.Snap.Camera.IPictureCallbackInvoker")]
	public partial interface IPictureCallback : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='PictureCallback']/method[@name='onPictureTaken' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("onPictureTaken", "([BI)V", "GetOnPictureTaken_arrayBIHandler:Net.Lanmeno.Snap.Camera.IPictureCallbackInvoker, Lorvovo.SDK.Base")]
		void OnPictureTaken (byte[] p0, int p1);
	}
}
