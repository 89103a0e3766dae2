/*
 * Exposes a Java barcode-scanner activity class to C# by forwarding to it over JNI. A static
 * factory builds the launch Intent from a context and a scanner configuration, and public
 * constants give a result code and the keys of the result extras. Every call resolves its Java
 * method through one shared peer-members object bound to the Java class name. The parameterless
 * constructor creates the matching Java instance unless the runtime has already attached one to
 * this peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace IO.Lorvovo.Sdk.UI.View.Barcode {
	/// <summary>
	/// <para>Barcode Scanner activity provides an ability to scan barcodes.</para>
	/// </summary>
	/// <java-name>
	/// io/lorvovo/sdk/ui/view/barcode/BarcodeScannerActivity
	/// </java-name>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/BarcodeScannerActivity", DoNotGenerateAcw=true)]
	public sealed class BarcodeScannerActivity : global::IO.Lorvovo.Sdk.UI.View.Barcode.InternalBarcodeScannerActivity, global::IO.Lorvovo.Sdk.UI.DI.IHasComponent {
		/// <java-name>
		/// RESULT_LICENSE_INVALID
		/// </java-name>
		[global::Android.Runtime.Register ("RESULT_LICENSE_INVALID")]
		public const int ResultLicenseInvalid = 503;

		/// <java-name>
		/// SCANNED_BARCODE_EXTRA
		/// </java-name>
		[global::Android.Runtime.Register ("SCANNED_BARCODE_EXTRA")]
		public const string ScannedBarcodeExtra = "scannedBarcode";

		/// <java-name>
		/// SCANNED_BARCODE_IMAGE_PATH_EXTRA
		/// </java-name>
		[global::Android.Runtime.Register ("SCANNED_BARCODE_IMAGE_PATH_EXTRA")]
		public const string ScannedBarcodeImagePathExtra = "scannedBarcodeImagePath";

		/// <java-name>
		/// SCANNED_BARCODE_PREVIEW_FRAME_PATH_EXTRA
		/// </java-name>
		[global::Android.Runtime.Register ("SCANNED_BARCODE_PREVIEW_FRAME_PATH_EXTRA")]
		public const string ScannedBarcodePreviewFramePathExtra = "scannedBarcodePreviewFramePath";

		/// <summary>
		/// Handle of the Java class as resolved by _members; the new modifier hides the base class
		/// member with the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared by every instance. It binds this managed type to the Java class named here and
		/// caches each method ID under its name-plus-signature key after the first lookup.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/BarcodeScannerActivity", typeof (BarcodeScannerActivity));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the runtime base class, which reads them when dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance, and no Java constructor runs;
		/// transfer says whether the wrapper takes over the given reference.
		/// </summary>
		internal BarcodeScannerActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='BarcodeScannerActivity']/constructor[@name='BarcodeScannerActivity' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BarcodeScannerActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java side is already constructing this peer, so creating
			// a second Java object here would leave one orphaned.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// Allocates the Java object for this instance's runtime type. The handle is
				// adopted before FinishCreateInstance runs the no-argument Java constructor, so
				// any callback made during construction finds this peer.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='BarcodeScannerActivity']/method[@name='newIntent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.lorvovo.sdk.ui.view.barcode.configuration.BarcodeScannerConfiguration']]"
		[global::Android.Runtime.Register ("newIntent", "(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfiguration;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent NewIntent (global::Android.Content.Context context, global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfiguration scannerConfiguration)
		{
			// The key is the method name plus its JNI signature; the static-method cache resolves
			// it once and reuses the ID on later calls.
			const string __id = "newIntent.(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfiguration;)Landroid/content/Intent;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null argument is sent as a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((scannerConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scannerConfiguration).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The Intent's local reference is handed to the returned wrapper, which takes
				// ownership of it.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both argument wrappers reachable until the call returns, so a collection
				// cannot release their Java references while Java is still using them.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (scannerConfiguration);
			}
		}

	}
}
