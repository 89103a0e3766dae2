/*
 * Declares the C# form of the Java listener that a polygon-editing view calls back into. It has
 * one no-argument method per action, plus one that reports whether the full polygon is selected.
 * Each Register attribute pairs a C# method with its Java name, its JNI signature and a handler
 * getter on the invoker type named on the interface.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Edit
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView.Listener']"
	[Register ("io/lorvovo/sdk/ui/view/edit/IEditPolygonView$Listener", "", "IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker")]
	public interface IEditPolygonViewListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {
		[Register ("cancel", "()V", "GetCancelHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void Cancel ();
		[Register ("cancelLicenseInvalid", "()V", "GetCancelLicenseInvalidHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void CancelLicenseInvalid ();
		[Register ("detect", "()V", "GetDetectHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void Detect ();
		[Register ("reset", "()V", "GetResetHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void Reset ();
		[Register ("rotate", "()V", "GetRotateHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void Rotate ();
		[Register ("save", "()V", "GetSaveHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void Save ();
		/// <summary>
		/// The signature (Z)V carries a single Java boolean, which the binding maps to the C# bool
		/// parameter.
		/// </summary>
		[Register ("selectedPolygonStateChanged", "(Z)V", "GetSelectedPolygonStateChanged_ZHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void SelectedPolygonStateChanged (bool isFullPolygonSelected);
	}
}
