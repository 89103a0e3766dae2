using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process {

	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.process']/interface[@name='OcrPerformer']"
	[Register ("net/lanmeno/snap/process/OcrPerformer", "", "Net.Lanmeno.Snap.Process.IOcrPerformerInvoker")]
	public partial interface IOcrPerformer : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.process']/interface[@name='OcrPerformer']/method[@name='recognize' and count(parameter)=0]"
		[Register ("recognize", "()Lnet/lanmeno/snap/process/OcrResult;", "GetRecognizeHandler:Net.Lanmeno.Snap.Process.IOcrPerformerInvoker, Lorvovo.OCR.API")]
		global::Net.Lanmeno.Snap.Process.OcrResult Recognize ();
	}
}
