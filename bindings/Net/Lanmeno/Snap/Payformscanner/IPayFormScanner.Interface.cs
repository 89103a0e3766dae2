using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Payformscanner
{
	/// <summary>
	/// Binds net/lanmeno/snap/payformscanner/PayFormScanner. The preVerify methods return
	/// PayFormScanner$DetectionResult, a nested Java class, which is why the descriptor uses '$'
	/// while the C# type uses a dot.
	/// </summary>
	[Register ("net/lanmeno/snap/payformscanner/PayFormScanner", "", "Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker")]
	public interface IPayFormScanner: global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']/method[@name='preVerifyForm' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("preVerifyForm", "([BIII)Lio/lorvovo/payformscanner/PayFormScanner$DetectionResult;", "GetPreVerifyForm_arrayBIIIHandler:Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult? PreVerifyForm (byte[]? nv21, int previewWidth, int previewHeight, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']/method[@name='preVerifyFormBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("preVerifyFormBGR", "([BIII)Lio/lorvovo/payformscanner/PayFormScanner$DetectionResult;", "GetPreVerifyFormBGR_arrayBIIIHandler:Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult? PreVerifyFormBGR (byte[]? bgr, int previewWidth, int previewHeight, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']/method[@name='recognizeForm' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeForm", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", "GetRecognizeForm_arrayBIIIHandler:Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult? RecognizeForm (byte[]? nv21, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']/method[@name='recognizeFormJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeFormJPEG", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", "GetRecognizeFormJPEG_arrayBIIIHandler:Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult? RecognizeFormJPEG (byte[]? jpeg, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']/method[@name='recognizeFormBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeFormBGR", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", "GetRecognizeFormBGR_arrayBIIIHandler:Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult? RecognizeFormBGR (byte[]? bgr, int width, int height, int orientation);
	}
}
