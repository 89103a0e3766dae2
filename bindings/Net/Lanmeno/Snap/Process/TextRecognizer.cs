/*
 * Managed peer for a Java class. All overrides read the same static member table, and every
 * instance, including a subclass's, is created by wrapping an existing JNI reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='TextRecognizer']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/TextRecognizer", DoNotGenerateAcw=true)]
	public class TextRecognizer : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/TextRecognizer", typeof (TextRecognizer));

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
		/// The only constructor, so any subclass must also chain to it with a handle and an
		/// ownership mode.
		/// </summary>
		protected TextRecognizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
