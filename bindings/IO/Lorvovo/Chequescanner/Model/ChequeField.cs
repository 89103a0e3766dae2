/*
 * Managed peer for the Java class io/lorvovo/chequescanner/model/ChequeField, registered without
 * generating an Android callable wrapper. The static _members ties JNI lookups to that class name,
 * and the overrides hand those lookups to Java.Lang.Object. The protected constructor only wraps
 * an existing Java reference, with transfer saying who owns the handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Chequescanner.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.chequescanner.model']/class[@name='ChequeField']"
	[global::Android.Runtime.Register ("io/lorvovo/chequescanner/model/ChequeField", DoNotGenerateAcw=true)]
	public class ChequeField : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/chequescanner/model/ChequeField", typeof (ChequeField));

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

		protected ChequeField (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
