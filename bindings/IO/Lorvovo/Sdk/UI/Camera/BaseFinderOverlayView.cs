/*
 * Binds the Java view BaseFinderOverlayView, a subclass of Android's View, as a managed peer. It
 * keeps its own member cache and class handle separate from those of View.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.Camera {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.camera']/class[@name='BaseFinderOverlayView']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/camera/BaseFinderOverlayView", DoNotGenerateAcw=true)]
	public class BaseFinderOverlayView : global::Android.Views.View {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/camera/BaseFinderOverlayView", typeof (BaseFinderOverlayView));

		/// <summary>
		/// Declared new because View already has a class_ref; this one hides it so this level
		/// reports its own Java class.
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
		/// Reports this binding type so the runtime can tell a plain wrapped view from a managed
		/// subclass of it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Passes the handle up to View's constructor, which adopts it as transfer directs.
		/// </summary>
		protected BaseFinderOverlayView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
