/*
 * Exposes the Java BarcodeFileStorage class to managed code as a peer type. Its overrides all read
 * one static cache, which holds the JNI class and the managed type together.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Persistence {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/class[@name='BarcodeFileStorage']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/persistence/BarcodeFileStorage", DoNotGenerateAcw=true)]
	public class BarcodeFileStorage : global::Java.Lang.Object {
		/// <summary>
		/// Built once per type, on first use; all instances share it, so JNI class and method IDs
		/// are looked up a single time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/persistence/BarcodeFileStorage", typeof (BarcodeFileStorage));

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

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The wrapper adopts javaReference according to transfer instead of constructing a Java
		/// object.
		/// </summary>
		protected BarcodeFileStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
