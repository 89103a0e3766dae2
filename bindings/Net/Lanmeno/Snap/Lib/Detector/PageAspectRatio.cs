/*
 * Managed wrapper for a Java class, tied to it by the Register attribute and a static member
 * table. Every override answers from that table, and every instance wraps an existing Java
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Lib.Detector {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.lib.detector']/class[@name='PageAspectRatio']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/lib/detector/PageAspectRatio", DoNotGenerateAcw=true)]
	public class PageAspectRatio : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/lib/detector/PageAspectRatio", typeof (PageAspectRatio));

		/// <summary>
		/// Internal, so other generated code in this assembly can reach the JNI class handle
		/// without an instance.
		/// </summary>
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


		protected PageAspectRatio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
