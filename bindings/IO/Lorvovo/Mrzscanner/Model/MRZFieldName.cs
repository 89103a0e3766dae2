/*
 * Managed peer for the Java enum io/lorvovo/mrzscanner/model/MRZFieldName, sealed over
 * Java.Lang.Enum. The static _members binds JNI lookups to that class name. The internal
 * constructor wraps values obtained from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Mrzscanner.Model {

	// Metadata.xml XPath enum reference: path="/api/package[@name='io.lorvovo.mrzscanner.model']/enum[@name='MRZFieldName']"
	[global::Android.Runtime.Register ("io/lorvovo/mrzscanner/model/MRZFieldName", DoNotGenerateAcw=true)]
	public sealed class MRZFieldName : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/mrzscanner/model/MRZFieldName", typeof (MRZFieldName));

		/// <summary>
		/// Declared with new to hide the inherited class_ref and return this enum's own class
		/// handle.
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


		internal MRZFieldName (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
