/*
 * Managed peer for the Java class
 * io/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult, registered without an Android
 * callable wrapper. The static _members holds the JNI class lookup used by class_ref and by the
 * overrides below.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Hicscanner.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.hicscanner.model']/class[@name='HealthInsuranceCardRecognitionResult']"
	[global::Android.Runtime.Register ("io/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult", DoNotGenerateAcw=true)]
	public class HealthInsuranceCardRecognitionResult : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult", typeof (HealthInsuranceCardRecognitionResult));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// managed type this peer stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected HealthInsuranceCardRecognitionResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
