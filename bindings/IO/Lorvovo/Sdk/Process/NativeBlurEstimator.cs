/*
 * Wraps the Java blur estimator that implements IBlurEstimator, created from a model path. It
 * scores an image given as NV21 bytes, BGR bytes, JPEG bytes or a Bitmap, together with an
 * orientation, and returns a float from Java. Each estimate method is virtual and registered with
 * a handler name, so the matching n_ callback lets calls made on the Java side reach a managed
 * override. Byte buffers travel as copies: the managed array is copied into a new Java array, and
 * after the call the Java array is copied back, so in-place changes on either side reach the
 * caller. The Bitmap variant passes the object handle and does no copying.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Process
{
	//
	// NativeBlurEstimator
	//
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/NativeBlurEstimator", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2092:'type' was dynamically instantiated and thus linker cannot guarantee.", Justification = "This code is per-design for bindings")]
	public class NativeBlurEstimator : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Process.IBlurEstimator {
		/// <summary>
		/// Shared by every instance; it resolves the constructor and the four virtual estimate
		/// methods by name and signature.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/process/NativeBlurEstimator", typeof (NativeBlurEstimator));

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
		/// Wraps a Java object that already exists; managed subclasses also need this constructor
		/// so the runtime can wrap their Java instances.
		/// </summary>
		protected NativeBlurEstimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NativeBlurEstimator (string? modelPath) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Constructor IDs carry only the signature: one String argument and a void result.
			const string __id = "(Ljava/lang/String;)V";

			// If a handle is already bound, a Java instance exists for this peer, so creating
			// another would orphan it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The model path is copied into a new Java string. A local reference is freed in
			// finally whether or not construction succeeds.
			IntPtr native_modelPath = JNIEnv.NewString (modelPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_modelPath);
				// StartCreateInstance uses the runtime type so that a managed subclass is created
				// as its own Java class. SetHandle then adopts the resulting local reference, and
				// FinishCreateInstance completes construction on that object, which is why the
				// handle must be bound first.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_modelPath);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of estimate; it is built on first request
		/// by the handler below.
		/// </summary>
		static Delegate cb_estimate_arrayBIII;
#pragma warning disable 0169
		static Delegate GetEstimate_arrayBIIIHandler ()
		{
			if (cb_estimate_arrayBIII == null)
				cb_estimate_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, float>) n_Estimate_arrayBIII);
			return cb_estimate_arrayBIII;
		}

		/// <summary>
		/// Copies the Java byte array into a new managed array and calls the virtual Estimate, so
		/// an override runs. It then copies the array back so the override's in-place changes reach
		/// the Java buffer; a null Java array yields null and the copy is skipped.
		/// </summary>
		static float n_Estimate_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Sdk.Process.NativeBlurEstimator __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.NativeBlurEstimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_nv21_arr = (byte[]) JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			float __ret = __this.Estimate (native_nv21_arr, width, height, orientation);
			if (native_nv21_arr != null)
				JNIEnv.CopyArray (native_nv21_arr, native_nv21);
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "==n/a==")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "==n/a==")]
		[global::Android.Runtime.Register ("estimate", "([BIII)F", "GetEstimate_arrayBIIIHandler")]
		public virtual unsafe float Estimate (byte[] nv21, int width, int height, int orientation)
		{
			const string __id = "estimate.([BIII)F";
			// Copies the managed bytes into a new Java byte array; for example, a 1,000-byte
			// buffer becomes a 1,000-byte Java array for this call.
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// The Single variant returns the Java float result directly as a C# float.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copying back in finally returns any changes made by Java to the caller's array,
				// even when the call throws. A null array was never copied, so there is nothing to
				// copy back or free.
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
				global::System.GC.KeepAlive (nv21);
			}
		}

		static Delegate cb_estimateInBGR_arrayBIII;
#pragma warning disable 0169
		static Delegate GetEstimateInBGR_arrayBIIIHandler ()
		{
			if (cb_estimateInBGR_arrayBIII == null)
				cb_estimateInBGR_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, float>) n_EstimateInBGR_arrayBIII);
			return cb_estimateInBGR_arrayBIII;
		}

		/// <summary>
		/// Inbound path for BGR buffers; it follows the same copy-in, call, copy-back pattern as
		/// the NV21 callback.
		/// </summary>
		static float n_EstimateInBGR_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Sdk.Process.NativeBlurEstimator __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.NativeBlurEstimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_bgr_arr = (byte[]) JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			float __ret = __this.EstimateInBGR (native_bgr_arr, width, height, orientation);
			if (native_bgr_arr != null)
				JNIEnv.CopyArray (native_bgr_arr, native_bgr);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("estimateInBGR", "([BIII)F", "GetEstimateInBGR_arrayBIIIHandler")]
		public virtual unsafe float EstimateInBGR (byte[] bgr, int width, int height, int orientation)
		{
			const string __id = "estimateInBGR.([BIII)F";
			// Copies the BGR bytes into a new Java array, and the finally block copies that array
			// back.
			IntPtr native_bgr = JNIEnv.NewArray (bgr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bgr);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				if (bgr != null) {
					// Writes any Java-side changes back into the caller's BGR array before the
					// local reference is freed.
					JNIEnv.CopyArray (native_bgr, bgr);
					JNIEnv.DeleteLocalRef (native_bgr);
				}
				global::System.GC.KeepAlive (bgr);
			}
		}

		static Delegate cb_estimateInBitmap_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
		static Delegate GetEstimateInBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_estimateInBitmap_Landroid_graphics_Bitmap_I == null)
				cb_estimateInBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, float>) n_EstimateInBitmap_Landroid_graphics_Bitmap_I);
			return cb_estimateInBitmap_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// A Bitmap is a reference type on both sides, so the handle is wrapped without copying and
		/// no copy-back is needed.
		/// </summary>
		static float n_EstimateInBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, int orientation)
		{
			global::IO.Lorvovo.Sdk.Process.NativeBlurEstimator __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.NativeBlurEstimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			return __this.EstimateInBitmap (bitmap!, orientation);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("estimateInBitmap", "(Landroid/graphics/Bitmap;I)F", "GetEstimateInBitmap_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe float EstimateInBitmap (global::Android.Graphics.Bitmap? bitmap, int orientation)
		{
			const string __id = "estimateInBitmap.(Landroid/graphics/Bitmap;I)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null bitmap is sent to Java as a zero handle, meaning null.
			__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [1] = new JniArgumentValue (orientation);
			var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			// KeepAlive sits after the call so the Bitmap peer cannot be collected while Java
			// still uses its handle; unlike the array variants, nothing here runs in a finally
			// block.
			GC.KeepAlive (bitmap);
			return __rm;
		}

		static Delegate cb_estimateInJPEG_arrayBIII;
#pragma warning disable 0169
		static Delegate GetEstimateInJPEG_arrayBIIIHandler ()
		{
			if (cb_estimateInJPEG_arrayBIII == null)
				cb_estimateInJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, float>) n_EstimateInJPEG_arrayBIII);
			return cb_estimateInJPEG_arrayBIII;
		}

		/// <summary>
		/// Inbound path for JPEG buffers; the array is copied back after the virtual call, as in
		/// the other byte-array callbacks.
		/// </summary>
		static float n_EstimateInJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_jpeg, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Sdk.Process.NativeBlurEstimator __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.NativeBlurEstimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_jpeg_arr = (byte[]) JNIEnv.GetArray (native_jpeg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			float __ret = __this.EstimateInJPEG (native_jpeg_arr, width, height, orientation);
			if (native_jpeg_arr != null)
				JNIEnv.CopyArray (native_jpeg_arr, native_jpeg);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("estimateInJPEG", "([BIII)F", "GetEstimateInJPEG_arrayBIIIHandler")]
		public virtual unsafe float EstimateInJPEG (byte[] jpeg, int width, int height, int orientation)
		{
			const string __id = "estimateInJPEG.([BIII)F";
			// The encoded JPEG bytes are copied into a new Java array; width and height are passed
			// alongside the buffer as separate arguments.
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_jpeg);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copies the Java array back into the caller's buffer before the local reference
				// is freed.
				if (jpeg != null) {
					JNIEnv.CopyArray (native_jpeg, jpeg);
					JNIEnv.DeleteLocalRef (native_jpeg);
				}
				global::System.GC.KeepAlive (jpeg);
			}
		}
	}
}
