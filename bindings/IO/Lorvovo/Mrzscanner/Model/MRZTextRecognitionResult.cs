/*
 * Managed peer for the Java class io/lorvovo/mrzscanner/model/MRZTextRecognitionResult, registered
 * without an Android callable wrapper. Its JNI class handle, peer members and threshold type all
 * come from the single static _members. The protected constructor adopts an existing Java
 * reference according to the transfer value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Mrzscanner.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.mrzscanner.model']/class[@name='MRZTextRecognitionResult']"
	[global::Android.Runtime.Register ("io/lorvovo/mrzscanner/model/MRZTextRecognitionResult", DoNotGenerateAcw=true)]
	public class MRZTextRecognitionResult : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/mrzscanner/model/MRZTextRecognitionResult", typeof (MRZTextRecognitionResult));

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


		protected MRZTextRecognitionResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
