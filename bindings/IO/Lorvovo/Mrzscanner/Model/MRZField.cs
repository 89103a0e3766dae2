/*
 * Managed peer for the Java class io/lorvovo/mrzscanner/model/MRZField, with no Android callable
 * wrapper generated. The static _members supplies the JNI class handle and the peer type to the
 * base Java.Lang.Object. The protected constructor wraps an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Mrzscanner.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.mrzscanner.model']/class[@name='MRZField']"
	[global::Android.Runtime.Register ("io/lorvovo/mrzscanner/model/MRZField", DoNotGenerateAcw=true)]
	public class MRZField : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/mrzscanner/model/MRZField", typeof (MRZField));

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


		protected MRZField (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
