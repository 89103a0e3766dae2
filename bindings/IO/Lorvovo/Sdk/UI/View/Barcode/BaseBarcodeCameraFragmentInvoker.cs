/*
 * Provides a concrete managed peer for Java objects typed as the abstract
 * BaseBarcodeCameraFragment, so a Java reference can be wrapped even when its exact subclass has
 * no managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Barcode {
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/BaseBarcodeCameraFragment", DoNotGenerateAcw=true)]
	internal class BaseBarcodeCameraFragmentInvoker : BaseBarcodeCameraFragment {
		/// <summary>
		/// Wraps an existing Java reference, and transfer decides how the peer takes ownership of
		/// that handle.
		/// </summary>
		public BaseBarcodeCameraFragmentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Caches JNI class and member lookups for the Java class, and ThresholdType reports this
		/// invoker as the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/BaseBarcodeCameraFragment", typeof (BaseBarcodeCameraFragmentInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
