/*
 * Binds the Java fragment BaseFragment, an AndroidX Fragment subclass, as a managed peer.
 * BaseBarcodeCameraFragment builds on it, and each keeps its own member cache.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Base {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.base']/class[@name='BaseFragment']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/base/BaseFragment", DoNotGenerateAcw=true)]
	public class BaseFragment : global::AndroidX.Fragment.App.Fragment {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/base/BaseFragment", typeof (BaseFragment));

		/// <summary>
		/// Declared new to hide Fragment's class_ref, so this level returns its own Java class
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

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Chains to the AndroidX Fragment constructor, which adopts the handle.
		/// </summary>
		protected BaseFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
