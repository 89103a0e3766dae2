/*
 * Exposes a Java health insurance card scanner class to managed code by calling its methods
 * through JNI. Every call goes through the shared static _members table, which looks up each Java
 * method by a key made of its name and JNI signature. Each recognition method packs its arguments
 * into a stack buffer of JniArgumentValue, invokes the Java method on this instance and wraps the
 * returned Java object as a managed HealthInsuranceCardRecognitionResult. Byte-array overloads
 * marshal the managed array into a new Java array and then copy it back after the call. A new
 * instance needs a BlobManager, and ReinitWithValidationType passes a validation type to the Java
 * object and returns nothing.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace IO.Lorvovo.Sdk.Hicscanner {
	[global::Android.Runtime.Register ("io/lorvovo/sdk/hicscanner/DefaultHealthInsuranceCardScanner", DoNotGenerateAcw=true)]
	public sealed class DefaultHealthInsuranceCardScanner : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner {

		/// <summary>
		/// One peer-member table per class, keyed by the Java class path; all constructor and
		/// method lookups below resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/hicscanner/DefaultHealthInsuranceCardScanner", typeof (DefaultHealthInsuranceCardScanner));

		/// <summary>
		/// Returns the static table, so every instance shares the same method lookups.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Raw JNI handle of the Java class itself, not of any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class and its managed type to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes over the given reference or leaves it to the caller.
		/// </summary>
		internal DefaultHealthInsuranceCardScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps to the Java constructor that takes one BlobManager and returns void ("V").
		/// </summary>
		[global::Android.Runtime.Register(".ctor", "(Lnet/lanmeno/snap/blob/BlobManager;)V", "")]
		public unsafe DefaultHealthInsuranceCardScanner (Net.Lanmeno.Snap.Blob.BlobManager blobManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already attached a Java object, creating a second one would
			// replace it, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null blobManager is sent as a null Java reference (IntPtr.Zero) rather than
			// failing here.
			__args [0] = new JniArgumentValue ((blobManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blobManager).Handle);
			// The order matters: StartCreateInstance yields the new Java object's reference,
			// SetHandle binds it to this wrapper and takes ownership of the local reference, and
			// only then does FinishCreateInstance complete construction against this.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/blob/BlobManager;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/blob/BlobManager;)V", this, __args);
			// Keeps the managed BlobManager reachable until the JNI call has used its handle.
			GC.KeepAlive (blobManager);
		}

		[global::Android.Runtime.Register ("detectAndRecognize", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognize (byte[] image, int width, int height, int orientation)
		{
			// The key is the Java method name, a dot, then its JNI signature: "[B" is a byte
			// array, each "I" an int, and the "L...;" after the parentheses is the returned object
			// type.
			const string __id = "detectAndRecognize.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			// Allocates a Java byte array holding a copy of the managed image, so Java works on
			// its own copy.
			IntPtr native_image = JNIEnv.NewArray (image);
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret;
			try {
				// Argument order must match the signature: array, width, height, orientation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper take ownership of the local reference the call
				// returned.
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block runs even if the Java call throws. For a non-null image it
				// copies the Java array back into the caller's array, so any writes Java made are
				// visible, and it deletes the local reference so the local reference table does
				// not fill up over repeated calls.
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
			}
			// Keeps the image array alive until after the native work finishes.
			GC.KeepAlive (image);
			return __ret;
		}

		[global::Android.Runtime.Register ("detectAndRecognizeBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeBitmap (global::Android.Graphics.Bitmap image, int orientation)
		{
			// This overload passes an Android Bitmap by handle, so no array copy or cleanup is
			// needed.
			const string __id = "detectAndRecognizeBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null bitmap becomes a null Java reference.
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue (orientation);
			// Invocation and wrapping happen in one expression; the returned local reference again
			// passes to the result wrapper.
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (image);
			return __ret;
		}

		[global::Android.Runtime.Register ("detectAndRecognizeJPEG", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeJPEG (byte[] image, int width, int height, int orientation)
		{
			// Takes the same arguments as DetectAndRecognize, but it targets the Java method
			// detectAndRecognizeJPEG.
			const string __id = "detectAndRecognizeJPEG.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			IntPtr native_image = JNIEnv.NewArray (image);
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (image != null) {
					// Same copy-back-then-delete step as the other byte-array overloads.
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
			}
			GC.KeepAlive (image);
			return __ret;
		}

		/// <summary>
		/// Adds a fifth argument, an android.graphics.Rect, after the three ints.
		/// </summary>
		[global::Android.Runtime.Register ("detectAndRecognizeWithFinderOverlay", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeWithFinderOverlay (byte[] image, int width, int height, int orientation, global::Android.Graphics.Rect finderRect)
		{
			const string __id = "detectAndRecognizeWithFinderOverlay.([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			IntPtr native_image = JNIEnv.NewArray (image);
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// The rectangle goes by handle; a null finderRect is sent as a null reference.
				__args [4] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
			}
			GC.KeepAlive (image);
			// Both managed objects whose handles were passed must stay reachable until the call
			// returns.
			GC.KeepAlive (finderRect);
			return __ret;
		}

		[global::Android.Runtime.Register ("recognize", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult Recognize (byte[] image, int width, int height, int orientation)
		{
			// Same marshalling as DetectAndRecognize, aimed at the Java method named recognize.
			const string __id = "recognize.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			IntPtr native_image = JNIEnv.NewArray (image);
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Skipped for a null image, since then there is no managed array to copy back
				// into.
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
			}
			GC.KeepAlive (image);
			return __ret;
		}

		[global::Android.Runtime.Register ("recognizeBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeBitmap (global::Android.Graphics.Bitmap image, int orientation)
		{
			// Bitmap variant of Recognize, passing only the bitmap handle and the orientation.
			const string __id = "recognizeBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue (orientation);
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (image);
			return __ret;
		}

		[global::Android.Runtime.Register ("recognizeJPEG", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeJPEG (byte[] image, int width, int height, int orientation)
		{
			// Same byte-array marshalling, aimed at the Java method recognizeJPEG.
			const string __id = "recognizeJPEG.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			IntPtr native_image = JNIEnv.NewArray (image);
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
			}
			GC.KeepAlive (image);
			return __ret;
		}

		[global::Android.Runtime.Register ("recognizeWithFinderOverlay", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeWithFinderOverlay (byte[] image, int width, int height, int orientation, global::Android.Graphics.Rect finderRect)
		{
			// Same five-argument layout as DetectAndRecognizeWithFinderOverlay, aimed at
			// recognizeWithFinderOverlay.
			const string __id = "recognizeWithFinderOverlay.([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			IntPtr native_image = JNIEnv.NewArray (image);
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// The finder rectangle is passed by reference; its fields are not copied into
				// managed memory.
				__args [4] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				__ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
			}
			GC.KeepAlive (image);
			// Keeps finderRect reachable for the whole call, as with the image.
			GC.KeepAlive (finderRect);
			return __ret;
		}

		[global::Android.Runtime.Register ("reinitWithValidationType", "(Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V", "")]
		public unsafe void ReinitWithValidationType (global::IO.Lorvovo.Hicscanner.HealthInsuranceCardValidationType validationType)
		{
			// The signature ends in "V", so the call returns nothing and there is no result to
			// wrap.
			const string __id = "reinitWithValidationType.(Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null validationType is sent as a null Java reference.
			__args [0] = new JniArgumentValue ((validationType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) validationType).Handle);
			// Uses the void form of the invoke helper because the Java method returns nothing.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (validationType);
		}

	}
}
