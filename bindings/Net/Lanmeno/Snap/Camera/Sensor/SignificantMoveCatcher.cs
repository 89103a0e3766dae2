/*
 * Binds a Java class for use from managed code. Every override reads the static member table built
 * from its registered name, and every instance comes from the handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera.Sensor {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.camera.sensor']/class[@name='SignificantMoveCatcher']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/camera/sensor/SignificantMoveCatcher", DoNotGenerateAcw=true)]
	public class SignificantMoveCatcher : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/sensor/SignificantMoveCatcher", typeof (SignificantMoveCatcher));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's table makes the inherited JNI helpers resolve fields and methods
		/// against this Java class rather than the base one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SignificantMoveCatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
