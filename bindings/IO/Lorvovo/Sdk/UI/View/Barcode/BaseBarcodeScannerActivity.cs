/*
 * Binds the abstract Java activity BaseBarcodeScannerActivity, built on the BaseActivity binding.
 * Besides the usual peer plumbing, it declares abstract RequestCameraPermission, registered as
 * requestCameraPermission with signature ()V. Its third Register argument names the connector the
 * runtime uses to route a Java call to a managed subclass's override, so a concrete subclass must
 * implement it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Barcode {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='BaseBarcodeScannerActivity']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/BaseBarcodeScannerActivity", DoNotGenerateAcw=true)]
	public abstract class BaseBarcodeScannerActivity : global::IO.Lorvovo.Sdk.UI.View.Base.BaseActivity {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/BaseBarcodeScannerActivity", typeof (BaseBarcodeScannerActivity));

		/// <summary>
		/// Declared new to hide BaseActivity's class_ref; it returns this activity's own Java class
		/// handle.
		/// </summary>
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

		/// <summary>
		/// Reports this abstract type so the runtime can detect managed subclasses that override
		/// RequestCameraPermission.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java activity; passes the handle to BaseActivity.
		/// </summary>
		protected BaseBarcodeScannerActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='BaseBarcodeScannerActivity']/method[@name='requestCameraPermission' and count(parameter)=0]"
		[global::Android.Runtime.Register ("requestCameraPermission", "()V", "GetRequestCameraPermissionHandler")]
		public abstract void RequestCameraPermission ();
	}
}
