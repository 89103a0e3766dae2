/*
 * Lets managed code hold a Java object of the registered class through JNI. All overrides read the
 * static member table, and instances arise only from the handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Document']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/entity/Document", DoNotGenerateAcw=true)]
	public class Document : global::Java.Lang.Object {
		/// <summary>
		/// Built once per type. The registered Java name and the typeof argument must both refer to
		/// this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/entity/Document", typeof (Document));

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


		protected Document (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
