/*
 * Wraps a Java blur estimator that scores an image and returns a float, from NV21 bytes, BGR
 * bytes, JPEG bytes or an Android Bitmap, together with orientation and, for byte input, width and
 * height. The class is not sealed and its estimate methods are virtual, so each one has two paths.
 * A managed call goes out through JNI by signature, and a Java call on a managed subclass comes
 * back in through a static n_ callback whose delegate is built once and cached. Both paths copy
 * byte arrays across the boundary in each direction, so changes made on either side reach the
 * caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Process {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='StubBlurEstimator']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/StubBlurEstimator", DoNotGenerateAcw=true)]
	public class StubBlurEstimator : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Process.IBlurEstimator {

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
		/// Protected so that the runtime and managed subclasses can wrap a Java instance that
		/// already exists.
		/// </summary>
		protected StubBlurEstimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='StubBlurEstimator']/constructor[@name='StubBlurEstimator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StubBlurEstimator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set, for example by a subclass path, means a Java object
			// exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Lookup table for the Java class; the Register attributes below tie each method to its
		/// JNI signature in it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("io/lorvovo/sdk/process/StubBlurEstimator", typeof (StubBlurEstimator));

		/// <summary>
		/// Cached delegate for the Java-to-managed estimate callback; it stays null until the
		/// handler below first runs, and is reused after that.
		/// </summary>
		static Delegate cb_estimate_arrayBIII;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of Estimate's Register attribute; the runtime calls it to
		/// obtain the callback when binding the native method for a managed subclass.
		/// </summary>
		static Delegate GetEstimate_arrayBIIIHandler ()
		{
			// CreateDelegate wraps the callback so that managed exceptions are handled at the JNI
			// boundary instead of unwinding into Java frames.
			if (cb_estimate_arrayBIII == null)
				cb_estimate_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, float>) n_Estimate_arrayBIII);
			return cb_estimate_arrayBIII;
		}

		static float n_Estimate_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int orientation)
		{
			// Finds the managed object for the Java receiver without taking over its reference,
			// which still belongs to the Java caller.
			global::IO.Lorvovo.Sdk.Process.StubBlurEstimator __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.StubBlurEstimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array; a null Java array gives null.
			byte[] nv21 = (byte[]) JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			float __ret = __this.Estimate (nv21, width, height, orientation);
			// Writes the managed array back so any changes an override made reach the Java
			// caller's array; it is skipped for null because there is nothing to copy.
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("estimate", "([BIII)F", "GetEstimate_arrayBIIIHandler")]
		public virtual unsafe float Estimate (byte[] nv21, int width, int height, int orientation)
		{
			const string __id = "estimate.([BIII)F";
			// Copies the managed bytes into a new Java array and returns a local reference; for a
			// null input the finally block skips both copy-back and delete.
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// The call is virtual when this object is exactly this type, and nonvirtual to
				// this class's Java method when it is a subclass, so an override calling
				// base.Estimate reaches the Java code instead of looping back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				if (nv21 != null) {
					// Copies the Java array back into the caller's array so in-place changes show,
					// then frees the local reference, even if the Java call threw.
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
				// Keeps the managed array reachable until the copy-back is done.
				global::System.GC.KeepAlive (nv21);
			}
		}

		/// <summary>
		/// Callback cache for the BGR path; it follows the same lazy creation as the NV21 path.
		/// </summary>
		static Delegate cb_estimateInBGR_arrayBIII;
#pragma warning disable 0169
		static Delegate GetEstimateInBGR_arrayBIIIHandler ()
		{
			if (cb_estimateInBGR_arrayBIII == null)
				cb_estimateInBGR_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, float>) n_EstimateInBGR_arrayBIII);
			return cb_estimateInBGR_arrayBIII;
		}

		static float n_EstimateInBGR_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Sdk.Process.StubBlurEstimator __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.StubBlurEstimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// BGR bytes are copied in and written back exactly as the NV21 bytes are.
			byte[] bgr = (byte[]) JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			float __ret = __this.EstimateInBGR (bgr, width, height, orientation);
			if (bgr != null)
				JNIEnv.CopyArray (bgr, native_bgr);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("estimateInBGR", "([BIII)F", "GetEstimateInBGR_arrayBIIIHandler")]
		public virtual unsafe float EstimateInBGR (byte[] bgr, int width, int height, int orientation)
		{
			const string __id = "estimateInBGR.([BIII)F";
			// The managed BGR buffer is copied into a new Java array, and the finally block below
			// copies it back and frees it.
			IntPtr native_bgr = JNIEnv.NewArray (bgr);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bgr);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				if (bgr != null) {
					JNIEnv.CopyArray (native_bgr, bgr);
					JNIEnv.DeleteLocalRef (native_bgr);
				}
				global::System.GC.KeepAlive (bgr);
			}
		}

		/// <summary>
		/// Callback cache for the Bitmap path; unlike the byte paths, it needs no array copying.
		/// </summary>
		static Delegate cb_estimateInBitmap_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
		static Delegate GetEstimateInBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_estimateInBitmap_Landroid_graphics_Bitmap_I == null)
				cb_estimateInBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, float>) n_EstimateInBitmap_Landroid_graphics_Bitmap_I);
			return cb_estimateInBitmap_Landroid_graphics_Bitmap_I;
		}

		static float n_EstimateInBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, int orientation)
		{
			global::IO.Lorvovo.Sdk.Process.StubBlurEstimator __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.StubBlurEstimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Bitmap is wrapped, not copied, so the override works on the same Java bitmap and
			// nothing is written back afterwards.
			global::Android.Graphics.Bitmap bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			float __ret = __this.EstimateInBitmap (bitmap, orientation);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("estimateInBitmap", "(Landroid/graphics/Bitmap;I)F", "GetEstimateInBitmap_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe float EstimateInBitmap (global::Android.Graphics.Bitmap bitmap, int orientation)
		{
			const string __id = "estimateInBitmap.(Landroid/graphics/Bitmap;I)F";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (bitmap);
				__args [1] = new JniArgumentValue (orientation);
				// The only arguments are an object reference and an int, so there is no temporary
				// Java array to free after the call.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (bitmap);
			}
		}

		/// <summary>
		/// Callback cache for the JPEG path; the callback is created lazily, as for the other byte
		/// paths.
		/// </summary>
		static Delegate cb_estimateInJPEG_arrayBIII;
#pragma warning disable 0169
		static Delegate GetEstimateInJPEG_arrayBIIIHandler ()
		{
			if (cb_estimateInJPEG_arrayBIII == null)
				cb_estimateInJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, float>) n_EstimateInJPEG_arrayBIII);
			return cb_estimateInJPEG_arrayBIII;
		}

		static float n_EstimateInJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_jpeg, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Sdk.Process.StubBlurEstimator __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.StubBlurEstimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the encoded JPEG bytes into a managed array, and the override result is
			// returned unchanged as a float.
			byte[] jpeg = (byte[]) JNIEnv.GetArray (native_jpeg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			float __ret = __this.EstimateInJPEG (jpeg, width, height, orientation);
			if (jpeg != null)
				JNIEnv.CopyArray (jpeg, native_jpeg);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("estimateInJPEG", "([BIII)F", "GetEstimateInJPEG_arrayBIIIHandler")]
		public virtual unsafe float EstimateInJPEG (byte[] jpeg, int width, int height, int orientation)
		{
			const string __id = "estimateInJPEG.([BIII)F";
			// The JPEG bytes cross to Java by copy, and the width and height are passed as given
			// without checks.
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_jpeg);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				if (jpeg != null) {
					// Copies back and frees the Java array only for non-null input, matching
					// NewArray's handling of null.
					JNIEnv.CopyArray (native_jpeg, jpeg);
					JNIEnv.DeleteLocalRef (native_jpeg);
				}
				global::System.GC.KeepAlive (jpeg);
			}
		}

	}
}
