/*
 * Concrete subclass of the abstract activity binding, used by the runtime to wrap a Java activity
 * whose class has no managed type. CreateFragment calls the Java method through
 * InvokeAbstractObjectMethod, which dispatches virtually to the object's own implementation.
 * GetObject then takes ownership of the returned local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Mrz {
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/mrz/BaseMRZScannerActivity", DoNotGenerateAcw=true)]
	internal partial class BaseMRZScannerActivityInvoker : BaseMRZScannerActivity {

		/// <summary>
		/// Used only by the runtime when it wraps an existing Java handle.
		/// </summary>
		public BaseMRZScannerActivityInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZScannerActivity']/method[@name='createFragment' and count(parameter)=0]"
		[Register ("createFragment", "()Lio/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment;", "GetCreateFragmentHandler")]
		public override unsafe global::IO.Lorvovo.Sdk.UI.View.Mrz.BaseMRZCameraFragment CreateFragment ()
		{
			const string __id = "createFragment.()Lio/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment;";
			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.BaseMRZCameraFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Same Java class as the base binding, but registered with the invoker as its managed
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/mrz/BaseMRZScannerActivity", typeof (BaseMRZScannerActivityInvoker));
	}
}
