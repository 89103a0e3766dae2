/*
 * Wraps Java instances of the abstract BaseBarcodeScannerActivity in a concrete managed peer and
 * forwards its abstract requestCameraPermission member to the Java object through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Barcode {
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/BaseBarcodeScannerActivity", DoNotGenerateAcw=true)]
	internal class BaseBarcodeScannerActivityInvoker : BaseBarcodeScannerActivity {
		public BaseBarcodeScannerActivityInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Static member cache for the Java class, through which the properties and the method
		/// below resolve their JNI lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/BaseBarcodeScannerActivity", typeof (BaseBarcodeScannerActivityInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("requestCameraPermission", "()V", "GetRequestCameraPermissionHandler")]
		public override unsafe void RequestCameraPermission ()
		{
			// Calls the Java method with signature "()V", which takes no arguments and returns
			// nothing, and passes a null argument list, dispatching to whatever implementation the
			// Java object's class supplies.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("requestCameraPermission.()V", this, null);
		}
	}
}
