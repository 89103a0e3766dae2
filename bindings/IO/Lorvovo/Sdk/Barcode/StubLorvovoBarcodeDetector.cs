/*
 * Wraps a Java barcode detector object so managed code can create one and call its detection and
 * configuration methods through JNI. The constructor creates the Java instance around a manager
 * object. After that, each method packs its arguments into a stack-allocated JniArgumentValue
 * array and dispatches by a "name.signature" key through the shared _members table. Image byte
 * buffers are copied into new Java arrays for each call and copied back afterwards, and each
 * BarcodeScanningResult is wrapped with ownership of its local reference. The wrapper keeps no
 * per-instance state of its own; the boolean switches and the format filter are only forwarded to
 * the Java object.
 */
using Android.Runtime;
using Java.Interop;
using System;

using Android.Graphics;

namespace IO.Lorvovo.Sdk.Barcode {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/StubLorvovoBarcodeDetector", DoNotGenerateAcw=true)]
	public sealed class StubLorvovoBarcodeDetector : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector {
		/// <summary>
		/// One table, shared by every instance, names the Java class and resolves the method keys
		/// used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/StubLorvovoBarcodeDetector", typeof (StubLorvovoBarcodeDetector));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java detector that already exists. It does
		/// not run the Java constructor.
		/// </summary>
		internal StubLorvovoBarcodeDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/constructor[@name='StubLorvovoBarcodeDetector' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sap.SapManager']]"
		[Register (".ctor", "(Lio/lorvovo/sap/SapManager;)V", "")]
		public unsafe StubLorvovoBarcodeDetector (global::IO.Lorvovo.Sap.SapManager sapManager)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null sapManager is passed as a Java null. Otherwise its JNI handle is borrowed,
			// not transferred.
			__args [0] = new JniArgumentValue ((sapManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sapManager).Handle);
			// StartCreateInstance allocates the Java object for the runtime type from GetType(),
			// and SetHandle adopts its local reference. Only then does FinishCreateInstance run
			// the Java constructor with the same arguments, so this order has to be kept.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sap/SapManager;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sap/SapManager;)V", this, __args);
			// Keeps sapManager reachable until the Java constructor returns, because only its raw
			// handle sits in __args.
			GC.KeepAlive (sapManager);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='decodeWithState' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("decodeWithState", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? DecodeWithState (byte[] nv21, int width, int height, int frameOrientation)
		{
			// NewArray copies the whole managed buffer into a new Java byte[]. The wrapper does
			// not check the length against width and height. For scale, a 640×480 NV21 frame is
			// 640*480*3/2 = 460800 bytes, and those bytes cross JNI once in each direction per
			// call.
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				// Dispatches decodeWithState on this Java instance. A null Java result comes back
				// as a null return from GetObject.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("decodeWithState.([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copying back makes any writes the Java method made to the buffer visible in
				// nv21, and then the local array reference is freed. When nv21 is null, both steps
				// are skipped.
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
			}
			// Keeps nv21 reachable until the call and the copy-back have finished.
			GC.KeepAlive (nv21);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='decodeWithState' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.graphics.Rect']]"
		[Register ("decodeWithState", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? DecodeWithState (byte[] nv21, int width, int height, int frameOrientation, global::Android.Graphics.Rect? finderRect)
		{
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				// finderRect is optional, and null is sent as a Java null. The four-argument
				// overload sends no rectangle at all.
				__args [4] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("decodeWithState.([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
			}
			GC.KeepAlive (nv21);
			// finderRect also has to stay alive through the call, since only its raw handle was
			// placed in __args.
			GC.KeepAlive (finderRect);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='detectFromBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("detectFromBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? DetectFromBitmap (global::Android.Graphics.Bitmap? bitmap, int frameOrientation)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Unlike the byte-array methods, the Bitmap is passed by reference with no copy, so
			// there is no finally block and nothing to copy back.
			__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [1] = new JniArgumentValue (frameOrientation);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectFromBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (bitmap);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='detectFromJpeg' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("detectFromJpeg", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? DetectFromJpeg (byte[] jpeg, int width, int height, int frameOrientation)
		{
			// The JPEG bytes are copied like the NV21 buffers. width and height travel as separate
			// arguments, and the wrapper does not compare them with the encoded image.
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_jpeg);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectFromJpeg.([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (jpeg != null) {
					// The JPEG buffer follows the same copy-back rule as NV21: it is copied only
					// when jpeg is non-null, and before the local reference is freed.
					JNIEnv.CopyArray (native_jpeg, jpeg);
					JNIEnv.DeleteLocalRef (native_jpeg);
				}
			}
			GC.KeepAlive (jpeg);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='detectFromNv21' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("detectFromNv21", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? DetectFromNv21 (byte[] nv21, int width, int height, int frameOrientation)
		{
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				// Marshalling is the same as the four-argument DecodeWithState with the same
				// "([BIII)" signature. Only the Java method name in the key differs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectFromNv21.([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
			}
			GC.KeepAlive (nv21);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='detectFromNv21' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.graphics.Rect']]"
		[Register ("detectFromNv21", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? DetectFromNv21 (byte[] nv21, int width, int height, int frameOrientation, global::Android.Graphics.Rect? finderRect)
		{
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				__args [4] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				// Same as the five-argument DecodeWithState apart from the method name, including
				// a null finderRect sent as a Java null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectFromNv21.([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
			}
			GC.KeepAlive (nv21);
			GC.KeepAlive (finderRect);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='detectFromRgba' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("detectFromRgba", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? DetectFromRgba (byte[] img, int width, int height, int frameOrientation)
		{
			// For 8-bit RGBA data each pixel takes four bytes. A 640×480 image is 640*480*4 =
			// 1228800 bytes, copied in and back out on every call.
			IntPtr native_img = JNIEnv.NewArray (img);
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_img);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectFromRgba.([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (img != null) {
					JNIEnv.CopyArray (native_img, img);
					JNIEnv.DeleteLocalRef (native_img);
				}
			}
			GC.KeepAlive (img);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='enableBarcodeScan' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableBarcodeScan", "(Z)V", "")]
		public unsafe void EnableBarcodeScan (bool barcodeScanEnabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag is passed as a Java boolean. The Java method returns nothing, so
			// InvokeAbstractVoidMethod leaves no result to wrap.
			__args [0] = new JniArgumentValue (barcodeScanEnabled);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("enableBarcodeScan.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='saveCameraPreviewFrame' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("saveCameraPreviewFrame", "(Z)V", "")]
		public unsafe void SaveCameraPreviewFrame (bool saveCameraPreviewFrame)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (saveCameraPreviewFrame);
			// Like EnableBarcodeScan, this only forwards the flag.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("saveCameraPreviewFrame.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='setBarcodeFormatsFilter' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;io.lorvovo.sdk.barcode.entity.BarcodeFormat&gt;']]"
		[Register ("setBarcodeFormatsFilter", "(Ljava/util/List;)V", "")]
		public unsafe void SetBarcodeFormatsFilter (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat?>? barcodeFormats)
		{
			// ToLocalJniHandle yields a local reference to a Java list of the items' handles, for
			// example a list holding BarcodeFormat.QrCode and BarcodeFormat.Ean13.
			IntPtr native_barcodeFormats = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat>.ToLocalJniHandle (barcodeFormats);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_barcodeFormats);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setBarcodeFormatsFilter.(Ljava/util/List;)V", this, __args);
			} finally {
				// The list reference is released whether or not the Java call throws. KeepAlive
				// keeps the managed list and its elements reachable until that point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_barcodeFormats);
				GC.KeepAlive (barcodeFormats);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='StubLorvovoBarcodeDetector']/method[@name='setupHighSensitivityMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setupHighSensitivityMode", "(Z)V", "")]
		public unsafe void SetupHighSensitivityMode (bool highSensitivityModeEnabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (highSensitivityModeEnabled);
			// The high-sensitivity flag is forwarded the same way; the wrapper neither stores it
			// nor checks it.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setupHighSensitivityMode.(Z)V", this, __args);
		}

	}
}
