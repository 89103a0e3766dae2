/*
 * Wraps a Java enum. Being sealed, with only an internal handle constructor, its instances can
 * only be wrappers around enum constants that already exist in Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera {

	// Metadata.xml XPath enum reference: path="/api/package[@name='net.lanmeno.snap.camera']/enum[@name='CameraPreviewMode']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/camera/CameraPreviewMode", DoNotGenerateAcw=true)]
	public sealed class CameraPreviewMode : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/CameraPreviewMode", typeof (CameraPreviewMode));

		/// <summary>
		/// Marked new because the base class declares a member of the same name. This one gives
		/// this enum's own class handle.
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


		internal CameraPreviewMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
