/*
 * Declares the .NET side of a Java list view for batch-scanned barcodes and of the listener it
 * reports to. The view takes a listener through SetListener. The listener receives a clear action,
 * a request to delete a given BarcodeItem, and a submit action. The Register attributes pair each
 * method with its Java name and JNI signature. They also name an invoker type that wraps Java
 * objects implementing these interfaces, and the handler used when .NET code implements them.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Barcode.Batch
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch']/interface[@name='IBatchBarcodeListView']"
	[Register ("io/lorvovo/sdk/ui/view/barcode/batch/IBatchBarcodeListView", "", "IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewInvoker")]
	public interface IBatchBarcodeListView : global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView, IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch']/interface[@name='IBatchBarcodeListView']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.barcode.batch.IBatchBarcodeListView.Listener']]"
		[Register ("setListener", "(Lio/lorvovo/sdk/ui/view/barcode/batch/IBatchBarcodeListView$Listener;)V", "GetSetListener_Lio_lorvovo_sdk_ui_view_barcode_batch_IBatchBarcodeListView_Listener_Handler:IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewInvoker, Lorvovo.SDK.UI.Barcode")]
		void SetListener (global::IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewListener listener);

	}

	/// <summary>
	/// The $ in the registered name marks Java's Listener type nested inside IBatchBarcodeListView.
	/// A .NET class implementing this interface can be passed to SetListener, and calls from the
	/// Java view reach it through the handlers named in each Register attribute.
	/// </summary>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/batch/IBatchBarcodeListView$Listener", "", "IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewListenerInvoker")]
	public interface IBatchBarcodeListViewListener : IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch']/interface[@name='IBatchBarcodeListView.Listener']/method[@name='clearClick' and count(parameter)=0]"
		[Register ("clearClick", "()V", "GetClearClickHandler:IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void ClearClick ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch']/interface[@name='IBatchBarcodeListView.Listener']/method[@name='deleteScannedBarcode' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.barcode.entity.BarcodeItem']]"
		[Register ("deleteScannedBarcode", "(Lio/lorvovo/sdk/barcode/entity/BarcodeItem;)V", "GetDeleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_Handler:IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void DeleteScannedBarcode (global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem barcodeItem);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch']/interface[@name='IBatchBarcodeListView.Listener']/method[@name='submitButtonClick' and count(parameter)=0]"
		[Register ("submitButtonClick", "()V", "GetSubmitButtonClickHandler:IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewListenerInvoker, Lorvovo.SDK.UI.Barcode")]
		void SubmitButtonClick ();

	}
}
