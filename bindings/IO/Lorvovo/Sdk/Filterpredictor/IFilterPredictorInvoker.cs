/*
 * Lets managed code call a Java object that implements the Java FilterPredictor interface through
 * IFilterPredictor, and lets Java call back into a managed implementation. Construction checks the
 * handle's type, then keeps the object's runtime class as a global reference. Predict uses that
 * class to look up the Java method, and Dispose releases it. Outgoing Predict calls go through
 * JNIEnv with a method ID cached per instance. Incoming calls arrive at the static n_ callback,
 * which wraps the raw handles and forwards them to the managed Predict.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Filterpredictor
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.filterpredictor']/interface[@name='FilterPredictor']"
	[Register ("io/lorvovo/sdk/filterpredictor/FilterPredictor", DoNotGenerateAcw=true)]
	internal class IFilterPredictorInvoker : global::Java.Lang.Object, IFilterPredictor {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface; the
		/// constructor sets it and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's actual class rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a handle as IFilterPredictor, taking ownership of the reference or not according
		/// to transfer.
		/// </summary>
		public static IFilterPredictor? GetObject (nint handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFilterPredictor> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so an object that does not
			// implement the interface is rejected with an InvalidCastException that names its
			// runtime class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.filterpredictor.FilterPredictor"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Setting class_ref to zero after deleting it means a second Dispose skips
			// DeleteGlobalRef.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFilterPredictorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference and the local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_predict_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetPredict_Landroid_graphics_Bitmap_Handler ()
		{
			// The callback delegate is built on first request and the cached instance is returned
			// after that.
			if (cb_predict_Landroid_graphics_Bitmap_ == null)
				cb_predict_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Predict_Landroid_graphics_Bitmap_);
			return cb_predict_Landroid_graphics_Bitmap_;
		}

		static IntPtr n_Predict_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap)
		{
			// Both incoming handles belong to the Java caller, so they are wrapped with
			// DoNotTransfer; the managed result is turned into a local JNI handle for Java to
			// receive.
			global::IO.Lorvovo.Sdk.Filterpredictor.IFilterPredictor __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Filterpredictor.IFilterPredictor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Predict (bitmap!));
		}
#pragma warning restore 0169

		IntPtr id_predict_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.filterpredictor']/interface[@name='FilterPredictor']/method[@name='predict' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		public unsafe global::IO.Lorvovo.Sdk.Process.ImageFilterType Predict (global::Android.Graphics.Bitmap? bitmap)
		{
			// The method ID is looked up against class_ref on first use and then cached in this
			// instance.
			if (id_predict_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_predict_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "predict", "(Landroid/graphics/Bitmap;)Lio/lorvovo/sdk/process/ImageFilterType;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bitmap);
			// The local reference returned by CallObjectMethod is handed to the wrapper through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (JNIEnv.CallObjectMethod  (Handle, id_predict_Landroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/filterpredictor/FilterPredictor", typeof (IFilterPredictorInvoker));
	}
}
