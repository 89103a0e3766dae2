/*
 * Binds the Java BarcodeScanningResult class so its instances can be held and passed around in
 * managed code. Apart from the peer plumbing here, it exposes no Java members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Barcode.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='BarcodeScanningResult']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/entity/BarcodeScanningResult", DoNotGenerateAcw=true)]
	public class BarcodeScanningResult : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/entity/BarcodeScanningResult", typeof (BarcodeScanningResult));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this binding level; the runtime compares them with
		/// an instance's actual type to tell a direct peer from a managed subclass that overrides
		/// members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		protected BarcodeScanningResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
