/*
 * Binds an abstract Java activity class. The abstract wrapper keeps a peer table for that Java
 * class and forwards RequestCameraPermission as a virtual JNI call. The invoker subclass gives the
 * runtime a concrete type to build when a Java object of the abstract class must be wrapped. Both
 * register the same Java class, but each table is keyed to its own managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Barcode
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='InternalBarcodeScannerActivity']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/InternalBarcodeScannerActivity", DoNotGenerateAcw=true)]
	public abstract class InternalBarcodeScannerActivity : global::IO.Lorvovo.Sdk.UI.View.Barcode.BaseBarcodeScannerActivity {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/InternalBarcodeScannerActivity", typeof (InternalBarcodeScannerActivity));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected InternalBarcodeScannerActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='InternalBarcodeScannerActivity']/method[@name='requestCameraPermission' and count(parameter)=0]"
		[global::Android.Runtime.Register ("requestCameraPermission", "()V", "GetRequestCameraPermissionHandler")]
		public override unsafe void RequestCameraPermission ()
		{
			// The key joins the Java method name and its JNI signature, which is how the peer
			// table finds the method.
			const string __id = "requestCameraPermission.()V";
			// A virtual call runs whichever Java override the object's actual class defines.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}

	/// <summary>
	/// Barcode Scanner Activity.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='InternalBarcodeScannerActivity']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/InternalBarcodeScannerActivity", DoNotGenerateAcw=true)]
	internal class InternalBarcodeScannerActivityInvoker : InternalBarcodeScannerActivity {


		/// <summary>
		/// Used when an existing Java instance is wrapped; no new Java object is created here.
		/// </summary>
		public InternalBarcodeScannerActivityInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass is not overridden here, so the inherited one still returns the same Java
		/// class handle.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/InternalBarcodeScannerActivity", typeof (InternalBarcodeScannerActivityInvoker));
	}
}
