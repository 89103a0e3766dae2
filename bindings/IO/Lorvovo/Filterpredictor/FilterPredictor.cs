/*
 * Wraps a Java class that is built from one model file name and maps an Android Bitmap to an int
 * through predict. The constructor and Predict both turn arguments into JNI values, call the Java
 * side through the shared _members table by name and signature, then free local references or keep
 * managed arguments alive until Java returns. n_Predict is the reverse route, used when a managed
 * subclass overrides Predict.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Filterpredictor {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.filterpredictor']/class[@name='FilterPredictor']"
	[global::Android.Runtime.Register ("io/lorvovo/filterpredictor/FilterPredictor", DoNotGenerateAcw=true)]
	public class FilterPredictor : global::Java.Lang.Object {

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

		protected FilterPredictor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/filterpredictor/FilterPredictor", typeof (FilterPredictor));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.filterpredictor']/class[@name='FilterPredictor']/constructor[@name='FilterPredictor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FilterPredictor (string? modelFileName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this wrapper already has one attached.
			if (Handle != IntPtr.Zero)
				return;

			// The string's local reference is freed in finally, including when the Java
			// constructor throws.
			IntPtr native_modelFileName = global::Android.Runtime.JNIEnv.NewString (modelFileName);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_modelFileName);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// The handle must be attached before FinishCreateInstance completes construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_modelFileName);
			}
		}

		/// <summary>
		/// Cached delegate built once by the handler below, which the Register attribute on Predict
		/// names.
		/// </summary>
		static Delegate? cb_predict_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetPredict_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_predict_Landroid_graphics_Bitmap_ == null)
				cb_predict_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Predict_Landroid_graphics_Bitmap_);
			return cb_predict_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Returns the int directly: a primitive result needs no JNI handle, unlike the object
		/// results of the recognizer methods.
		/// </summary>
		static int n_Predict_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap)
		{
			global::IO.Lorvovo.Filterpredictor.FilterPredictor __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Filterpredictor.FilterPredictor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			return __this.Predict (bitmap);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.filterpredictor']/class[@name='FilterPredictor']/method[@name='predict' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("predict", "(Landroid/graphics/Bitmap;)I", "GetPredict_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe int Predict (global::Android.Graphics.Bitmap? bitmap)
		{
			var __args = stackalloc JniArgumentValue [1];
			// A null Bitmap is passed as a null Java reference.
			__args [0] = new JniArgumentValue (bitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			// InvokeVirtualInt32Method matches the trailing "I" in the signature; the call has to
			// fit the Java return type.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("predict.(Landroid/graphics/Bitmap;)I", this, __args);
			// Keeps the Bitmap wrapper reachable until Java has returned.
			global::System.GC.KeepAlive (bitmap);
			return __rm;
		}

	}
}
