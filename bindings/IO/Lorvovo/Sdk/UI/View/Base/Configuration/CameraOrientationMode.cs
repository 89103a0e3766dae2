/*
 * Represents the Java enum CameraOrientationMode as a sealed subclass of Java.Lang.Enum. Each
 * managed instance wraps one Java enum constant, and the class cannot be subclassed on either
 * side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Base.Configuration {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.base.configuration']/class[@name='CameraOrientationMode']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode", DoNotGenerateAcw=true)]
	public sealed class CameraOrientationMode : global::Java.Lang.Enum {
		/// <summary>
		/// Keyed to the enum's Java name; lookups of its constants and methods would go through
		/// this cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode", typeof (CameraOrientationMode));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the enum class's JNI handle, letting the runtime match wrapped constants to this
		/// exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Enum peers are only obtained from Java; no managed constructor creates one.
		/// </summary>
		internal CameraOrientationMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
