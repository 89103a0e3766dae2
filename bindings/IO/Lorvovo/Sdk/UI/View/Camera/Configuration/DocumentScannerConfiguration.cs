/*
 * Binds the Java DocumentScannerConfiguration class as a managed peer type. The member cache
 * resolves the JNI class by name once, and the protected constructor wraps handles arriving from
 * Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Camera.Configuration {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.camera.configuration']/class[@name='DocumentScannerConfiguration']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/camera/configuration/DocumentScannerConfiguration", DoNotGenerateAcw=true)]
	public class DocumentScannerConfiguration : global::Java.Lang.Object {
		/// <summary>
		/// Must match the Register attribute's Java name, or class resolution fails on first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/camera/configuration/DocumentScannerConfiguration", typeof (DocumentScannerConfiguration));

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

		/// <summary>
		/// Returns typeof(DocumentScannerConfiguration) through the cache's ManagedPeerType.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing handle as transfer directs; it allocates no Java object.
		/// </summary>
		protected DocumentScannerConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
