/*
 * Binds a Java barcode detector interface so managed code can call a Java detector, or implement
 * one that Java calls. Frame inputs come as byte buffers, a bitmap, or a buffer plus a finder
 * rectangle, each with width, height and frame orientation, and each returns a scanning result.
 * The remaining methods switch settings on or off and set a format filter. The invoker wraps a
 * Java implementation: it validates the handle's class, holds the object's class as a global
 * reference and resolves each method ID on first use. Each n_ callback works the other way,
 * turning raw JNI arguments into managed values before calling a managed implementation.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.Barcode
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/interface[@name='LorvovoBarcodeDetector']"
	[Register ("io/lorvovo/sdk/barcode/LorvovoBarcodeDetector", "", "IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker")]
	public interface ILorvovoBarcodeDetector : IJavaObject {

		/// <summary>
		/// Both decodeWithState overloads are marked obsolete here, and their matching callbacks in
		/// the invoker carry the same attribute.
		/// </summary>
		[global::System.ObsoleteAttribute ("deprecated")]
		[Register ("decodeWithState", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "GetDecodeWithState_arrayBIIIHandler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DecodeWithState (byte[] nv21, int width, int height, int frameOrientation);

		[global::System.ObsoleteAttribute ("deprecated")]
		[Register ("decodeWithState", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "GetDecodeWithState_arrayBIIILandroid_graphics_Rect_Handler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DecodeWithState (byte[] nv21, int width, int height, int frameOrientation, global::Android.Graphics.Rect finderRect);

		[Register ("detectFromBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "GetDetectFromBitmap_Landroid_graphics_Bitmap_IHandler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromBitmap (global::Android.Graphics.Bitmap bitmap, int frameOrientation);

		[Register ("detectFromJpeg", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "GetDetectFromJpeg_arrayBIIIHandler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromJpeg (byte[] jpeg, int width, int height, int frameOrientation);

		[Register ("detectFromNv21", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "GetDetectFromNv21_arrayBIIIHandler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromNv21 (byte[] nv21, int width, int height, int frameOrientation);

		[Register ("detectFromNv21", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "GetDetectFromNv21_arrayBIIILandroid_graphics_Rect_Handler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromNv21 (byte[] nv21, int width, int height, int frameOrientation, global::Android.Graphics.Rect finderRect);

		[Register ("detectFromRgba", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "GetDetectFromRgba_arrayBIIIHandler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromRgba (byte[] img, int width, int height, int frameOrientation);

		[Register ("enableBarcodeScan", "(Z)V", "GetEnableBarcodeScan_ZHandler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		void EnableBarcodeScan (bool barcodeScanEnabled);

		[Register ("saveCameraPreviewFrame", "(Z)V", "GetSaveCameraPreviewFrame_ZHandler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		void SaveCameraPreviewFrame (bool saveCameraPreviewFrame);

		/// <summary>
		/// Callers pass a .NET list; the invoker converts it to a java.util.List for each call.
		/// </summary>
		[Register ("setBarcodeFormatsFilter", "(Ljava/util/List;)V", "GetSetBarcodeFormatsFilter_Ljava_util_List_Handler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		void SetBarcodeFormatsFilter (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> barcodeFormats);

		[Register ("setupHighSensitivityMode", "(Z)V", "GetSetupHighSensitivityMode_ZHandler:IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetectorInvoker, Lorvovo.SDK.Barcode")]
		void SetupHighSensitivityMode (bool highSensitivityModeEnabled);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/interface[@name='LorvovoBarcodeDetector']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/LorvovoBarcodeDetector", DoNotGenerateAcw=true)]
	internal class ILorvovoBarcodeDetectorInvoker : global::Java.Lang.Object, ILorvovoBarcodeDetector {

		/// <summary>
		/// Class of the interface itself, resolved once; it is used only to validate handles and as
		/// the threshold class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/lorvovo/sdk/barcode/LorvovoBarcodeDetector");

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILorvovoBarcodeDetectorInvoker); }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, released in Dispose;
		/// every cached method ID in this class is resolved against it.
		/// </summary>
		IntPtr class_ref;

		public static ILorvovoBarcodeDetector GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Evaluated before the base constructor stores the handle, so an object of the wrong
			// class throws InvalidCastException and never gets a wrapper.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.barcode.LorvovoBarcodeDetector"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is zeroed after the delete, so disposing twice does not free the global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILorvovoBarcodeDetectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives this JNI frame,
			// then the local copy is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each static delegate field in this class holds the one callback instance handed to Java
		/// for its method, which keeps that delegate from being collected.
		/// </summary>
		static Delegate cb_decodeWithState_arrayBIII;
#pragma warning disable 0169
		static Delegate GetDecodeWithState_arrayBIIIHandler ()
		{
			// Built on first request and reused, so every Java-to-managed call of this overload
			// goes through the same wrapped delegate.
			if (cb_decodeWithState_arrayBIII == null)
				cb_decodeWithState_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DecodeWithState_arrayBIII);
			return cb_decodeWithState_arrayBIII;
		}

		[System.Obsolete ("deprecated")]
		static IntPtr n_DecodeWithState_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int frameOrientation)
		{
			// The receiver handle is borrowed (DoNotTransfer) and resolves to the managed object
			// that implements the interface.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray<byte> gives the managed implementation its own copy of the Java buffer;
			// nothing is copied back, so writes to that copy never reach the Java array.
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult __ret = __this.DecodeWithState (JNIEnv.GetArray<byte> (native_nv21), width, height, frameOrientation);
			// Returns a new local reference for the Java caller; the managed result keeps its own
			// handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache, because the ID is resolved against this wrapper's class_ref rather
		/// than the interface class.
		/// </summary>
		IntPtr id_decodeWithState_arrayBIII;
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DecodeWithState (byte[] nv21, int width, int height, int frameOrientation)
		{
			if (id_decodeWithState_arrayBIII == IntPtr.Zero)
				id_decodeWithState_arrayBIII = JNIEnv.GetMethodID (class_ref, "decodeWithState", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;");
			// Copies the whole managed buffer into a new Java byte array on every call: a
			// 460,800-byte buffer moves 460,800 bytes in and, after the call, the same number
			// back.
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_nv21);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (frameOrientation);
			// TransferLocalRef makes the result wrapper the owner of the returned local reference.
			var __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_decodeWithState_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			// Copy-back makes any write the Java method made to its array visible in the caller's
			// buffer; the temporary array's local reference is deleted only inside this check.
			if (nv21 != null) {
				JNIEnv.CopyArray (native_nv21, nv21);
				JNIEnv.DeleteLocalRef (native_nv21);
			}
			return __ret;
		}

		static Delegate cb_decodeWithState_arrayBIIILandroid_graphics_Rect_;
#pragma warning disable 0169
		static Delegate GetDecodeWithState_arrayBIIILandroid_graphics_Rect_Handler ()
		{
			if (cb_decodeWithState_arrayBIIILandroid_graphics_Rect_ == null)
				cb_decodeWithState_arrayBIIILandroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, IntPtr>) n_DecodeWithState_arrayBIIILandroid_graphics_Rect_);
			return cb_decodeWithState_arrayBIIILandroid_graphics_Rect_;
		}

		[System.Obsolete ("deprecated")]
		static IntPtr n_DecodeWithState_arrayBIIILandroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int frameOrientation, IntPtr native_finderRect)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The rectangle handle is borrowed from Java; the wrapper built here does not delete
			// it.
			var finderRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_finderRect, JniHandleOwnership.DoNotTransfer);
			// Only the buffer is copied into a managed array; the rectangle reaches the
			// implementation as a wrapper over the same Java object.
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult __ret = __this.DecodeWithState (JNIEnv.GetArray<byte> (native_nv21), width, height, frameOrientation, finderRect);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_decodeWithState_arrayBIIILandroid_graphics_Rect_;
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DecodeWithState (byte[] nv21, int width, int height, int frameOrientation, global::Android.Graphics.Rect finderRect)
		{
			if (id_decodeWithState_arrayBIIILandroid_graphics_Rect_ == IntPtr.Zero)
				id_decodeWithState_arrayBIIILandroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "decodeWithState", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;");
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_nv21);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (frameOrientation);
			// A null finder rectangle is passed through as a null reference, not replaced with a
			// default.
			__args [4] = new JValue (finderRect == null ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
			var __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_decodeWithState_arrayBIIILandroid_graphics_Rect_, __args), JniHandleOwnership.TransferLocalRef);
			if (nv21 != null) {
				JNIEnv.CopyArray (native_nv21, nv21);
				JNIEnv.DeleteLocalRef (native_nv21);
			}
			// Keeps the rectangle's wrapper reachable until after both the call and the buffer
			// copy-back.
			GC.KeepAlive (finderRect);
			return __ret;
		}

		static Delegate cb_detectFromBitmap_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
		static Delegate GetDetectFromBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_detectFromBitmap_Landroid_graphics_Bitmap_I == null)
				cb_detectFromBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DetectFromBitmap_Landroid_graphics_Bitmap_I);
			return cb_detectFromBitmap_Landroid_graphics_Bitmap_I;
		}

		static IntPtr n_DetectFromBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, int frameOrientation)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bitmap wrapper is built over a borrowed handle, so the callback never frees the
			// Java bitmap.
			var bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult __ret = __this.DetectFromBitmap (bitmap, frameOrientation);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_detectFromBitmap_Landroid_graphics_Bitmap_I;
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromBitmap (global::Android.Graphics.Bitmap bitmap, int frameOrientation)
		{
			if (id_detectFromBitmap_Landroid_graphics_Bitmap_I == IntPtr.Zero)
				id_detectFromBitmap_Landroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "detectFromBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;");
			JValue* __args = stackalloc JValue [2];
			// Only the bitmap's handle crosses JNI, so no pixel data is copied in either
			// direction, unlike the byte-buffer methods.
			__args [0] = new JValue (bitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [1] = new JValue (frameOrientation);
			var __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_detectFromBitmap_Landroid_graphics_Bitmap_I, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the bitmap wrapper alive until Java has finished with its handle.
			GC.KeepAlive (bitmap);
			return __ret;
		}

		static Delegate cb_detectFromJpeg_arrayBIII;
#pragma warning disable 0169
		static Delegate GetDetectFromJpeg_arrayBIIIHandler ()
		{
			if (cb_detectFromJpeg_arrayBIII == null)
				cb_detectFromJpeg_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectFromJpeg_arrayBIII);
			return cb_detectFromJpeg_arrayBIII;
		}

		static IntPtr n_DetectFromJpeg_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_jpeg, int width, int height, int frameOrientation)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The byte array is copied into a managed array; width, height and orientation are
			// forwarded as plain ints.
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult __ret = __this.DetectFromJpeg (JNIEnv.GetArray<byte> (native_jpeg), width, height, frameOrientation);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_detectFromJpeg_arrayBIII;
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromJpeg (byte[] jpeg, int width, int height, int frameOrientation)
		{
			if (id_detectFromJpeg_arrayBIII == IntPtr.Zero)
				id_detectFromJpeg_arrayBIII = JNIEnv.GetMethodID (class_ref, "detectFromJpeg", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;");
			// Same copy-in and copy-back as the other byte-buffer methods, regardless of what
			// format the bytes hold.
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_jpeg);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (frameOrientation);
			var __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_detectFromJpeg_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			// The Java array's content is written back into jpeg after the call, so the caller's
			// array can change as a side effect of detection.
			if (jpeg != null) {
				JNIEnv.CopyArray (native_jpeg, jpeg);
				JNIEnv.DeleteLocalRef (native_jpeg);
			}
			return __ret;
		}

		static Delegate cb_detectFromNv21_arrayBIII;
#pragma warning disable 0169
		static Delegate GetDetectFromNv21_arrayBIIIHandler ()
		{
			if (cb_detectFromNv21_arrayBIII == null)
				cb_detectFromNv21_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectFromNv21_arrayBIII);
			return cb_detectFromNv21_arrayBIII;
		}

		static IntPtr n_DetectFromNv21_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int frameOrientation)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in the other buffer callbacks, the implementation receives a managed copy whose
			// changes are not written back to Java.
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult __ret = __this.DetectFromNv21 (JNIEnv.GetArray<byte> (native_nv21), width, height, frameOrientation);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		IntPtr id_detectFromNv21_arrayBIII;
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromNv21 (byte[] nv21, int width, int height, int frameOrientation)
		{
			if (id_detectFromNv21_arrayBIII == IntPtr.Zero)
				id_detectFromNv21_arrayBIII = JNIEnv.GetMethodID (class_ref, "detectFromNv21", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;");
			// Each call allocates a Java array as large as nv21 and copies it both ways, so the
			// cost grows with frame size.
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_nv21);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (frameOrientation);
			var __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_detectFromNv21_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			// Copy-back and local-reference release happen only when a managed buffer was
			// supplied.
			if (nv21 != null) {
				JNIEnv.CopyArray (native_nv21, nv21);
				JNIEnv.DeleteLocalRef (native_nv21);
			}
			return __ret;
		}

		static Delegate cb_detectFromNv21_arrayBIIILandroid_graphics_Rect_;
#pragma warning disable 0169
		static Delegate GetDetectFromNv21_arrayBIIILandroid_graphics_Rect_Handler ()
		{
			if (cb_detectFromNv21_arrayBIIILandroid_graphics_Rect_ == null)
				cb_detectFromNv21_arrayBIIILandroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, IntPtr>) n_DetectFromNv21_arrayBIIILandroid_graphics_Rect_);
			return cb_detectFromNv21_arrayBIIILandroid_graphics_Rect_;
		}

		static IntPtr n_DetectFromNv21_arrayBIIILandroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int frameOrientation, IntPtr native_finderRect)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed rectangle handle, wrapped without taking ownership.
			var finderRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_finderRect, JniHandleOwnership.DoNotTransfer);
			// Passes the rectangle through unchanged alongside a managed copy of the buffer.
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult __ret = __this.DetectFromNv21 (JNIEnv.GetArray<byte> (native_nv21), width, height, frameOrientation, finderRect);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_detectFromNv21_arrayBIIILandroid_graphics_Rect_;
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromNv21 (byte[] nv21, int width, int height, int frameOrientation, global::Android.Graphics.Rect finderRect)
		{
			if (id_detectFromNv21_arrayBIIILandroid_graphics_Rect_ == IntPtr.Zero)
				id_detectFromNv21_arrayBIIILandroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "detectFromNv21", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;");
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_nv21);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (frameOrientation);
			// Null finder rectangle becomes a null Java reference, as in the deprecated overload.
			__args [4] = new JValue (finderRect == null ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
			var __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_detectFromNv21_arrayBIIILandroid_graphics_Rect_, __args), JniHandleOwnership.TransferLocalRef);
			if (nv21 != null) {
				JNIEnv.CopyArray (native_nv21, nv21);
				JNIEnv.DeleteLocalRef (native_nv21);
			}
			// Placed after the copy-back, so the rectangle wrapper outlives every use of its
			// handle in this method.
			GC.KeepAlive (finderRect);
			return __ret;
		}

		static Delegate cb_detectFromRgba_arrayBIII;
#pragma warning disable 0169
		static Delegate GetDetectFromRgba_arrayBIIIHandler ()
		{
			if (cb_detectFromRgba_arrayBIII == null)
				cb_detectFromRgba_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectFromRgba_arrayBIII);
			return cb_detectFromRgba_arrayBIII;
		}

		static IntPtr n_DetectFromRgba_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_img, int width, int height, int frameOrientation)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Buffer bytes are copied into a managed array; the other three arguments are
			// forwarded unchanged.
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult __ret = __this.DetectFromRgba (JNIEnv.GetArray<byte> (native_img), width, height, frameOrientation);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_detectFromRgba_arrayBIII;
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult DetectFromRgba (byte[] img, int width, int height, int frameOrientation)
		{
			if (id_detectFromRgba_arrayBIII == IntPtr.Zero)
				id_detectFromRgba_arrayBIII = JNIEnv.GetMethodID (class_ref, "detectFromRgba", "([BIII)Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;");
			// Copies img into a fresh Java byte array for this call only.
			IntPtr native_img = JNIEnv.NewArray (img);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_img);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (frameOrientation);
			var __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_detectFromRgba_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			// Writes the Java array back into img and then frees its local reference; nothing is
			// copied or freed when img is null.
			if (img != null) {
				JNIEnv.CopyArray (native_img, img);
				JNIEnv.DeleteLocalRef (native_img);
			}
			return __ret;
		}

		static Delegate cb_enableBarcodeScan_Z;
#pragma warning disable 0169
		static Delegate GetEnableBarcodeScan_ZHandler ()
		{
			if (cb_enableBarcodeScan_Z == null)
				cb_enableBarcodeScan_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableBarcodeScan_Z);
			return cb_enableBarcodeScan_Z;
		}

		static void n_EnableBarcodeScan_Z (IntPtr jnienv, IntPtr native__this, bool barcodeScanEnabled)
		{
			// The boolean arrives as a plain JNI value, so resolving the receiver is the only
			// conversion this callback needs.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableBarcodeScan (barcodeScanEnabled);
		}

		IntPtr id_enableBarcodeScan_Z;
		public unsafe void EnableBarcodeScan (bool barcodeScanEnabled)
		{
			// Looked up once per wrapper and reused on later calls.
			if (id_enableBarcodeScan_Z == IntPtr.Zero)
				id_enableBarcodeScan_Z = JNIEnv.GetMethodID (class_ref, "enableBarcodeScan", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (barcodeScanEnabled);
			// Void call with a by-value argument, so there is no result to wrap and nothing to
			// release afterwards.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_enableBarcodeScan_Z, __args);
		}

		static Delegate cb_saveCameraPreviewFrame_Z;
#pragma warning disable 0169
		static Delegate GetSaveCameraPreviewFrame_ZHandler ()
		{
			if (cb_saveCameraPreviewFrame_Z == null)
				cb_saveCameraPreviewFrame_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SaveCameraPreviewFrame_Z);
			return cb_saveCameraPreviewFrame_Z;
		}

		static void n_SaveCameraPreviewFrame_Z (IntPtr jnienv, IntPtr native__this, bool saveCameraPreviewFrame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveCameraPreviewFrame (saveCameraPreviewFrame);
		}

		IntPtr id_saveCameraPreviewFrame_Z;
		public unsafe void SaveCameraPreviewFrame (bool saveCameraPreviewFrame)
		{
			if (id_saveCameraPreviewFrame_Z == IntPtr.Zero)
				id_saveCameraPreviewFrame_Z = JNIEnv.GetMethodID (class_ref, "saveCameraPreviewFrame", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (saveCameraPreviewFrame);
			// Like enableBarcodeScan, a single boolean sent by value; no handle is created, so
			// nothing needs freeing or keeping alive.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_saveCameraPreviewFrame_Z, __args);
		}

		static Delegate cb_setBarcodeFormatsFilter_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetBarcodeFormatsFilter_Ljava_util_List_Handler ()
		{
			if (cb_setBarcodeFormatsFilter_Ljava_util_List_ == null)
				cb_setBarcodeFormatsFilter_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBarcodeFormatsFilter_Ljava_util_List_);
			return cb_setBarcodeFormatsFilter_Ljava_util_List_;
		}

		static void n_SetBarcodeFormatsFilter_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeFormats)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Java list handle without taking ownership, so the managed
			// implementation receives an IList over Java's list.
			var barcodeFormats = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat>.FromJniHandle (native_barcodeFormats, JniHandleOwnership.DoNotTransfer);
			__this.SetBarcodeFormatsFilter (barcodeFormats);
		}

		IntPtr id_setBarcodeFormatsFilter_Ljava_util_List_;
		public unsafe void SetBarcodeFormatsFilter (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> barcodeFormats)
		{
			if (id_setBarcodeFormatsFilter_Ljava_util_List_ == IntPtr.Zero)
				id_setBarcodeFormatsFilter_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBarcodeFormatsFilter", "(Ljava/util/List;)V");
			// Converts the managed list to a java.util.List local reference for this call; unlike
			// the byte-array methods, no copy-back follows.
			IntPtr native_barcodeFormats = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat>.ToLocalJniHandle (barcodeFormats);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_barcodeFormats);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBarcodeFormatsFilter_Ljava_util_List_, __args);
			// Releases the list's local reference right after the call, so repeated filter updates
			// do not accumulate local references.
			JNIEnv.DeleteLocalRef (native_barcodeFormats);
		}

		static Delegate cb_setupHighSensitivityMode_Z;
#pragma warning disable 0169
		static Delegate GetSetupHighSensitivityMode_ZHandler ()
		{
			if (cb_setupHighSensitivityMode_Z == null)
				cb_setupHighSensitivityMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetupHighSensitivityMode_Z);
			return cb_setupHighSensitivityMode_Z;
		}

		static void n_SetupHighSensitivityMode_Z (IntPtr jnienv, IntPtr native__this, bool highSensitivityModeEnabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the boolean to the managed implementation unchanged.
			__this.SetupHighSensitivityMode (highSensitivityModeEnabled);
		}

		IntPtr id_setupHighSensitivityMode_Z;
		public unsafe void SetupHighSensitivityMode (bool highSensitivityModeEnabled)
		{
			if (id_setupHighSensitivityMode_Z == IntPtr.Zero)
				id_setupHighSensitivityMode_Z = JNIEnv.GetMethodID (class_ref, "setupHighSensitivityMode", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (highSensitivityModeEnabled);
			// Single boolean sent by value, like the other setting toggles, with no reference to
			// clean up.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setupHighSensitivityMode_Z, __args);
		}
	}
}
