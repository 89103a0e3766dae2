/*
 * Binds the abstract Java fragment BaseBarcodeCameraFragment, which extends the BaseFragment
 * binding and so inherits AndroidX Fragment behaviour. It keeps its own member cache and JNI class
 * handle distinct from those of its base.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Barcode {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='BaseBarcodeCameraFragment']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/BaseBarcodeCameraFragment", DoNotGenerateAcw=true)]
	public abstract class BaseBarcodeCameraFragment : global::IO.Lorvovo.Sdk.UI.View.Base.BaseFragment {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/BaseBarcodeCameraFragment", typeof (BaseBarcodeCameraFragment));

		/// <summary>
		/// Declared new to hide BaseFragment's class_ref, so each level returns the handle of its
		/// own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Points at this fragment's Java class rather than the base fragment's, marking the
		/// binding boundary.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Chains to BaseFragment, which adopts the Java handle.
		/// </summary>
		protected BaseBarcodeCameraFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
