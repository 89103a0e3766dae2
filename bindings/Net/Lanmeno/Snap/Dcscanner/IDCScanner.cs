/*
 * Wraps a Java object that implements the scanner interface, so managed code can call its six
 * recognition methods, and lets managed implementations of the interface be called from Java. For
 * outbound calls, each method looks up its JNI method ID on first use against the wrapped object's
 * own class. It then packs the arguments into a stack JValue buffer, calls CallObjectMethod and
 * wraps the returned reference as a result object. For inbound calls, Java reaches a static n_
 * method through its Get...Handler, named in the interface's Register attributes; that method
 * turns the JNI handles into managed objects, runs the managed implementation and returns a local
 * reference. Byte arrays are copied across in both directions, so any writes the callee makes to
 * the buffer are visible to the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Dcscanner {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.dcscanner']/interface[@name='DCScanner']"
	[Register ("net/lanmeno/snap/dcscanner/DCScanner", DoNotGenerateAcw=true)]
	internal class IDCScannerInvoker : global::Java.Lang.Object, IDCScanner {

		/// <summary>
		/// Member table keyed by the Java interface name and shared by every instance;
		/// java_class_ref and ThresholdType both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/dcscanner/DCScanner", typeof (IDCScannerInvoker));

		/// <summary>
		/// Handle of the interface class itself, which Validate uses for its instance-of check; it
		/// is not the wrapped object's concrete class, which class_ref holds.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Method IDs are resolved against this class, so it reports the wrapped object's concrete
		/// class from class_ref rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set once in the constructor and
		/// released in Dispose; the per-instance method ID fields below depend on it staying alive.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the interface type back; the transfer argument
		/// decides whether the wrapper takes over the passed reference or only borrows it.
		/// </summary>
		public static new IDCScanner GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Dcscanner.IDCScanner> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, before the handle is stored, so an object of
		/// the wrong type is rejected before any wrapper exists. For example, a handle to a
		/// java.lang.String throws InvalidCastException with "Unable to convert instance of type
		/// 'java.lang.String' to type 'net.lanmeno.snap.dcscanner.DCScanner'."
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.dcscanner.DCScanner"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class reference before the base releases the object handle; zeroing it
			// makes a repeated Dispose skip the delete instead of freeing the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDCScannerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. It is promoted to a global reference for the object's lifetime, and the local
			// one is freed at once so it does not occupy a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The callback delegate is static and shared; the method ID beside it is per instance
		/// because it is resolved against that instance's class_ref.
		/// </summary>
		static Delegate cb_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I;
		IntPtr id_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name through the connector string in the interface's Register attribute
		/// rather than called directly; it builds the delegate on the first request and returns the
		/// cached one after that.
		/// </summary>
		static Delegate GetDetectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I == null)
				cb_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DetectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I);
			return cb_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// Runs when Java calls detectAndRecognizeDCBitmap on a managed implementation. Both
		/// incoming handles are borrowed with DoNotTransfer because Java still owns them, and the
		/// managed result goes back as a local reference.
		/// </summary>
		static IntPtr n_DetectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int orientation)
		{
			global::Net.Lanmeno.Snap.Dcscanner.IDCScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Dcscanner.IDCScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DetectAndRecognizeDCBitmap (p0, orientation));
		}
#pragma warning restore 0169

		public unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo DetectAndRecognizeDCBitmap (global::Android.Graphics.Bitmap image, int orientation)
		{
			// A zero ID means not yet resolved, so the first call looks the method up by name and
			// JNI signature and later calls reuse it. The signature string must match the Java
			// method exactly, or the lookup fails.
			if (id_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I == IntPtr.Zero)
				id_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "detectAndRecognizeDCBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;");

			// Two slots filled in Java parameter order, bitmap then orientation; a null bitmap is
			// sent as a zero handle, which Java receives as null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JValue (orientation);
			// CallObjectMethod returns a local reference, and TransferLocalRef gives it to the
			// wrapper, so it is not deleted here.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (JNIEnv.CallObjectMethod (Handle, id_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same delegate and method ID pairing as above, for the JPEG byte-array method with width,
		/// height and orientation.
		/// </summary>
		static Delegate cb_detectAndRecognizeDCJPEG_arrayBIII;
		IntPtr id_detectAndRecognizeDCJPEG_arrayBIII;
#pragma warning disable 0169
		static Delegate GetDetectAndRecognizeDCJPEG_arrayBIIIHandler ()
		{
			if (cb_detectAndRecognizeDCJPEG_arrayBIII == null)
				cb_detectAndRecognizeDCJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndRecognizeDCJPEG_arrayBIII);
			return cb_detectAndRecognizeDCJPEG_arrayBIII;
		}

		static IntPtr n_DetectAndRecognizeDCJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int width, int height, int orientation)
		{
			global::Net.Lanmeno.Snap.Dcscanner.IDCScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Dcscanner.IDCScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array. After the managed call, the
			// contents are copied back so that any writes by the implementation reach the Java
			// caller; a null Java array yields null and skips the copy-back.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DetectAndRecognizeDCJPEG (p0, width, height, orientation));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_image);
			return __ret;
		}
#pragma warning restore 0169

		public unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo DetectAndRecognizeDCJPEG (byte[] image, int width, int height, int orientation)
		{
			if (id_detectAndRecognizeDCJPEG_arrayBIII == IntPtr.Zero)
				id_detectAndRecognizeDCJPEG_arrayBIII = JNIEnv.GetMethodID (class_ref, "detectAndRecognizeDCJPEG", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;");
			// Builds a Java byte array from the managed buffer; the copy-back and reference
			// deletion below run only when the buffer is non-null.
			IntPtr native_image = JNIEnv.NewArray (image);
			// Four slots in Java parameter order: array handle, width, height, orientation. All
			// three ints share one type, so misordering them would swap values with no error.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_image);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (orientation);
			global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (JNIEnv.CallObjectMethod (Handle, id_detectAndRecognizeDCJPEG_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			// Copies the Java array back into the caller's buffer, so the managed array reflects
			// any change the Java method made. The array's local reference is then deleted because
			// no wrapper owns it.
			if (image != null) {
				JNIEnv.CopyArray (native_image, image);
				JNIEnv.DeleteLocalRef (native_image);
			}
			return __ret;
		}

		/// <summary>
		/// Binding for recognizeDC, which takes a raw buffer named nv21 plus width, height and
		/// orientation, with the same array handling as the JPEG variants.
		/// </summary>
		static Delegate cb_recognizeDC_arrayBIII;
		IntPtr id_recognizeDC_arrayBIII;
#pragma warning disable 0169
		static Delegate GetRecognizeDC_arrayBIIIHandler ()
		{
			if (cb_recognizeDC_arrayBIII == null)
				cb_recognizeDC_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeDC_arrayBIII);
			return cb_recognizeDC_arrayBIII;
		}

		static IntPtr n_RecognizeDC_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int orientation)
		{
			global::Net.Lanmeno.Snap.Dcscanner.IDCScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Dcscanner.IDCScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The inbound nv21 buffer is copied into managed memory, then written back to the Java
			// array after RecognizeDC returns.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeDC (p0, width, height, orientation));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_nv21);
			return __ret;
		}
#pragma warning restore 0169

		public unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo RecognizeDC (byte[] nv21, int width, int height, int orientation)
		{
			if (id_recognizeDC_arrayBIII == IntPtr.Zero)
				id_recognizeDC_arrayBIII = JNIEnv.GetMethodID (class_ref, "recognizeDC", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;");
			// The managed nv21 buffer is copied into a fresh Java array. For a 640 by 480 frame
			// the call passes that array, then 640, 480 and the orientation, all unchanged.
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_nv21);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (orientation);
			// The result wrapper takes ownership of the returned local reference, so only the
			// array's reference needs manual cleanup.
			global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (JNIEnv.CallObjectMethod (Handle, id_recognizeDC_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			if (nv21 != null) {
				JNIEnv.CopyArray (native_nv21, nv21);
				JNIEnv.DeleteLocalRef (native_nv21);
			}
			return __ret;
		}

		/// <summary>
		/// Binding for recognizeDCBGR, using the same delegate caching and lazy method ID lookup as
		/// the other array methods.
		/// </summary>
		static Delegate cb_recognizeDCBGR_arrayBIII;
		IntPtr id_recognizeDCBGR_arrayBIII;
#pragma warning disable 0169
		static Delegate GetRecognizeDCBGR_arrayBIIIHandler ()
		{
			if (cb_recognizeDCBGR_arrayBIII == null)
				cb_recognizeDCBGR_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeDCBGR_arrayBIII);
			return cb_recognizeDCBGR_arrayBIII;
		}

		static IntPtr n_RecognizeDCBGR_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, int width, int height, int orientation)
		{
			global::Net.Lanmeno.Snap.Dcscanner.IDCScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Dcscanner.IDCScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same borrow-copy-copy-back sequence as the other array callbacks, applied to the bgr
			// buffer.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeDCBGR (p0, width, height, orientation));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_bgr);
			return __ret;
		}
#pragma warning restore 0169

		public unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo RecognizeDCBGR (byte[] bgr, int width, int height, int orientation)
		{
			if (id_recognizeDCBGR_arrayBIII == IntPtr.Zero)
				id_recognizeDCBGR_arrayBIII = JNIEnv.GetMethodID (class_ref, "recognizeDCBGR", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;");
			// The bgr buffer is marshalled like nv21 and JPEG data; the width and height ints are
			// not checked against the array length on this side.
			IntPtr native_bgr = JNIEnv.NewArray (bgr);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_bgr);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (orientation);
			global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (JNIEnv.CallObjectMethod (Handle, id_recognizeDCBGR_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			if (bgr != null) {
				// Copy-back happens before the local reference is freed, because after
				// DeleteLocalRef the handle can no longer be read.
				JNIEnv.CopyArray (native_bgr, bgr);
				JNIEnv.DeleteLocalRef (native_bgr);
			}
			return __ret;
		}

		/// <summary>
		/// Binding for recognizeDCBitmap, which shares the two-argument signature of
		/// detectAndRecognizeDCBitmap.
		/// </summary>
		static Delegate cb_recognizeDCBitmap_Landroid_graphics_Bitmap_I;
		IntPtr id_recognizeDCBitmap_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
		static Delegate GetRecognizeDCBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_recognizeDCBitmap_Landroid_graphics_Bitmap_I == null)
				cb_recognizeDCBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RecognizeDCBitmap_Landroid_graphics_Bitmap_I);
			return cb_recognizeDCBitmap_Landroid_graphics_Bitmap_I;
		}

		static IntPtr n_RecognizeDCBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int orientation)
		{
			global::Net.Lanmeno.Snap.Dcscanner.IDCScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Dcscanner.IDCScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bitmap handle is wrapped without taking ownership, so the Java caller's bitmap
			// stays valid after the call.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecognizeDCBitmap (p0, orientation));
		}
#pragma warning restore 0169

		public unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo RecognizeDCBitmap (global::Android.Graphics.Bitmap image, int orientation)
		{
			// The method ID is cached separately from detectAndRecognizeDCBitmap's, even though
			// the JNI signature is the same, because the lookup is by name as well.
			if (id_recognizeDCBitmap_Landroid_graphics_Bitmap_I == IntPtr.Zero)
				id_recognizeDCBitmap_Landroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "recognizeDCBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;");

			JValue* __args = stackalloc JValue [2];
			// A bitmap needs no copy-back, unlike the byte arrays: its handle refers to the same
			// Java object the caller holds.
			__args [0] = new JValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JValue (orientation);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (JNIEnv.CallObjectMethod (Handle, id_recognizeDCBitmap_Landroid_graphics_Bitmap_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Last binding, recognizeDCJPEG, structured like detectAndRecognizeDCJPEG apart from the
		/// Java method name.
		/// </summary>
		static Delegate cb_recognizeDCJPEG_arrayBIII;
		IntPtr id_recognizeDCJPEG_arrayBIII;
#pragma warning disable 0169
		static Delegate GetRecognizeDCJPEG_arrayBIIIHandler ()
		{
			if (cb_recognizeDCJPEG_arrayBIII == null)
				cb_recognizeDCJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeDCJPEG_arrayBIII);
			return cb_recognizeDCJPEG_arrayBIII;
		}

		static IntPtr n_RecognizeDCJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int width, int height, int orientation)
		{
			global::Net.Lanmeno.Snap.Dcscanner.IDCScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Dcscanner.IDCScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Managed copy of the JPEG bytes; a null Java array gives a null parameter and no
			// copy-back.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeDCJPEG (p0, width, height, orientation));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_image);
			return __ret;
		}
#pragma warning restore 0169

		public unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo RecognizeDCJPEG (byte[] image, int width, int height, int orientation)
		{
			if (id_recognizeDCJPEG_arrayBIII == IntPtr.Zero)
				id_recognizeDCJPEG_arrayBIII = JNIEnv.GetMethodID (class_ref, "recognizeDCJPEG", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;");
			// The array handle must stay alive until the copy-back below, so it is deleted only
			// after CopyArray has read it.
			IntPtr native_image = JNIEnv.NewArray (image);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_image);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (orientation);
			// The returned local reference is owned by the wrapper, so a null Java result comes
			// back as a null managed result with nothing left to free.
			global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (JNIEnv.CallObjectMethod (Handle, id_recognizeDCJPEG_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			if (image != null) {
				JNIEnv.CopyArray (native_image, image);
				JNIEnv.DeleteLocalRef (native_image);
			}
			return __ret;
		}
	}
}

namespace Net.Lanmeno.Snap.Dcscanner
{
	/// <summary>
	/// Binds the Java interface net/lanmeno/snap/dcscanner/DCScanner. The third Register argument
	/// names the invoker type that wraps any Java object returned as this interface. Renaming or
	/// moving that invoker breaks the wrapping at run time, not at compile time.
	/// </summary>
	[Register ("net/lanmeno/snap/dcscanner/DCScanner", "", "Net.Lanmeno.Snap.Dcscanner.IDCScannerInvoker")]
	public interface IDCScanner: global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.dcscanner']/interface[@name='DCScanner']/method[@name='recognizeDC' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeDC", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetRecognizeDC_arrayBIIIHandler:Net.Lanmeno.Snap.Dcscanner.IDCScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? RecognizeDC (byte[]? nv21, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.dcscanner']/interface[@name='DCScanner']/method[@name='recognizeDCJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeDCJPEG", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetRecognizeDCJPEG_arrayBIIIHandler:Net.Lanmeno.Snap.Dcscanner.IDCScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? RecognizeDCJPEG (byte[]? image, int width, int height, int orientation);

        // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.dcscanner']/interface[@name='DCScanner']/method[@name='recognizeDCBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeDCBGR", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetRecognizeDCBGR_arrayBIIIHandler:Net.Lanmeno.Snap.Dcscanner.IDCScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? RecognizeDCBGR (byte[]? bgr, int width, int height, int orientation);

        // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.dcscanner']/interface[@name='DCScanner']/method[@name='recognizeDCBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("recognizeDCBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetRecognizeDCBitmap_Landroid_graphics_Bitmap_IHandler:Net.Lanmeno.Snap.Dcscanner.IDCScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? RecognizeDCBitmap (Android.Graphics.Bitmap? image, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.dcscanner']/interface[@name='DCScanner']/method[@name='detectAndRecognizeDCBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("detectAndRecognizeDCBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetDetectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_IHandler:Net.Lanmeno.Snap.Dcscanner.IDCScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? DetectAndRecognizeDCBitmap (Android.Graphics.Bitmap? image, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.dcscanner']/interface[@name='DCScanner']/method[@name='detectAndRecognizeDCJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("detectAndRecognizeDCJPEG", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetDetectAndRecognizeDCJPEG_arrayBIIIHandler:Net.Lanmeno.Snap.Dcscanner.IDCScannerInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? DetectAndRecognizeDCJPEG (byte[]? image, int width, int height, int orientation);
	}
}
