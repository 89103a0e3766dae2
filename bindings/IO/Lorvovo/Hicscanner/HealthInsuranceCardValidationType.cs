/*
 * Managed peer for the Java enum io/lorvovo/hicscanner/HealthInsuranceCardValidationType. It is
 * sealed and derives from Java.Lang.Enum, so each value is a Java object reached through JNI, not
 * a C# enum constant. The static _members resolves the class once for the whole type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Hicscanner {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.hicscanner']/class[@name='HealthInsuranceCardValidationType']"
	[global::Android.Runtime.Register ("io/lorvovo/hicscanner/HealthInsuranceCardValidationType", DoNotGenerateAcw=true)]
	public sealed class HealthInsuranceCardValidationType : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/hicscanner/HealthInsuranceCardValidationType", typeof (HealthInsuranceCardValidationType));

		/// <summary>
		/// Returns the JNI class handle looked up through _members under the registered Java name.
		/// </summary>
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
		/// Enum peers are only obtained from Java; no managed constructor creates one.
		/// </summary>
		internal HealthInsuranceCardValidationType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
