/*
 * Managed peer for a Java class. It keeps no per-instance state; all lookups go through the static
 * member table, and the only constructor wraps an existing JNI reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Connectivity {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.connectivity']/class[@name='BlobsStorage']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/connectivity/BlobsStorage", DoNotGenerateAcw=true)]
	public class BlobsStorage : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/connectivity/BlobsStorage", typeof (BlobsStorage));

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
		/// With a transferred local reference, the base takes its own reference and releases the
		/// passed one, so the caller must not reuse it.
		/// </summary>
		protected BlobsStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
