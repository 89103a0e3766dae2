/*
 * Binds the Java MRZCameraPresenter class as a managed peer. Every member lookup goes through the
 * single static cache, and the constructor wraps an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Mrz {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='MRZCameraPresenter']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/mrz/MRZCameraPresenter", DoNotGenerateAcw=true)]
	public class MRZCameraPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Built once; its Java name must match the Register attribute above the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/mrz/MRZCameraPresenter", typeof (MRZCameraPresenter));

		internal static IntPtr class_ref {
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
		/// Reports this binding type for the runtime's comparison with an instance's actual type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Adopts javaReference per transfer instead of allocating a Java presenter.
		/// </summary>
		protected MRZCameraPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
