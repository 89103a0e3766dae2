/*
 * Binds the Java MRZScannerConfiguration class as a managed peer type. The static cache supplies
 * the JNI class handle and managed type, and instances come only from wrapping an existing Java
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Mrz.Configuration {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz.configuration']/class[@name='MRZScannerConfiguration']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/mrz/configuration/MRZScannerConfiguration", DoNotGenerateAcw=true)]
	public class MRZScannerConfiguration : global::Java.Lang.Object {
		/// <summary>
		/// Pairs the Java name in the mrz configuration package with this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/mrz/configuration/MRZScannerConfiguration", typeof (MRZScannerConfiguration));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the JNI class handle held by the cache for the runtime's type checks.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called with a Java handle; it creates nothing on the Java side.
		/// </summary>
		protected MRZScannerConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
