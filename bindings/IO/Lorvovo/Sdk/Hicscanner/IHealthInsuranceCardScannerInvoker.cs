/*
 * Wraps a Java object reached through a JNI handle so managed code can call its card recognition
 * methods through the IHealthInsuranceCardScanner interface, and lets Java calls reach a managed
 * implementation of the same interface. Each public method looks up its Java method ID once per
 * instance against class_ref, packs its arguments into a stack-allocated JValue array, calls the
 * Java method and wraps the returned object. Byte arrays are copied into a new Java array before
 * the call and copied back after it, so changes made on either side reach the caller's buffer. The
 * static n_ methods work in the other direction: they wrap raw handles from Java, call the managed
 * implementation and return a local JNI handle, each through a delegate that is created once and
 * cached. The constructor checks the handle's type and takes a global class reference before any
 * call can run, and Dispose releases that reference.
 */
using System;
using Android.Runtime;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Graphics;
using IO.Lorvovo.Hicscanner.Model;

namespace IO.Lorvovo.Sdk.Hicscanner
{
    /// <summary>
    /// Binds this type to the Java class name through the Register attribute; DoNotGenerateAcw =
    /// true means no Android callable wrapper is generated for it, so Java never creates instances
    /// of this type itself. Instances exist only to wrap Java objects that already implement the
    /// scanner type and are handed to managed code.
    /// </summary>
    [global::Android.Runtime.Register("io/lorvovo/sdk/hicscanner/HealthInsuranceCardScanner", DoNotGenerateAcw = true)]
    internal class IHealthInsuranceCardScannerInvoker : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner
    { 
        /// <summary>
        /// Global reference to the runtime class of the wrapped object, which can be a subclass of
        /// the interface type. Every GetMethodID call resolves against it, and it stays valid
        /// across JNI frames until Dispose deletes it.
        /// </summary>
        IntPtr class_ref;
        /// <summary>
        /// Class reference of the declared Java type, taken from the static peer member table.
        /// Validate uses it for its instance check, so it names the interface type, not the
        /// object's concrete class.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base class the shared static member table, so member lookups done by the
        /// runtime use the Java type registered in _members.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the object's runtime class, the same reference the method ID lookups use,
        /// instead of a per-type class reference.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Managed type recorded in _members, which is this invoker type.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Hides the inherited GetObject so callers get back the interface type. The transfer
        /// argument decides whether the wrapper takes over the handle's reference or leaves it with
        /// the caller.
        /// </summary>
        public static new global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (handle, transfer);
        }

        /// <summary>
        /// Runs as the argument to the base constructor, so a handle of the wrong Java type is
        /// rejected before any wrapper state is created.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            // Uses a JNI instance-of test, so any class that implements or extends the Java type
            // passes. The error message reads the actual class name from the handle so a bad cast
            // can be traced.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
                            JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.hicscanner.HealthInsuranceCardScanner"));
            return handle;
        }

        /// <summary>
        /// Releases the class reference before the base dispose, while the JNI environment is still
        /// usable for this object.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // The zero check keeps a second Dispose call from deleting the same global reference
            // twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            // Zeroing the field marks the reference as gone; after this, any method ID lookup
            // would run against a zero class.
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }
        
        /// <summary>
        /// Validate runs first through the base call. Only then does the body read Handle to get
        /// the object's class.
        /// </summary>
        public IHealthInsuranceCardScannerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference, which is only valid in the current JNI
            // frame.
            var lref = JNIEnv.GetObjectClass (Handle);
            // Promotes the class to a global reference so it outlives this call and can serve
            // later method lookups.
            this.class_ref = JNIEnv.NewGlobalRef(lref);
            // The local reference is no longer needed once the global one exists, so it is deleted
            // right away to keep the local reference table from filling up.
            JNIEnv.DeleteLocalRef (lref);
        }

        //
        // HealthInsuranceCardRecognitionResult detectAndRecognize(byte[] image, int width, int height, int orientation)
        //
        static Delegate cb_detectAndRecognize_arrayBIII;
#pragma warning disable 0169
        /// <summary>
        /// Creates the callback delegate on first use and caches it in a static field, so each
        /// wrapper is built once per process and the delegate stays alive for as long as Java may
        /// call it. Nothing in this file calls these handlers; warning 0169 is turned off around
        /// them.
        /// </summary>
        static Delegate GetDetectAndRecognize_arrayBIIIHandler ()
        {
            // CreateDelegate wraps n_DetectAndRecognize_arrayBIII. Its parameter list matches the
            // JNI native signature: environment pointer, receiver, array handle and three ints,
            // with an object handle returned.
            if (cb_detectAndRecognize_arrayBIII == null)
                cb_detectAndRecognize_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndRecognize_arrayBIII);
            return cb_detectAndRecognize_arrayBIII;
        }

        /// <summary>
        /// Entry point for a Java call into a managed implementation. The handles belong to the
        /// Java caller, so they are wrapped with DoNotTransfer and are not released here.
        /// </summary>
        static IntPtr n_DetectAndRecognize_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int width, int height, int orientation)
        {
            global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java byte array into a new managed array.
            byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The managed result is turned into a new local JNI handle, which the Java side
            // receives as the return value.
            var __ret = JNIEnv.ToLocalJniHandle (__this.DetectAndRecognize (image, width, height, orientation));
            // Copies the managed array back into the Java array after the call, so any writes the
            // implementation made reach the Java caller's buffer.
            if (image != null)
                JNIEnv.CopyArray (image, native_image);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for this instance. Zero means it has not been looked up yet.
        /// </summary>
        IntPtr id_detectAndRecognize_arrayBIII;
        /// <summary>
        /// The call runs in this order: resolve the method ID, copy the image into Java, call, wrap
        /// the result, then copy the image back and free the temporary array.
        /// </summary>
        public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognize (byte[] image, int width, int height, int orientation)
        {
            // The JNI signature ([BIII) means a byte array followed by three ints, returning the
            // result class. It must match the Java method exactly, or the lookup fails.
            if (id_detectAndRecognize_arrayBIII == IntPtr.Zero)
                id_detectAndRecognize_arrayBIII = JNIEnv.GetMethodID (class_ref, "detectAndRecognize", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;");
            // Creates a Java byte array holding a copy of the managed bytes.
            IntPtr native_image = JNIEnv.NewArray (image);
            // Four slots, one per Java parameter, in declaration order. The array lives on the
            // stack only for the length of this call.
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (native_image);
            // Width, height and orientation are passed through unchanged. Nothing here checks them
            // against the length of the image array.
            __args [1] = new JValue (width);
            __args [2] = new JValue (height);
            __args [3] = new JValue (orientation);
            // TransferLocalRef gives the returned local reference to the wrapper, which releases
            // it, so no explicit DeleteLocalRef is needed for the result.
            var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_detectAndRecognize_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
            // Copies any changes the Java method made back into the caller's array, then frees the
            // temporary Java array. Both steps run only when a managed array was passed in.
            if (image != null) {
                JNIEnv.CopyArray (native_image, image);
                JNIEnv.DeleteLocalRef (native_image);
            }
            return __rm;
        }

        //
        // HealthInsuranceCardRecognitionResult detectAndRecognizeBitmap(Bitmap image, int orientation)
        //
        static Delegate cb_detectAndRecognizeBitmap_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
        /// <summary>
        /// Same caching pattern as the other handlers. This delegate takes an object handle and one
        /// int instead of an array and three ints.
        /// </summary>
        static Delegate GetDetectAndRecognizeBitmap_Landroid_graphics_Bitmap_IHandler ()
        {
            if (cb_detectAndRecognizeBitmap_Landroid_graphics_Bitmap_I == null)
                cb_detectAndRecognizeBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DetectAndRecognizeBitmap_Landroid_graphics_Bitmap_I);
            return cb_detectAndRecognizeBitmap_Landroid_graphics_Bitmap_I;
        }

        /// <summary>
        /// Wraps the incoming Bitmap handle without taking ownership and calls the managed
        /// implementation. No data is copied back, because Bitmap is passed as an object reference.
        /// </summary>
        static IntPtr n_DetectAndRecognizeBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int orientation)
        {
            global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A zero handle from Java gives a null Bitmap here, which is passed on to the managed
            // implementation as is.
            global::Android.Graphics.Bitmap image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.DetectAndRecognizeBitmap (image, orientation));
        }
#pragma warning restore 0169

        IntPtr id_detectAndRecognizeBitmap_Landroid_graphics_Bitmap_I;
        /// <summary>
        /// Bitmap variant: only an object handle and an orientation are passed, so there is no
        /// array to create, copy back or delete.
        /// </summary>
        public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeBitmap (global::Android.Graphics.Bitmap image, int orientation)
        {
            if (id_detectAndRecognizeBitmap_Landroid_graphics_Bitmap_I == IntPtr.Zero)
                id_detectAndRecognizeBitmap_Landroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "detectAndRecognizeBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;");
            JValue* __args = stackalloc JValue [2];
            // A null Bitmap is sent as a zero handle, which Java receives as null. Otherwise the
            // existing Java peer's handle is passed directly, without a copy.
            __args [0] = new JValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
            __args [1] = new JValue (orientation);
            // The result's local reference is given to the wrapper, the same as in the array
            // variants.
            var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_detectAndRecognizeBitmap_Landroid_graphics_Bitmap_I, __args), JniHandleOwnership.TransferLocalRef);
            return __rm;
        }

        //
        // HealthInsuranceCardRecognitionResult detectAndRecognizeJPEG(byte[] image, int width, int height, int orientation)
        //
        static Delegate cb_detectAndRecognizeJPEG_arrayBIII;
#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for the JPEG array callback. Its shape is the same as the raw array
        /// callback, and only the target method differs.
        /// </summary>
        static Delegate GetDetectAndRecognizeJPEG_arrayBIIIHandler ()
        {
            if (cb_detectAndRecognizeJPEG_arrayBIII == null)
                cb_detectAndRecognizeJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndRecognizeJPEG_arrayBIII);
            return cb_detectAndRecognizeJPEG_arrayBIII;
        }

        /// <summary>
        /// Same marshalling as n_DetectAndRecognize_arrayBIII, but it calls DetectAndRecognizeJPEG.
        /// The bytes are copied as they are, without decoding.
        /// </summary>
        static IntPtr n_DetectAndRecognizeJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int width, int height, int orientation)
        {
            global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var __ret = JNIEnv.ToLocalJniHandle (__this.DetectAndRecognizeJPEG (image, width, height, orientation));
            if (image != null)
                JNIEnv.CopyArray (image, native_image);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_detectAndRecognizeJPEG_arrayBIII;
        /// <summary>
        /// Same signature and array round trip as DetectAndRecognize. Only the Java method name
        /// differs, so the JPEG bytes go to Java unchanged.
        /// </summary>
        public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeJPEG (byte[] image, int width, int height, int orientation)
        {
            if (id_detectAndRecognizeJPEG_arrayBIII == IntPtr.Zero)
                id_detectAndRecognizeJPEG_arrayBIII = JNIEnv.GetMethodID (class_ref, "detectAndRecognizeJPEG", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;");
            IntPtr native_image = JNIEnv.NewArray (image);
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (native_image);
            __args [1] = new JValue (width);
            __args [2] = new JValue (height);
            __args [3] = new JValue (orientation);
            var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_detectAndRecognizeJPEG_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
            if (image != null) {
                JNIEnv.CopyArray (native_image, image);
                JNIEnv.DeleteLocalRef (native_image);
            }
            return __rm;
        }

        //
        // HealthInsuranceCardRecognitionResult detectAndRecognizeWithFinderOverlay(byte[] image, int width, int height, int orientation, Rect finderRect)
        //
        static Delegate cb_detectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_;
#pragma warning disable 0169
        /// <summary>
        /// Callback delegate for the finder overlay variant. It adds one more IntPtr parameter for
        /// the Rect handle before the return value.
        /// </summary>
        static Delegate GetDetectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Handler ()
        {
            if (cb_detectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ == null)
                cb_detectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, IntPtr>) n_DetectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_);
            return cb_detectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_;
        }

        /// <summary>
        /// Marshals the same array and ints as the plain variant and also wraps the Rect handle.
        /// Only the byte array is copied back; the Rect is shared by reference.
        /// </summary>
        static IntPtr n_DetectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int width, int height, int orientation, IntPtr native_finderRect)
        {
            global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The Rect is wrapped without taking ownership. A zero handle becomes null.
            global::Android.Graphics.Rect finderRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_finderRect, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle (__this.DetectAndRecognizeWithFinderOverlay (image, width, height, orientation, finderRect));
            if (image != null)
                JNIEnv.CopyArray (image, native_image);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_detectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_;
        /// <summary>
        /// Five arguments are sent: the image array, three ints and the finder Rect. Array handling
        /// matches the other byte-array methods.
        /// </summary>
        public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeWithFinderOverlay (byte[] image, int width, int height, int orientation, global::Android.Graphics.Rect finderRect)
        {
            if (id_detectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ == IntPtr.Zero)
                id_detectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "detectAndRecognizeWithFinderOverlay", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;");
            IntPtr native_image = JNIEnv.NewArray (image);
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (native_image);
            __args [1] = new JValue (width);
            __args [2] = new JValue (height);
            __args [3] = new JValue (orientation);
            // A null Rect is sent as a zero handle. Otherwise Java receives the same Rect object
            // that is passed in, so changes it makes are visible to the caller.
            __args [4] = new JValue (finderRect == null ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
            var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_detectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_, __args), JniHandleOwnership.TransferLocalRef);
            if (image != null) {
                JNIEnv.CopyArray (native_image, image);
                JNIEnv.DeleteLocalRef (native_image);
            }
            return __rm;
        }

        //
        // HealthInsuranceCardRecognitionResult recognize(byte[] image, int width, int height, int orientation)
        //
        static Delegate cb_recognize_arrayBIII;
#pragma warning disable 0169
        /// <summary>
        /// Callback delegate for the recognize call on a raw byte array. Apart from the target
        /// method it matches the detectAndRecognize handler.
        /// </summary>
        static Delegate GetRecognize_arrayBIIIHandler ()
        {
            if (cb_recognize_arrayBIII == null)
                cb_recognize_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_Recognize_arrayBIII);
            return cb_recognize_arrayBIII;
        }

        /// <summary>
        /// Copies the array in, calls Recognize on the managed implementation, then copies the
        /// array back to Java.
        /// </summary>
        static IntPtr n_Recognize_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int width, int height, int orientation)
        {
            global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var __ret = JNIEnv.ToLocalJniHandle (__this.Recognize (image, width, height, orientation));
            if (image != null)
                JNIEnv.CopyArray (image, native_image);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_recognize_arrayBIII;
        /// <summary>
        /// Same round trip as DetectAndRecognize, resolved against the Java recognize method with
        /// the same ([BIII) signature.
        /// </summary>
        public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult Recognize (byte[] image, int width, int height, int orientation)
        {
            if (id_recognize_arrayBIII == IntPtr.Zero)
                id_recognize_arrayBIII = JNIEnv.GetMethodID (class_ref, "recognize", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;");
            IntPtr native_image = JNIEnv.NewArray (image);
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (native_image);
            __args [1] = new JValue (width);
            __args [2] = new JValue (height);
            __args [3] = new JValue (orientation);
            var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_recognize_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
            if (image != null) {
                JNIEnv.CopyArray (native_image, image);
                JNIEnv.DeleteLocalRef (native_image);
            }
            return __rm;
        }

        //
        // HealthInsuranceCardRecognitionResult recognizeBitmap(Bitmap image, int orientation)
        //
        static Delegate cb_recognizeBitmap_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
        /// <summary>
        /// Callback delegate for the recognize call on a Bitmap. It uses the same object-plus-int
        /// shape as the detect-and-recognize Bitmap handler.
        /// </summary>
        static Delegate GetRecognizeBitmap_Landroid_graphics_Bitmap_IHandler ()
        {
            if (cb_recognizeBitmap_Landroid_graphics_Bitmap_I == null)
                cb_recognizeBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RecognizeBitmap_Landroid_graphics_Bitmap_I);
            return cb_recognizeBitmap_Landroid_graphics_Bitmap_I;
        }

        /// <summary>
        /// Wraps the receiver and the Bitmap without taking ownership and returns the result as a
        /// new local handle.
        /// </summary>
        static IntPtr n_RecognizeBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int orientation)
        {
            global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Bitmap image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.RecognizeBitmap (image, orientation));
        }
#pragma warning restore 0169

        IntPtr id_recognizeBitmap_Landroid_graphics_Bitmap_I;
        /// <summary>
        /// Bitmap variant of Recognize. The Bitmap handle is passed directly, so nothing is copied
        /// before or after the call.
        /// </summary>
        public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeBitmap (global::Android.Graphics.Bitmap image, int orientation)
        {
            if (id_recognizeBitmap_Landroid_graphics_Bitmap_I == IntPtr.Zero)
                id_recognizeBitmap_Landroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "recognizeBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
            __args [1] = new JValue (orientation);
            var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_recognizeBitmap_Landroid_graphics_Bitmap_I, __args), JniHandleOwnership.TransferLocalRef);
            return __rm;
        }

        //
        // HealthInsuranceCardRecognitionResult recognizeJPEG(byte[] image, int width, int height, int orientation)
        //
        static Delegate cb_recognizeJPEG_arrayBIII;
#pragma warning disable 0169
        /// <summary>
        /// Callback delegate for the recognize call on JPEG bytes.
        /// </summary>
        static Delegate GetRecognizeJPEG_arrayBIIIHandler ()
        {
            if (cb_recognizeJPEG_arrayBIII == null)
                cb_recognizeJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeJPEG_arrayBIII);
            return cb_recognizeJPEG_arrayBIII;
        }

        /// <summary>
        /// Same flow as n_Recognize_arrayBIII, but it calls the JPEG method on the managed
        /// implementation.
        /// </summary>
        static IntPtr n_RecognizeJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int width, int height, int orientation)
        {
            global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeJPEG (image, width, height, orientation));
            if (image != null)
                JNIEnv.CopyArray (image, native_image);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_recognizeJPEG_arrayBIII;
        /// <summary>
        /// Array round trip as in the other byte-array methods. The freshly created Java array is
        /// deleted only inside the non-null branch.
        /// </summary>
        public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeJPEG (byte[] image, int width, int height, int orientation)
        {
            if (id_recognizeJPEG_arrayBIII == IntPtr.Zero)
                id_recognizeJPEG_arrayBIII = JNIEnv.GetMethodID (class_ref, "recognizeJPEG", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;");
            IntPtr native_image = JNIEnv.NewArray (image);
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (native_image);
            __args [1] = new JValue (width);
            __args [2] = new JValue (height);
            __args [3] = new JValue (orientation);
            var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_recognizeJPEG_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
            if (image != null) {
                JNIEnv.CopyArray (native_image, image);
                JNIEnv.DeleteLocalRef (native_image);
            }
            return __rm;
        }

        //
        // HealthInsuranceCardRecognitionResult recognizeWithFinderOverlay(byte[] image, int width, int height, int orientation, Rect finderRect)
        //
        static Delegate cb_recognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_;
#pragma warning disable 0169
        /// <summary>
        /// Callback delegate for the recognize call with a finder Rect. Its parameter list matches
        /// the detect-and-recognize overlay handler.
        /// </summary>
        static Delegate GetRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Handler ()
        {
            if (cb_recognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ == null)
                cb_recognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, IntPtr>) n_RecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_);
            return cb_recognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_;
        }

        /// <summary>
        /// Wraps the array copy and the Rect, calls the managed RecognizeWithFinderOverlay, and
        /// copies the array back to Java.
        /// </summary>
        static IntPtr n_RecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int width, int height, int orientation, IntPtr native_finderRect)
        {
            global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
            global::Android.Graphics.Rect finderRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_finderRect, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeWithFinderOverlay (image, width, height, orientation, finderRect));
            if (image != null)
                JNIEnv.CopyArray (image, native_image);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_recognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_;
        /// <summary>
        /// Same five-argument marshalling as DetectAndRecognizeWithFinderOverlay, aimed at the Java
        /// recognizeWithFinderOverlay method.
        /// </summary>
        public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeWithFinderOverlay (byte[] image, int width, int height, int orientation, global::Android.Graphics.Rect finderRect)
        {
            if (id_recognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ == IntPtr.Zero)
                id_recognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "recognizeWithFinderOverlay", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;");
            IntPtr native_image = JNIEnv.NewArray (image);
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (native_image);
            __args [1] = new JValue (width);
            __args [2] = new JValue (height);
            __args [3] = new JValue (orientation);
            __args [4] = new JValue (finderRect == null ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
            var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_recognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_, __args), JniHandleOwnership.TransferLocalRef);
            if (image != null) {
                JNIEnv.CopyArray (native_image, image);
                JNIEnv.DeleteLocalRef (native_image);
            }
            return __rm;
        }

        //
        // void reinitWithValidationType(HealthInsuranceCardValidationType validationType)
        //
        static Delegate cb_reinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_;
#pragma warning disable 0169
        /// <summary>
        /// The only void callback: it uses an Action delegate, because the JNI method returns
        /// nothing.
        /// </summary>
        static Delegate GetReinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_Handler ()
        {
            if (cb_reinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_ == null)
                cb_reinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_);
            return cb_reinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_;
        }

        /// <summary>
        /// Wraps the receiver and the validation type object and forwards the call. There is no
        /// result to convert.
        /// </summary>
        static void n_ReinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_validationType)
        {
            global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The validation type arrives as a Java object reference and is wrapped as a managed
            // peer, not converted to a number.
            global::IO.Lorvovo.Hicscanner.HealthInsuranceCardValidationType validationType = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.HealthInsuranceCardValidationType> (native_validationType, JniHandleOwnership.DoNotTransfer);
            __this.ReinitWithValidationType (validationType);
        }
#pragma warning restore 0169

        IntPtr id_reinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_;
        /// <summary>
        /// Sends one object argument and uses CallVoidMethod, because the JNI signature ends in V
        /// and so there is no return value to wrap.
        /// </summary>
        public unsafe void ReinitWithValidationType (global::IO.Lorvovo.Hicscanner.HealthInsuranceCardValidationType validationType)
        {
            if (id_reinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_ == IntPtr.Zero)
                id_reinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_ = JNIEnv.GetMethodID (class_ref, "reinitWithValidationType", "(Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V");
            JValue* __args = stackalloc JValue [1];
            // A null validation type becomes a zero handle, so the Java method receives null.
            __args [0] = new JValue (validationType == null ? IntPtr.Zero : ((global::Java.Lang.Object) validationType).Handle);
            JNIEnv.CallVoidMethod (Handle, id_reinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_, __args);
        }

        /// <summary>
        /// Holds the JNI class name and managed type for this binding. It supplies java_class_ref
        /// for Validate and the values of JniPeerMembers and ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/hicscanner/HealthInsuranceCardScanner", typeof (IHealthInsuranceCardScannerInvoker));
    }
}
