/*
 * Managed peer for the Java class
 * io/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo, with no Android callable
 * wrapper generated. Its JNI class handle and peer type both come from the static _members, which
 * the overrides pass to the base Java.Lang.Object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Dcscanner.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.dcscanner.model']/class[@name='DisabilityCertificateRecognizerResultInfo']"
	[global::Android.Runtime.Register ("io/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo", DoNotGenerateAcw=true)]
	public class DisabilityCertificateRecognizerResultInfo : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo", typeof (DisabilityCertificateRecognizerResultInfo));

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
		/// Wraps a Java reference that already exists. The transfer value decides whether this peer
		/// takes over the JNI handle or leaves its ownership with the caller.
		/// </summary>
		protected DisabilityCertificateRecognizerResultInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
