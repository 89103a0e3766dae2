/*
 * Wraps a Java barcode detector object so managed code can call it through JNI. Each public method
 * packs its arguments into a stack-allocated JniArgumentValue array. It then invokes the Java
 * method whose name and signature are given as a string, looked up through the shared _members
 * table, and wraps any returned reference as a managed BarcodeScanningResult. Byte arrays are
 * copied into a new Java array for the call, copied back into the managed array afterwards, and
 * their local reference is then deleted. GC.KeepAlive calls keep managed arguments reachable until
 * the Java call has used their handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Barcode {

	/// <summary>
	/// <para>Object detection for barcodes from camera preview.</para>
	/// </summary>
	/// <java-name>
	/// io/lorvovo/sdk/barcode/DefaultLorvovoBarcodeDetector
	/// </java-name>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/DefaultLorvovoBarcodeDetector", DoNotGenerateAcw=true)]
	public sealed class DefaultLorvovoBarcodeDetector : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector {
		/// <summary>
		/// Shared per-class lookup table for the Java class reference and its method IDs. Every
		/// call below resolves through it, so the class name string here must match the one in the
		/// Register attribute.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/DefaultLorvovoBarcodeDetector", typeof (DefaultLorvovoBarcodeDetector));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members; declared with new so it hides the
		/// base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType hand this binding's Java class and managed type to the
		/// Java.Lang.Object base, which compares them against the runtime type of the instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Used when the runtime wraps an existing Java reference; transfer tells the base whether
		/// this wrapper takes ownership of that reference.
		/// </summary>
		internal DefaultLorvovoBarcodeDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lnet/lanmeno/snap/blob/BlobManager;)V", "")]
		public unsafe DefaultLorvovoBarcodeDetector (global::Net.Lanmeno.Snap.Blob.BlobManager blobManager)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call above passes IntPtr.Zero, so Handle is normally zero here. A nonzero
			// Handle means a Java peer is already bound, and creating a second Java object would
			// leave it orphaned.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lnet/lanmeno/snap/blob/BlobManager;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null blobManager is passed to the Java constructor as a null reference.
				__args [0] = new JniArgumentValue ((blobManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blobManager).Handle);
				// Creation is split around SetHandle. The managed wrapper is bound to the new Java
				// object, taking over its local reference, before FinishCreateInstance completes
				// construction.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps blobManager from being collected, and its Java reference released, before
				// the Java constructor has used its handle; it runs even if construction throws.
				global::System.GC.KeepAlive (blobManager);
			}
		}
		[global::Android.Runtime.Register ("decodeWithState", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DecodeWithState (byte[] nv21, int width, int height, int frameOrientation)
		{
			// Copies the managed frame bytes into a new Java byte array that is passed as the
			// first argument.
			IntPtr native_nv21 = global::Android.Runtime.JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				// Dispatch uses the "name.signature" key, which must match the Register attribute
				// exactly or the method lookup fails at run time.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("decodeWithState.([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				// TransferLocalRef lets the wrapper take over the returned local reference, so it
				// is not deleted separately.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					// Runs on success and on exception. Any writes the Java side made into the
					// array are copied back into nv21, and then the local reference is deleted so
					// JNI local slots are not used up across repeated frame calls.
					if (nv21 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_nv21, nv21);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nv21);
					}
				global::System.GC.KeepAlive (nv21);
			}
		}

		/// <summary>
		/// Same call as the four-argument overload, with a finder rectangle added; a null
		/// finderRect is sent as a null Java reference.
		/// </summary>
		[global::Android.Runtime.Register ("decodeWithState", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DecodeWithState (byte[] nv21, int width, int height, int frameOrientation, global::Android.Graphics.Rect finderRect)
		{
			IntPtr native_nv21 = global::Android.Runtime.JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				__args [4] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("decodeWithState.([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					if (nv21 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_nv21, nv21);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nv21);
					}

				global::System.GC.KeepAlive (nv21);
				// finderRect is passed by its existing handle rather than copied, so it only needs
				// to stay alive, not be released.
				global::System.GC.KeepAlive (finderRect);
			}
		}

		/// <summary>
		/// The bitmap is passed by its existing Java handle, so no array is created and there is no
		/// try/finally. If the call throws, the KeepAlive below is skipped.
		/// </summary>
		[global::Android.Runtime.Register ("detectFromBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromBitmap (global::Android.Graphics.Bitmap bitmap, int frameOrientation)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [1] = new JniArgumentValue (frameOrientation);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectFromBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
			// The result is taken into a local before KeepAlive so the bitmap stays reachable
			// until the returned reference has been wrapped.
			var __rest = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (bitmap);
			return __rest;
		}

		/// <summary>
		/// Same marshalling pattern as the frame overloads, applied to a JPEG byte buffer together
		/// with width, height and orientation.
		/// </summary>
		[global::Android.Runtime.Register ("detectFromJpeg", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromJpeg (byte[] jpeg, int width, int height, int frameOrientation)
		{
			IntPtr native_jpeg = global::Android.Runtime.JNIEnv.NewArray (jpeg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_jpeg);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectFromJpeg.([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					// Copies any Java-side changes back into jpeg and frees the temporary Java
					// array, even when the call throws.
					if (jpeg != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_jpeg, jpeg);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_jpeg);
					}
				global::System.GC.KeepAlive (jpeg);
			}
		}
		/// <summary>
		/// Four-argument NV21 variant with no finder rectangle; its marshalling matches
		/// DecodeWithState.
		/// </summary>
		[global::Android.Runtime.Register ("detectFromNv21", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromNv21 (byte[] nv21, int width, int height, int frameOrientation)
		{
			IntPtr native_nv21 = global::Android.Runtime.JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectFromNv21.([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					if (nv21 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_nv21, nv21);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nv21);
					}
				global::System.GC.KeepAlive (nv21);
			}
		}

		/// <summary>
		/// NV21 variant that also sends finderRect; a null rectangle becomes a null Java reference.
		/// </summary>
		[global::Android.Runtime.Register ("detectFromNv21", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromNv21 (byte[] nv21, int width, int height, int frameOrientation, global::Android.Graphics.Rect finderRect)
		{
			IntPtr native_nv21 = global::Android.Runtime.JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				__args [4] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectFromNv21.([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					if (nv21 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_nv21, nv21);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nv21);
					}

				global::System.GC.KeepAlive (nv21);
				global::System.GC.KeepAlive (finderRect);
			}
		}
		/// <summary>
		/// RGBA variant: img is copied to a Java byte array, then copied back and released in
		/// finally.
		/// </summary>
		[global::Android.Runtime.Register ("detectFromRgba", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromRgba (byte[] img, int width, int height, int frameOrientation)
		{
			IntPtr native_img = global::Android.Runtime.JNIEnv.NewArray (img);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_img);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectFromRgba.([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					if (img != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_img, img);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_img);
					}
				global::System.GC.KeepAlive (img);
			}
		}
		/// <summary>
		/// Sends the flag as a JNI boolean to a void Java method; the call returns nothing to
		/// check.
		/// </summary>
		[global::Android.Runtime.Register ("enableBarcodeScan", "(Z)V", "")]
		public unsafe void EnableBarcodeScan (bool barcodeScanEnabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (barcodeScanEnabled);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("enableBarcodeScan.(Z)V", this, __args);
		}
		/// <summary>
		/// Passes the flag straight through as a JNI boolean; nothing is returned.
		/// </summary>
		[global::Android.Runtime.Register ("saveCameraPreviewFrame", "(Z)V", "")]
		public unsafe void SaveCameraPreviewFrame (bool saveCameraPreviewFrame)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (saveCameraPreviewFrame);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("saveCameraPreviewFrame.(Z)V", this, __args);
		}

		[global::Android.Runtime.Register ("setBarcodeFormatsFilter", "(Ljava/util/List;)V", "")]
		public unsafe void SetBarcodeFormatsFilter (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> barcodeFormats)
		{
			// Converts the managed list into a local JNI handle to a Java List. The handle must be
			// deleted in finally, which also runs when the Java call throws.
			IntPtr native_barcodeFormats = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat>.ToLocalJniHandle (barcodeFormats);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_barcodeFormats);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setBarcodeFormatsFilter.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_barcodeFormats);
				global::System.GC.KeepAlive (barcodeFormats);
			}
		}
		/// <summary>
		/// Passes the flag straight through as a JNI boolean; nothing is returned.
		/// </summary>
		[global::Android.Runtime.Register ("setupHighSensitivityMode", "(Z)V", "")]
		public unsafe void SetupHighSensitivityMode (bool highSensitivityModeEnabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (highSensitivityModeEnabled);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setupHighSensitivityMode.(Z)V", this, __args);
		}
		/// <java-name>
		/// io/lorvovo/sdk/barcode/DefaultLorvovoBarcodeDetector$WhenMappings
		/// </java-name>
		[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/DefaultLorvovoBarcodeDetector$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// Separate lookup table for the nested Java class, named with the $ form used for
			/// nested classes. It exposes only the JNI plumbing and no callable methods.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/DefaultLorvovoBarcodeDetector$WhenMappings", typeof (WhenMappings));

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
			/// <summary>
			/// The only constructor. A WhenMappings wrapper can be made only around an existing
			/// Java reference, not created from managed code.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		}
	}
}
