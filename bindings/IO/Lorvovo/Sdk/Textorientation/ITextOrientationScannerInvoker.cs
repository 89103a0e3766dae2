/*
 * Wraps a Java object that implements the TextOrientationScanner interface so managed code can
 * call it, and supplies static callbacks through which Java can reach a managed implementation. A
 * managed call looks up the Java method ID once per instance against the object's class, invokes
 * it through JNI, and wraps the returned local reference as a managed TextOrientation. The
 * constructor checks the handle's type and pins the object's class with a global reference.
 * Dispose releases that reference. The callback delegates are built on first request and cached in
 * static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Textorientation {

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/interface[@name='TextOrientationScanner']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/textorientation/TextOrientationScanner", DoNotGenerateAcw=true)]
	internal class ITextOrientationScannerInvoker : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner {

		/// <summary>
		/// Class handle of the interface itself, taken from the shared peer members; Validate
		/// checks incoming handles against it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose; both method IDs are resolved against it.
		/// </summary>
		IntPtr class_ref;

		static Delegate cb_recognizeBitmap_Landroid_graphics_Bitmap_F;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate wrapping n_RecognizeBitmap on first request and returns the same
		/// cached instance afterwards.
		/// </summary>
		static Delegate GetRecognizeBitmap_Landroid_graphics_Bitmap_FHandler ()
		{
			if (cb_recognizeBitmap_Landroid_graphics_Bitmap_F == null)
				cb_recognizeBitmap_Landroid_graphics_Bitmap_F = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, float, IntPtr> (n_RecognizeBitmap_Landroid_graphics_Bitmap_F));
			return cb_recognizeBitmap_Landroid_graphics_Bitmap_F;
		}

		/// <summary>
		/// Entry point when Java calls recognizeBitmap on a managed implementation. It maps the
		/// receiver and bitmap handles to managed peers without taking ownership and returns the
		/// managed result as a new local JNI handle.
		/// </summary>
		static IntPtr n_RecognizeBitmap_Landroid_graphics_Bitmap_F (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, float requestedConfidence)
		{
			global::IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecognizeBitmap (bitmap, requestedConfidence));
		}
#pragma warning restore 0169

		IntPtr id_recognizeBitmap_Landroid_graphics_Bitmap_F;
		public unsafe global::IO.Lorvovo.Textorientation.Model.TextOrientation RecognizeBitmap (global::Android.Graphics.Bitmap bitmap, float requestedConfidence)
		{
			// A zero ID means it has not been looked up yet, so the lookup runs only on this
			// instance's first call.
			if (id_recognizeBitmap_Landroid_graphics_Bitmap_F == IntPtr.Zero)
				id_recognizeBitmap_Landroid_graphics_Bitmap_F = JNIEnv.GetMethodID (class_ref, "recognizeBitmap", "(Landroid/graphics/Bitmap;F)Lio/lorvovo/textorientation/model/TextOrientation;");
			JValue* __args = stackalloc JValue [2];
			// A null bitmap is sent to Java as a null reference.
			__args [0] = new JValue (bitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [1] = new JValue (requestedConfidence);
			// TransferLocalRef hands the returned local reference to the wrapper, which releases
			// it.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Textorientation.Model.TextOrientation> (JNIEnv.CallObjectMethod (Handle, id_recognizeBitmap_Landroid_graphics_Bitmap_F, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_recognizeJPEG_arrayBIIF;
#pragma warning disable 0169
		static Delegate GetRecognizeJPEG_arrayBIIFHandler ()
		{
			if (cb_recognizeJPEG_arrayBIIF == null)
				cb_recognizeJPEG_arrayBIIF = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float, IntPtr> (n_RecognizeJPEG_arrayBIIF));
			return cb_recognizeJPEG_arrayBIIF;
		}

		/// <summary>
		/// Java-side entry for recognizeJPEG. The Java byte array is copied into a managed array
		/// for the call. Afterwards the managed bytes are copied back so the Java caller sees any
		/// changes the implementation made. The result handle is taken before that copy-back.
		/// </summary>
		static IntPtr n_RecognizeJPEG_arrayBIIF (IntPtr jnienv, IntPtr native__this, IntPtr native_jpeg, int width, int height, float requestedConfidence)
		{
			global::IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] jpeg = (byte[]) JNIEnv.GetArray (native_jpeg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeJPEG (jpeg, width, height, requestedConfidence));
			if (jpeg != null)
				JNIEnv.CopyArray (jpeg, native_jpeg);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_recognizeJPEG_arrayBIIF;
		public unsafe global::IO.Lorvovo.Textorientation.Model.TextOrientation RecognizeJPEG (byte[] jpeg, int width, int height, float requestedConfidence)
		{
			if (id_recognizeJPEG_arrayBIIF == IntPtr.Zero)
				id_recognizeJPEG_arrayBIIF = JNIEnv.GetMethodID (class_ref, "recognizeJPEG", "([BIIF)Lio/lorvovo/textorientation/model/TextOrientation;");
			// Copies the managed bytes into a new Java array for the call.
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_jpeg);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (requestedConfidence);
			global::IO.Lorvovo.Textorientation.Model.TextOrientation __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Textorientation.Model.TextOrientation> (JNIEnv.CallObjectMethod (Handle, id_recognizeJPEG_arrayBIIF, __args), JniHandleOwnership.TransferLocalRef);
			// When jpeg is non-null, the Java array's contents are written back into it after the
			// call, and then the temporary local reference is freed.
			if (jpeg != null) {
				JNIEnv.CopyArray (native_jpeg, jpeg);
				JNIEnv.DeleteLocalRef (native_jpeg);
			}
			return __ret;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/textorientation/TextOrientationScanner", typeof (ITextOrientationScannerInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ITextOrientationScanner GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITextOrientationScanner> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the handle's actual Java class if it does not
		/// implement the interface. Otherwise it returns the handle unchanged so it can feed the
		/// base constructor.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.textorientation.TextOrientationScanner"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a repeated Dispose from freeing the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor stores the handle. The object's class comes
		/// back as a local reference, which is promoted to a global one and then freed.
		/// </summary>
		public ITextOrientationScannerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
