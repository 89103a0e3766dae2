/*
 * Wraps a Java barcode scanner object so that managed code can create one from a model path and
 * call its decode methods across the Java Native Interface. Each public method turns its arguments
 * into JNI values and calls the Java method by name and signature through the shared static
 * _members table. It then wraps the returned Java object as a managed result and frees its local
 * references in finally blocks. Each overridable method also has a lazily cached delegate and a
 * static n_ callback, so that when Java calls it on an instance whose managed type overrides it,
 * the call reaches the managed override. Byte arrays are copied in both directions, so writes made
 * on either side reach the other side's buffer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Barcodescanner
{
	/// <summary>
	/// <para>Barcode Scanner
	/// </para>
	/// </summary>
    [global::Android.Runtime.RegisterAttribute ("io/lorvovo/barcodescanner/BarCodeScanner", DoNotGenerateAcw=true)]
    public class BarCodeScanner : global::Java.Lang.Object {


        /// <summary>
        /// <para>Creates new Barcode Scanner.
        /// </para>
        /// </summary>
        /// <java-name>
        /// &lt;init&gt;
        /// </java-name>
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe BarCodeScanner (string modelPath)
            : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means this managed object is already bound to a Java
            // instance, so the constructor must not create a second one.
            if (Handle != IntPtr.Zero)
                return;

            // The model path becomes a Java string local reference that must stay valid through
            // both construction phases; the finally block deletes it whether or not construction
            // throws.
            var native_modelPath = global::Android.Runtime.JNIEnv.NewString (modelPath);
            try {
                // One argument slot, matching the single String parameter in the constructor
                // signature (Ljava/lang/String;)V.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_modelPath);
                // Construction runs in two phases: StartCreateInstance obtains the Java object for
                // this managed type, SetHandle binds it to this wrapper and takes over the local
                // reference, and FinishCreateInstance completes construction with the same
                // signature and arguments. The handle must be set before the finish step, so the
                // peer already exists when that step runs.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                // Only the string is released here; the object reference was handed to SetHandle
                // with TransferLocalRef, so it must not be deleted again.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_modelPath);
            }
        }

        /// <summary>
        /// Raw handle of the Java class, read from the shared _members registration; it hides the
        /// base class's class_ref so that lookups through this type see this Java class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Exposes the per-class member table, so that base-class and runtime code resolve members
        /// against this Java class rather than a parent's.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType together name the Java class and the managed type this
        /// wrapper is bound to; the runtime compares them with the actual instance type to tell a
        /// plain wrapper from a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used when wrapping a Java object that already exists, such as a returned result;
        /// transfer says whether this wrapper takes ownership of the reference or leaves it with
        /// the caller.
        /// </summary>
        protected BarCodeScanner (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached callback delegate for detectAndDecode; it is built on first request and then
        /// reused.
        /// </summary>
        static Delegate cb_detectAndDecode_arrayBLjava_util_List_III;
#pragma warning disable 0169
        /// <summary>
        /// Named by the third argument of the Register attribute on DetectAndDecode, this getter
        /// supplies the callback when a managed subclass overrides the method. The cast fixes the
        /// delegate shape: environment, this, array handle, list handle and three ints, returning
        /// an object handle.
        /// </summary>
        static Delegate GetDetectAndDecode_arrayBLjava_util_List_IIIHandler ()
        {
            if (cb_detectAndDecode_arrayBLjava_util_List_III == null)
                cb_detectAndDecode_arrayBLjava_util_List_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndDecode_arrayBLjava_util_List_III);
            return cb_detectAndDecode_arrayBLjava_util_List_III;
        }

        /// <summary>
        /// Entry point when Java calls detectAndDecode on an instance backed by a managed subclass.
        /// It rebuilds managed arguments from the JNI handles, runs the virtual DetectAndDecode so
        /// that the override executes, and returns the result as a local reference for Java to own.
        /// </summary>
        static IntPtr n_DetectAndDecode_arrayBLjava_util_List_III (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, IntPtr native_barcodeTypes, int width, int height, int orientation)
        {
            // DoNotTransfer because these handles belong to the Java caller, so the wrappers must
            // not delete them.
            global::IO.Lorvovo.Barcodescanner.BarCodeScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.BarCodeScanner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The Java array is copied into a new managed array and the list is wrapped the same
            // way; edits the override makes to nv21 reach Java only through the copy-back below.
            byte[] nv21 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_nv21, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
            global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.FromJniHandle (native_barcodeTypes, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The call runs before the copy-back, so the array Java sees holds everything the
            // override wrote; ToLocalJniHandle gives Java a new local reference to the returned
            // object.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DetectAndDecode (nv21, barcodeTypes, width, height, orientation));
            // The null check covers a null array from Java, where there is nothing to write back.
            if (nv21 != null)
                global::Android.Runtime.JNIEnv.CopyArray (nv21, native_nv21);
            return __ret;
        }
#pragma warning restore 0169

		[global::Android.Runtime.Register ("detectAndDecode", "([BLjava/util/List;III)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", "GetDetectAndDecode_arrayBLjava_util_List_IIIHandler")]
		public unsafe virtual global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult DetectAndDecode (byte[] nv21, global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes, int width, int height, int orientation)
		{
            // Both reference arguments become local references owned by this call: a new Java byte
            // array filled from nv21, and a Java list built from barcodeTypes; both are released
            // in the finally block.
            var native_nv21 = JNIEnv.NewArray (nv21);
            var native_barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.ToLocalJniHandle (barcodeTypes);
            // The slots follow the JNI signature ([BLjava/util/List;III): index 0 holds the byte
            // array, 1 the list, then width, height and orientation at 2 to 4. Reordering them
            // would pass values to the wrong Java parameters.
            JniArgumentValue* __args = stackalloc JniArgumentValue [5];
            __args [0] = new JniArgumentValue (native_nv21);
            __args [1] = new JniArgumentValue (native_barcodeTypes);
            __args [2] = new JniArgumentValue (width);
            __args [3] = new JniArgumentValue (height);
            __args [4] = new JniArgumentValue (orientation);
            try {
			// The method is looked up by its name-and-signature key. InvokeVirtualObjectMethod
			// chooses virtual or non-virtual dispatch from the instance's type, which keeps a
			// managed override that calls base from looping back into itself.
			var GetDetectAndDecode_arrayBLjava_util_List_IIIHandler = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectAndDecode.([BLjava/util/List;III)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", this, __args);
			// TransferLocalRef hands the returned local reference to the new managed wrapper,
			// which then becomes responsible for releasing it.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult> (GetDetectAndDecode_arrayBLjava_util_List_IIIHandler.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			// After the Java call, the Java array is copied back into nv21 so that any changes
			// Java made reach the caller, and only then is its local reference released; when nv21
			// is null, neither step runs.
			if (nv21 != null) {
				JNIEnv.CopyArray (native_nv21, nv21);
				JNIEnv.DeleteLocalRef (native_nv21);
}
			JNIEnv.DeleteLocalRef (native_barcodeTypes);
			// KeepAlive keeps the managed arguments reachable until the call and the copy-back
			// have finished, so the garbage collector cannot reclaim them, or any Java peers they
			// hold, mid-call.
			GC.KeepAlive (nv21);
			GC.KeepAlive (barcodeTypes);
			}
		}

        /// <summary>
        /// Callback cache for detectAndDecodeBGR; the delegate shape is the same as for
        /// detectAndDecode because the Java signatures match apart from the name.
        /// </summary>
        static Delegate cb_detectAndDecodeBGR_arrayBLjava_util_List_III;
#pragma warning disable 0169
        static Delegate GetDetectAndDecodeBGR_arrayBLjava_util_List_IIIHandler ()
        {
            if (cb_detectAndDecodeBGR_arrayBLjava_util_List_III == null)
                cb_detectAndDecodeBGR_arrayBLjava_util_List_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndDecodeBGR_arrayBLjava_util_List_III);
            return cb_detectAndDecodeBGR_arrayBLjava_util_List_III;
        }

        /// <summary>
        /// Routes a Java call on detectAndDecodeBGR to the managed override: bgr is copied in,
        /// handed to the override, and copied back to the Java array after the result handle is
        /// made.
        /// </summary>
        static IntPtr n_DetectAndDecodeBGR_arrayBLjava_util_List_III (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, IntPtr native_barcodeTypes, int width, int height, int orientation)
        {
            global::IO.Lorvovo.Barcodescanner.BarCodeScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.BarCodeScanner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            byte[] bgr = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_bgr, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
            global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.FromJniHandle (native_barcodeTypes, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DetectAndDecodeBGR (bgr, barcodeTypes, width, height, orientation));
            if (bgr != null)
                global::Android.Runtime.JNIEnv.CopyArray (bgr, native_bgr);
            return __ret;
        }
#pragma warning restore 0169

		[global::Android.Runtime.Register ("detectAndDecodeBGR", "([BLjava/util/List;III)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", "GetDetectAndDecodeBGR_arrayBLjava_util_List_IIIHandler")]
		public unsafe virtual global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult DetectAndDecodeBGR (byte[] bgr, global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes, int width, int height, int orientation)
		{
            // Marshals exactly as DetectAndDecode does; only the Java method name in the lookup
            // key differs.
            var native_bgr = JNIEnv.NewArray (bgr);
            var native_barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.ToLocalJniHandle (barcodeTypes);
            // Five slots in signature order: bgr, barcodeTypes, width, height, orientation.
            JniArgumentValue* __args = stackalloc JniArgumentValue [5];
            __args [0] = new JniArgumentValue (native_bgr);
            __args [1] = new JniArgumentValue (native_barcodeTypes);
            __args [2] = new JniArgumentValue (width);
            __args [3] = new JniArgumentValue (height);
            __args [4] = new JniArgumentValue (orientation);
            try {
			var GetDetectAndDecodeBGR_arrayBLjava_util_List_IIIHandler = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectAndDecodeBGR.([BLjava/util/List;III)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", this, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult> (GetDetectAndDecodeBGR_arrayBLjava_util_List_IIIHandler.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			// Copying back before the release keeps any Java writes to the buffer in bgr; a null
			// bgr skips both steps.
			if (bgr != null) {
				JNIEnv.CopyArray (native_bgr, bgr);
				JNIEnv.DeleteLocalRef (native_bgr);
}
			JNIEnv.DeleteLocalRef (native_barcodeTypes);
			GC.KeepAlive (bgr);
			GC.KeepAlive (barcodeTypes);
			}
		}

        /// <summary>
        /// Unlike the array variants, this delegate takes the bitmap as an object handle and
        /// carries no width or height ints, only orientation.
        /// </summary>
        static Delegate cb_detectAndDecodeBitmap_Landroid_graphics_Bitmap_Ljava_util_List_I;
#pragma warning disable 0169
        static Delegate GetDetectAndDecodeBitmap_Landroid_graphics_Bitmap_Ljava_util_List_IHandler ()
        {
            if (cb_detectAndDecodeBitmap_Landroid_graphics_Bitmap_Ljava_util_List_I == null)
                cb_detectAndDecodeBitmap_Landroid_graphics_Bitmap_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DetectAndDecodeBitmap_Landroid_graphics_Bitmap_Ljava_util_List_I);
            return cb_detectAndDecodeBitmap_Landroid_graphics_Bitmap_Ljava_util_List_I;
        }

        /// <summary>
        /// Both object arguments are wrapped without taking ownership; no buffer is copied, so
        /// nothing is written back after the override returns.
        /// </summary>
        static IntPtr n_DetectAndDecodeBitmap_Landroid_graphics_Bitmap_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, IntPtr native_barcodeTypes, int orientation)
        {
            global::IO.Lorvovo.Barcodescanner.BarCodeScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.BarCodeScanner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Bitmap bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.FromJniHandle (native_barcodeTypes, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.DetectAndDecodeBitmap (bitmap, barcodeTypes, orientation));
        }
#pragma warning restore 0169

		[global::Android.Runtime.Register ("detectAndDecodeBitmap", "(Landroid/graphics/Bitmap;Ljava/util/List;I)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", "GetDetectAndDecodeBitmap_Landroid_graphics_Bitmap_Ljava_util_List_IHandler")]
		public unsafe virtual global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult DetectAndDecodeBitmap (global::Android.Graphics.Bitmap bitmap, global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes, int orientation)
		{
            // Only the list needs a new local reference. The bitmap is already a Java object and
            // is passed by its existing handle, so the finally block deletes only the list
            // reference.
            var native_barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.ToLocalJniHandle (barcodeTypes);
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null bitmap is passed as IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue (((object) bitmap) == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
            __args [1] = new JniArgumentValue (native_barcodeTypes);
            __args [2] = new JniArgumentValue (orientation);
            try {
			var GetDetectAndDecodeBitmap_Landroid_graphics_Bitmap_Ljava_util_List_IHandler = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectAndDecodeBitmap.(Landroid/graphics/Bitmap;Ljava/util/List;I)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", this, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult> (GetDetectAndDecodeBitmap_Landroid_graphics_Bitmap_Ljava_util_List_IHandler.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			JNIEnv.DeleteLocalRef (native_barcodeTypes);
			// KeepAlive on bitmap matters because Java uses its handle, not a copy; collecting the
			// wrapper early could release that handle during the call.
			GC.KeepAlive (bitmap);
			GC.KeepAlive (barcodeTypes);
			}
		}

        /// <summary>
        /// The delegate for detectAndDecodeInArea carries one extra object handle, for the Rect,
        /// between the list and the three ints.
        /// </summary>
        static Delegate cb_detectAndDecodeInArea_arrayBLjava_util_List_Landroid_graphics_Rect_III;
#pragma warning disable 0169
        static Delegate GetDetectAndDecodeInArea_arrayBLjava_util_List_Landroid_graphics_Rect_IIIHandler ()
        {
            if (cb_detectAndDecodeInArea_arrayBLjava_util_List_Landroid_graphics_Rect_III == null)
                cb_detectAndDecodeInArea_arrayBLjava_util_List_Landroid_graphics_Rect_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndDecodeInArea_arrayBLjava_util_List_Landroid_graphics_Rect_III);
            return cb_detectAndDecodeInArea_arrayBLjava_util_List_Landroid_graphics_Rect_III;
        }

        /// <summary>
        /// Same callback flow as the nv21 variant above, with the Rect wrapped from its handle
        /// without ownership and passed through to the override.
        /// </summary>
        static IntPtr n_DetectAndDecodeInArea_arrayBLjava_util_List_Landroid_graphics_Rect_III (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, IntPtr native_barcodeTypes, IntPtr native_areaRect, int width, int height, int orientation)
        {
            global::IO.Lorvovo.Barcodescanner.BarCodeScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.BarCodeScanner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            byte[] nv21 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_nv21, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
            global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.FromJniHandle (native_barcodeTypes, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Rect areaRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_areaRect, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DetectAndDecodeInArea (nv21, barcodeTypes, areaRect, width, height, orientation));
            if (nv21 != null)
                global::Android.Runtime.JNIEnv.CopyArray (nv21, native_nv21);
            return __ret;
        }
#pragma warning restore 0169

		[global::Android.Runtime.Register ("detectAndDecodeInArea", "([BLjava/util/List;Landroid/graphics/Rect;III)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", "GetDetectAndDecodeInArea_arrayBLjava_util_List_Landroid_graphics_Rect_IIIHandler")]
		public unsafe virtual global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult DetectAndDecodeInArea (byte[] nv21, global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes, global::Android.Graphics.Rect areaRect, int width, int height, int orientation)
		{
            var native_nv21 = JNIEnv.NewArray (nv21);
            var native_barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.ToLocalJniHandle (barcodeTypes);
            // Six slots: the Rect sits at index 2, matching its third place in
            // ([BLjava/util/List;Landroid/graphics/Rect;III), which moves width, height and
            // orientation to 3 to 5.
            JniArgumentValue* __args = stackalloc JniArgumentValue [6];
            __args [0] = new JniArgumentValue (native_nv21);
            __args [1] = new JniArgumentValue (native_barcodeTypes);
            // The Rect is passed by its existing handle, or IntPtr.Zero for null, so no reference
            // is created or deleted for it.
            __args [2] = new JniArgumentValue (((object) areaRect) == null ? IntPtr.Zero : ((global::Java.Lang.Object) areaRect).Handle);
            __args [3] = new JniArgumentValue (width);
            __args [4] = new JniArgumentValue (height);
            __args [5] = new JniArgumentValue (orientation);
            try {
			var GetDetectAndDecodeInArea_arrayBLjava_util_List_Landroid_graphics_Rect_IIIHandler = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectAndDecodeInArea.([BLjava/util/List;Landroid/graphics/Rect;III)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", this, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult> (GetDetectAndDecodeInArea_arrayBLjava_util_List_Landroid_graphics_Rect_IIIHandler.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			if (nv21 != null) {
				JNIEnv.CopyArray (native_nv21, nv21);
				JNIEnv.DeleteLocalRef (native_nv21);
}
			JNIEnv.DeleteLocalRef (native_barcodeTypes);
			GC.KeepAlive (nv21);
			GC.KeepAlive (barcodeTypes);
			// areaRect is kept alive as well, because Java reads it through its handle during the
			// call.
			GC.KeepAlive (areaRect);
			}
		}

        static Delegate cb_detectAndDecodeJPEG_arrayBLjava_util_List_III;
#pragma warning disable 0169
        static Delegate GetDetectAndDecodeJPEG_arrayBLjava_util_List_IIIHandler ()
        {
            if (cb_detectAndDecodeJPEG_arrayBLjava_util_List_III == null)
                cb_detectAndDecodeJPEG_arrayBLjava_util_List_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndDecodeJPEG_arrayBLjava_util_List_III);
            return cb_detectAndDecodeJPEG_arrayBLjava_util_List_III;
        }

        /// <summary>
        /// Callback for detectAndDecodeJPEG; it follows the same array pattern, including the
        /// copy-back to Java after the override returns.
        /// </summary>
        static IntPtr n_DetectAndDecodeJPEG_arrayBLjava_util_List_III (IntPtr jnienv, IntPtr native__this, IntPtr native_jpeg, IntPtr native_barcodeTypes, int width, int height, int orientation)
        {
            global::IO.Lorvovo.Barcodescanner.BarCodeScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.BarCodeScanner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            byte[] jpeg = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_jpeg, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
            global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.FromJniHandle (native_barcodeTypes, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DetectAndDecodeJPEG (jpeg, barcodeTypes, width, height, orientation));
            if (jpeg != null)
                global::Android.Runtime.JNIEnv.CopyArray (jpeg, native_jpeg);
            return __ret;
        }
#pragma warning restore 0169

		[global::Android.Runtime.Register ("detectAndDecodeJPEG", "([BLjava/util/List;III)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", "GetDetectAndDecodeJPEG_arrayBLjava_util_List_IIIHandler")]
		public unsafe virtual global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult DetectAndDecodeJPEG (byte[] jpeg, global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes, int width, int height, int orientation)
		{
            // The whole jpeg array is copied into a new Java array before the call and copied back
            // after it; a 500,000-byte buffer thus moves 1,000,000 bytes per call.
            var native_jpeg = JNIEnv.NewArray (jpeg);
            var native_barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.ToLocalJniHandle (barcodeTypes);
            JniArgumentValue* __args = stackalloc JniArgumentValue [5];
            __args [0] = new JniArgumentValue (native_jpeg);
            __args [1] = new JniArgumentValue (native_barcodeTypes);
            __args [2] = new JniArgumentValue (width);
            __args [3] = new JniArgumentValue (height);
            __args [4] = new JniArgumentValue (orientation);
            try {
			var GetDetectAndDecodeJPEG_arrayBLjava_util_List_IIIHandler = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectAndDecodeJPEG.([BLjava/util/List;III)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", this, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult> (GetDetectAndDecodeJPEG_arrayBLjava_util_List_IIIHandler.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			if (jpeg != null) {
				JNIEnv.CopyArray (native_jpeg, jpeg);
				JNIEnv.DeleteLocalRef (native_jpeg);
}
			JNIEnv.DeleteLocalRef (native_barcodeTypes);
			GC.KeepAlive (jpeg);
			GC.KeepAlive (barcodeTypes);
			}
		}

        /// <summary>
        /// Callback cache for detectAndDecodeRgba, with the same delegate shape as the other
        /// array-based variants.
        /// </summary>
        static Delegate cb_detectAndDecodeRgba_arrayBLjava_util_List_III;
#pragma warning disable 0169
        static Delegate GetDetectAndDecodeRgba_arrayBLjava_util_List_IIIHandler ()
        {
            if (cb_detectAndDecodeRgba_arrayBLjava_util_List_III == null)
                cb_detectAndDecodeRgba_arrayBLjava_util_List_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndDecodeRgba_arrayBLjava_util_List_III);
            return cb_detectAndDecodeRgba_arrayBLjava_util_List_III;
        }

        /// <summary>
        /// Routes detectAndDecodeRgba from Java to the managed override, with img copied in and
        /// written back to the Java array afterwards.
        /// </summary>
        static IntPtr n_DetectAndDecodeRgba_arrayBLjava_util_List_III (IntPtr jnienv, IntPtr native__this, IntPtr native_img, IntPtr native_barcodeTypes, int width, int height, int orientation)
        {
            global::IO.Lorvovo.Barcodescanner.BarCodeScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.BarCodeScanner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            byte[] img = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_img, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
            global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.FromJniHandle (native_barcodeTypes, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DetectAndDecodeRgba (img, barcodeTypes, width, height, orientation));
            if (img != null)
                global::Android.Runtime.JNIEnv.CopyArray (img, native_img);
            return __ret;
        }
#pragma warning restore 0169

		[global::Android.Runtime.Register ("detectAndDecodeRgba", "([BLjava/util/List;III)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", "GetDetectAndDecodeRgba_arrayBLjava_util_List_IIIHandler")]
		public unsafe virtual global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult DetectAndDecodeRgba (byte[] img, global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> barcodeTypes, int width, int height, int orientation)
		{
            // img takes the same two-way copy: an img of N bytes costs N bytes copied before the
            // call and N again after it.
            var native_img = JNIEnv.NewArray (img);
            var native_barcodeTypes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType>.ToLocalJniHandle (barcodeTypes);
            JniArgumentValue* __args = stackalloc JniArgumentValue [5];
            __args [0] = new JniArgumentValue (native_img);
            __args [1] = new JniArgumentValue (native_barcodeTypes);
            __args [2] = new JniArgumentValue (width);
            __args [3] = new JniArgumentValue (height);
            __args [4] = new JniArgumentValue (orientation);
            try {
			var GetDetectAndDecodeRgba_arrayBLjava_util_List_IIIHandler = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectAndDecodeRgba.([BLjava/util/List;III)Lio/lorvovo/barcodescanner/model/BarCodeScannerResult;", this, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerResult> (GetDetectAndDecodeRgba_arrayBLjava_util_List_IIIHandler.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			// The copy-back and release run only for a non-null img; the list reference below is
			// released either way.
			if (img != null) {
				JNIEnv.CopyArray (native_img, img);
				JNIEnv.DeleteLocalRef (native_img);
}
			JNIEnv.DeleteLocalRef (native_barcodeTypes);
			GC.KeepAlive (img);
			GC.KeepAlive (barcodeTypes);
			}
		}

        /// <summary>
        /// Only a bool crosses JNI here, so the callback and the invoker need no references, copies
        /// or cleanup.
        /// </summary>
        static Delegate cb_setHighSensitivityMode_Z;
#pragma warning disable 0169
        static Delegate GetSetHighSensitivityMode_ZHandler ()
        {
            if (cb_setHighSensitivityMode_Z == null)
                cb_setHighSensitivityMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHighSensitivityMode_Z);
            return cb_setHighSensitivityMode_Z;
        }

        /// <summary>
        /// Resolves the managed instance and forwards the flag to the virtual setter, so that a
        /// managed override receives it; nothing is returned to Java.
        /// </summary>
        static void n_SetHighSensitivityMode_Z (IntPtr jnienv, IntPtr native__this, bool enableHighSensitivityMode)
        {
            global::IO.Lorvovo.Barcodescanner.BarCodeScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.BarCodeScanner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SetHighSensitivityMode (enableHighSensitivityMode);
        }
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setHighSensitivityMode", "(Z)V", "GetSetHighSensitivityMode_ZHandler")]
		public unsafe virtual void SetHighSensitivityMode (bool enableHighSensitivityMode)
		{
            // The key joins the Java name and the signature (Z)V: one boolean argument and a void
            // return.
            const string __id = "setHighSensitivityMode.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (enableHighSensitivityMode);
            // No try/finally is needed, because no local reference was created for the argument.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Binds the Java class name to this managed type. The constructor and every method above
		/// look up their JNI IDs through this table by name and signature, so each key must match
		/// the Java declaration exactly or the call fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/barcodescanner/BarCodeScanner", typeof (BarCodeScanner));
	}
}
