/*
 * Exposes a Java recognizer class to managed code as a peer wrapper, and every call goes through
 * the JNI member table in _members. On the managed-to-Java path, each public method packs its
 * arguments into a stack-allocated JNI argument array. It then invokes the Java method by name and
 * signature and wraps the returned local reference as a HealthInsuranceCardRecognitionResult. The
 * Java-to-managed path serves a managed subclass that overrides a method: Java reaches the n_
 * callback returned by the matching Get…Handler, which rebuilds managed objects from handles,
 * calls the override and hands back a local reference. Byte arrays cross as copies on both paths,
 * so after each call the data is copied back to the other side.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace IO.Lorvovo.Hicscanner
{
	/// <summary>
	/// The JNI class name here must match the string given to _members. DoNotGenerateAcw stops the
	/// Android build from emitting a Java wrapper class for this type, because it binds an existing
	/// Java class.
	/// </summary>
	[Register("io/lorvovo/hicscanner/HICRecognizer", DoNotGenerateAcw=true)]
	public class HICRecognizer : global::Java.Lang.Object
	{
		/// <summary>
		/// Class handle resolved from the shared member table. The new modifier hides the base
		/// class's class_ref, so code in this type gets the recognizer class rather than
		/// java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's member table makes the base class resolve methods against the
		/// recognizer class instead of java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell whether an instance is exactly
		/// this binding type or a managed subclass. InvokeVirtualObjectMethod uses that test to
		/// choose a normal virtual Java call or a non-virtual call of this class's implementation.
		/// Without it, a managed override that calls base would dispatch back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Compared against the instance's runtime type by the invoke helpers, as described for
		/// ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One static table shared by all instances. It caches the class reference and the method
		/// IDs that are looked up by the "name.signature" strings below, so each Java member is
		/// resolved once rather than on every call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/hicscanner/HICRecognizer", typeof (HICRecognizer));

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value says
		/// whether the wrapper takes over the given reference or makes its own.
		/// </summary>
		protected HICRecognizer (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// JNI signature: a String and a HealthInsuranceCardValidationType, returning void. It must
		/// match the string passed to StartCreateInstance and FinishCreateInstance below.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V", "")]
		public unsafe HICRecognizer (string tessDataPath, global::IO.Lorvovo.Hicscanner.HealthInsuranceCardValidationType validationType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created this object first and the
			// runtime is now building its managed peer. In that case no new Java instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			 // The managed string is copied into a new Java string held as a JNI local reference.
			 // The finally block releases it whether or not construction throws.
			 IntPtr native_tessDataPath = JNIEnv.NewString (tessDataPath);
			try {
				// Two slots, one per constructor parameter, in the signature's order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tessDataPath);
				// A null validation type is sent to Java as a null reference rather than rejected
				// here.
				__args [1] = new JniArgumentValue ((validationType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) validationType).Handle);
				// For this exact type, StartCreateInstance creates and constructs the Java object.
				// For a managed subclass it only allocates an object of the subclass's Java type,
				// and FinishCreateInstance then runs the constructor. That is why SetHandle sits
				// between the two: the constructor may call managed overrides, which need this
				// wrapper already bound.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V", ((object) this).GetType (), __args);
				// TransferLocalRef hands the local reference to this wrapper, which keeps its own
				// reference and frees the local one.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V", this, __args);
			} finally {
				// Frees only this call's local reference to the Java string.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tessDataPath);
				// Keeps the validation-type wrapper reachable until the Java constructor has
				// returned. Only its raw handle was passed, so without this the collector could
				// finalize the wrapper and release that handle mid-call.
				GC.KeepAlive (validationType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the Java-to-managed path of detectAndRecognizeFromBitmap. It stays
		/// null until first requested.
		/// </summary>
		static Delegate cb_detectAndRecognizeFromBitmap_Landroid_graphics_Bitmap_I;
#pragma warning restore 0169

		/// <summary>
		/// Named by the third Register argument below. The runtime asks for it when a managed
		/// subclass overrides DetectAndRecognizeFromBitmap; the delegate is built on first request
		/// and reused after that. JNINativeWrapper.CreateDelegate wraps the callback so that a
		/// managed exception is reported through the runtime instead of unwinding through native
		/// frames.
		/// </summary>
		static Delegate GetDetectAndRecognizeFromBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_detectAndRecognizeFromBitmap_Landroid_graphics_Bitmap_I == null)
				cb_detectAndRecognizeFromBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DetectAndRecognizeFromBitmap_Landroid_graphics_Bitmap_I);
			return cb_detectAndRecognizeFromBitmap_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// Entry point Java calls on a managed subclass. The JNI environment and the Java receiver
		/// come first, then the Java arguments in order. The result is returned as a new local
		/// reference for the Java caller.
		/// </summary>
		static IntPtr n_DetectAndRecognizeFromBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int orientation)
		{
			// DoNotTransfer is used because these handles belong to the Java caller's frame. The
			// lookup returns the managed peer bound to this Java object.
			global::IO.Lorvovo.Hicscanner.HICRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.HICRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
			// The call is a virtual dispatch, so the subclass override runs.
			return JNIEnv.ToLocalJniHandle (__this.DetectAndRecognizeFromBitmap (image, orientation));
		}
#pragma warning disable 0169
		/// <summary>
		/// The middle string is the JNI signature: a Bitmap and an int in, a
		/// HealthInsuranceCardRecognitionResult out. It must match the suffix of __id below,
		/// because the method is looked up by name and signature.
		/// </summary>
		[Register ("detectAndRecognizeFromBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetDetectAndRecognizeFromBitmap_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeFromBitmap (global::Android.Graphics.Bitmap image, int orientation)
		{
			const string __id = "detectAndRecognizeFromBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			// Arguments go in Java parameter order. The first is the Bitmap's handle, or a null
			// reference when image is null. The second is orientation, passed through unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue (orientation);
			// The Java call returns a local reference. TransferLocalRef lets the returned wrapper
			// take it over, so no local reference is left in this frame.
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __retval = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps image, and so its Java handle, alive until the call above has returned.
			GC.KeepAlive (image);
			return __retval;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calling an override of DetectAndRecognizeFromJPEG.
		/// </summary>
		static Delegate cb_detectAndRecognizeFromJPEG_arrayBIII;
#pragma warning restore 0169

		static Delegate GetDetectAndRecognizeFromJPEG_arrayBIIIHandler ()
		{
			if (cb_detectAndRecognizeFromJPEG_arrayBIII == null)
				cb_detectAndRecognizeFromJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndRecognizeFromJPEG_arrayBIII);
			return cb_detectAndRecognizeFromJPEG_arrayBIII;
		}

		/// <summary>
		/// Same shape as the bitmap callback, except that the byte array arrives as a handle. It is
		/// copied into a new managed array before the override runs.
		/// </summary>
		static IntPtr n_DetectAndRecognizeFromJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_jpeg, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Hicscanner.HICRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.HICRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray makes a copy, so the override works on a managed array and not on the Java
			// one.
			byte[] jpeg = (byte[]) JNIEnv.GetArray (native_jpeg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret = __this.DetectAndRecognizeFromJPEG (jpeg, width, height, orientation);
			// Copies the managed array back into the Java array after the override, so any change
			// the override made to the bytes reaches the Java caller. A null array is skipped.
			if (jpeg != null)
				JNIEnv.CopyArray (jpeg, native_jpeg);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning disable 0169
		/// <summary>
		/// Signature: a byte array and three ints in, a result out. Width, height and orientation
		/// are passed to Java unchanged, and nothing here checks them against the array length.
		/// </summary>
		[Register ("detectAndRecognizeFromJPEG", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetDetectAndRecognizeFromJPEG_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeFromJPEG (byte[] jpeg, int width, int height, int orientation)
		{
			const string __id = "detectAndRecognizeFromJPEG.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			// The managed bytes are copied into a new Java byte array held as a local reference,
			// and the Java method works on that copy.
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_jpeg);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// Same call and reference handling as DetectAndRecognizeFromBitmap, with the four
				// arguments in signature order.
				global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __retval = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps the array reachable until the Java call is done. The finally block below
				// still needs it for the copy-back.
				GC.KeepAlive (jpeg);
				return __retval;
			} finally {
				// Runs on both a normal return and an exception. The Java array's contents are
				// copied back into jpeg so changes made by Java reach the caller, and then the
				// local reference is freed. Both steps are skipped when jpeg is null.
				if (jpeg != null) {
					JNIEnv.CopyArray (native_jpeg, jpeg);
					JNIEnv.DeleteLocalRef (native_jpeg);
				}
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calling an override of DetectAndRecognizeFromNV21.
		/// </summary>
		static Delegate cb_detectAndRecognizeFromNV21_arrayBIII;
#pragma warning restore 0169

		static Delegate GetDetectAndRecognizeFromNV21_arrayBIIIHandler ()
		{
			if (cb_detectAndRecognizeFromNV21_arrayBIII == null)
				cb_detectAndRecognizeFromNV21_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndRecognizeFromNV21_arrayBIII);
			return cb_detectAndRecognizeFromNV21_arrayBIII;
		}

		/// <summary>
		/// Works like the JPEG callback, with the NV21 frame in place of the JPEG bytes: the array
		/// is copied in before the override and copied back after it.
		/// </summary>
		static IntPtr n_DetectAndRecognizeFromNV21_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Hicscanner.HICRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.HICRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] nv21 = (byte[]) JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret = __this.DetectAndRecognizeFromNV21 (nv21, width, height, orientation);
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning disable 0169
		/// <summary>
		/// Same marshaling and copy-back rules as DetectAndRecognizeFromJPEG. On this side the only
		/// difference is the Java method reached.
		/// </summary>
		[Register ("detectAndRecognizeFromNV21", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetDetectAndRecognizeFromNV21_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeFromNV21 (byte[] nv21, int width, int height, int orientation)
		{
			const string __id = "detectAndRecognizeFromNV21.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __retval = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (nv21);
				return __retval;
			} finally {
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calling an override of DetectAndRecognizeInAreaFromNV21. Its
		/// Func type has an extra IntPtr for the Rect handle.
		/// </summary>
		static Delegate cb_detectAndRecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I;
#pragma warning restore 0169

		static Delegate GetDetectAndRecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_IHandler ()
		{
			if (cb_detectAndRecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I == null)
				cb_detectAndRecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr, int, IntPtr>) n_DetectAndRecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I);
			return cb_detectAndRecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I;
		}

		/// <summary>
		/// Java passes the area as a Rect handle between height and orientation. The Rect is
		/// wrapped without taking ownership, while the frame bytes are copied in and back as in the
		/// other NV21 callbacks.
		/// </summary>
		static IntPtr n_DetectAndRecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, IntPtr native_areaRect, int orientation)
		{
			global::IO.Lorvovo.Hicscanner.HICRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.HICRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] nv21 = (byte[]) JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Android.Graphics.Rect areaRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_areaRect, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret = __this.DetectAndRecognizeInAreaFromNV21 (nv21, width, height, areaRect, orientation);
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning disable 0169
		/// <summary>
		/// Signature: a byte array, two ints, a Rect and an int in. Compared with
		/// DetectAndRecognizeFromNV21, the area is an extra argument placed between height and
		/// orientation.
		/// </summary>
		[Register ("detectAndRecognizeInAreaFromNV21", "([BIILandroid/graphics/Rect;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetDetectAndRecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_IHandler")]
		public virtual unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeInAreaFromNV21 (byte[] nv21, int width, int height, global::Android.Graphics.Rect areaRect, int orientation)
		{
			const string __id = "detectAndRecognizeInAreaFromNV21.([BIILandroid/graphics/Rect;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				// A null area is sent to Java as a null reference.
				__args [3] = new JniArgumentValue ((areaRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) areaRect).Handle);
				__args [4] = new JniArgumentValue (orientation);
				global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __retval = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				// Both wrappers whose handles went to Java stay reachable until the call returns.
				// The NV21 copy-back in the finally block runs even if the call throws.
				GC.KeepAlive (nv21);
				GC.KeepAlive (areaRect);
				return __retval;
			} finally {
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calling an override of RecognizeFromBitmap.
		/// </summary>
		static Delegate cb_recognizeFromBitmap_Landroid_graphics_Bitmap_I;
#pragma warning restore 0169

		static Delegate GetRecognizeFromBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_recognizeFromBitmap_Landroid_graphics_Bitmap_I == null)
				cb_recognizeFromBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RecognizeFromBitmap_Landroid_graphics_Bitmap_I);
			return cb_recognizeFromBitmap_Landroid_graphics_Bitmap_I;
		}

		static IntPtr n_RecognizeFromBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int orientation)
		{
			global::IO.Lorvovo.Hicscanner.HICRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.HICRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecognizeFromBitmap (image, orientation));
		}
#pragma warning disable 0169
		/// <summary>
		/// Takes the same parameters and uses the same marshaling as DetectAndRecognizeFromBitmap.
		/// On this side the only difference is that recognizeFromBitmap is the Java method reached.
		/// </summary>
		[Register ("recognizeFromBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetRecognizeFromBitmap_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeFromBitmap (global::Android.Graphics.Bitmap image, int orientation)
		{
			const string __id = "recognizeFromBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue (orientation);
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __retval = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (image);
			return __retval;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calling an override of RecognizeFromJPEG.
		/// </summary>
		static Delegate cb_recognizeFromJPEG_arrayBIII;
#pragma warning restore 0169

		static Delegate GetRecognizeFromJPEG_arrayBIIIHandler ()
		{
			if (cb_recognizeFromJPEG_arrayBIII == null)
				cb_recognizeFromJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeFromJPEG_arrayBIII);
			return cb_recognizeFromJPEG_arrayBIII;
		}

		static IntPtr n_RecognizeFromJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_jpeg, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Hicscanner.HICRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.HICRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] jpeg = (byte[]) JNIEnv.GetArray (native_jpeg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret = __this.RecognizeFromJPEG (jpeg, width, height, orientation);
			if (jpeg != null)
				JNIEnv.CopyArray (jpeg, native_jpeg);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning disable 0169
		/// <summary>
		/// Marshals exactly like DetectAndRecognizeFromJPEG, including the copy-back of jpeg and
		/// the release of the Java array in finally.
		/// </summary>
		[Register ("recognizeFromJPEG", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetRecognizeFromJPEG_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeFromJPEG (byte[] jpeg, int width, int height, int orientation)
		{
			const string __id = "recognizeFromJPEG.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_jpeg);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __retval = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (jpeg);
				return __retval;
			} finally {
				if (jpeg != null) {
					JNIEnv.CopyArray (native_jpeg, jpeg);
					JNIEnv.DeleteLocalRef (native_jpeg);
				}
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calling an override of RecognizeFromNV21.
		/// </summary>
		static Delegate cb_recognizeFromNV21_arrayBIII;
#pragma warning restore 0169

		static Delegate GetRecognizeFromNV21_arrayBIIIHandler ()
		{
			if (cb_recognizeFromNV21_arrayBIII == null)
				cb_recognizeFromNV21_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeFromNV21_arrayBIII);
			return cb_recognizeFromNV21_arrayBIII;
		}

		static IntPtr n_RecognizeFromNV21_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Hicscanner.HICRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.HICRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] nv21 = (byte[]) JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret = __this.RecognizeFromNV21 (nv21, width, height, orientation);
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning disable 0169
		/// <summary>
		/// Marshals exactly like DetectAndRecognizeFromNV21. Any change Java makes to the frame
		/// bytes is copied back into nv21.
		/// </summary>
		[Register ("recognizeFromNV21", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetRecognizeFromNV21_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeFromNV21 (byte[] nv21, int width, int height, int orientation)
		{
			const string __id = "recognizeFromNV21.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __retval = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (nv21);
				return __retval;
			} finally {
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calling an override of RecognizeInAreaFromNV21, with the Rect
		/// handle as an extra IntPtr.
		/// </summary>
		static Delegate cb_recognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I;
#pragma warning restore 0169

		static Delegate GetRecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_IHandler ()
		{
			if (cb_recognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I == null)
				cb_recognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr, int, IntPtr>) n_RecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I);
			return cb_recognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I;
		}

		static IntPtr n_RecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_I (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, IntPtr native_areaRect, int orientation)
		{
			global::IO.Lorvovo.Hicscanner.HICRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.HICRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] nv21 = (byte[]) JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Android.Graphics.Rect areaRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_areaRect, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __ret = __this.RecognizeInAreaFromNV21 (nv21, width, height, areaRect, orientation);
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning disable 0169
		/// <summary>
		/// Same five-argument shape as DetectAndRecognizeInAreaFromNV21. A null areaRect becomes a
		/// null Java reference, and the frame bytes are copied back after the call.
		/// </summary>
		[Register ("recognizeInAreaFromNV21", "([BIILandroid/graphics/Rect;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetRecognizeInAreaFromNV21_arrayBIILandroid_graphics_Rect_IHandler")]
		public virtual unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeInAreaFromNV21 (byte[] nv21, int width, int height, global::Android.Graphics.Rect areaRect, int orientation)
		{
			const string __id = "recognizeInAreaFromNV21.([BIILandroid/graphics/Rect;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;";
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue ((areaRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) areaRect).Handle);
				__args [4] = new JniArgumentValue (orientation);
				global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult __retval = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps nv21 and areaRect reachable until the Java call has returned, since Java
				// received only their handles.
				GC.KeepAlive (nv21);
				GC.KeepAlive (areaRect);
				return __retval;
			} finally {
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
			}
		}
#pragma warning restore 0169

	}
}
