/*
 * Managed peer for the Java enum io/lorvovo/mrzscanner/model/MRZDocumentType, sealed and derived
 * from Java.Lang.Enum. The static _members resolves the Java class once, and each override reads
 * from it. Enum values are wrapped from Java references by the internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Mrzscanner.Model {

	// Metadata.xml XPath enum reference: path="/api/package[@name='io.lorvovo.mrzscanner.model']/enum[@name='MRZDocumentType']"
	[global::Android.Runtime.Register ("io/lorvovo/mrzscanner/model/MRZDocumentType", DoNotGenerateAcw=true)]
	public sealed class MRZDocumentType : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/mrzscanner/model/MRZDocumentType", typeof (MRZDocumentType));

		/// <summary>
		/// The new modifier hides the class_ref inherited from the base type, so this one returns
		/// MRZDocumentType's own class handle.
		/// </summary>
		internal static new IntPtr class_ref {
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


		internal MRZDocumentType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
