/*
 * Managed peer for the Java class io/lorvovo/payformscanner/model/Token, registered without an
 * Android callable wrapper. The static _members gives the JNI class handle and the peer type to
 * the base Java.Lang.Object. The protected constructor wraps an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Payformscanner.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.payformscanner.model']/class[@name='Token']"
	[global::Android.Runtime.Register ("io/lorvovo/payformscanner/model/Token", DoNotGenerateAcw=true)]
	public class Token : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/payformscanner/model/Token", typeof (Token));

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

		protected Token (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
