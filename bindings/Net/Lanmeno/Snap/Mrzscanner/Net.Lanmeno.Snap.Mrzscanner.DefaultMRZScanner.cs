/*
 * Exposes a Java MRZ scanner object to C# and lets C# subclasses take its place when Java calls
 * it. Each recognizer method packs its arguments into a JNI argument block, invokes the Java
 * method through the shared _members table, and wraps the returned local reference as an
 * MRZRecognitionResult. Byte-array inputs travel as fresh Java copies that are written back into
 * the caller's array afterwards, so any changes the Java side makes to the bytes show up in C#.
 * Calls from Java into C# go through static n_ callbacks, which the Register attributes tie to
 * lazily built delegates. Each callback finds the managed peer, calls the virtual C# method and
 * copies arrays back the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Net.Lanmeno.Snap.Mrzscanner {
	[global::Android.Runtime.Register ("net/lanmeno/snap/mrzscanner/DefaultMRZScanner", DoNotGenerateAcw=true)]
	public partial class DefaultMRZScanner : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Mrzscanner.IMRZScanner {
		/// <summary>
		/// Member table for the Java class named here. Every constructor and method call below
		/// looks up its JNI method through it by the signature string in __id, so each __id must
		/// match the Java method exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/mrzscanner/DefaultMRZScanner", typeof (DefaultMRZScanner));

#pragma warning disable 0169
		/// <summary>
		/// Delegates for the Java-to-C# callbacks, one per overridable method. Each is built on
		/// first request by its matching Get...Handler method and then reused.
		/// </summary>
		static Delegate cb_recognizeMRZ_arrayBIII;
		static Delegate cb_recognizeMRZBGR_arrayBIII;
		static Delegate cb_recognizeMRZBitmap_Landroid_graphics_Bitmap_I;
		static Delegate cb_recognizeMRZJPEG_arrayBIII;
		static Delegate cb_recognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z;
		static Delegate cb_recognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z;
#pragma warning restore 0169

		/// <summary>
		/// JNI handle of the Java class itself, not of any instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the shared member table for this instance, whatever its C# subclass.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two return the Java class and the managed type this wrapper was bound to. For
		/// instances of a C# subclass they still name DefaultMRZScanner, because _members is fixed
		/// to typeof(DefaultMRZScanner).
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance. transfer says whether this object takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected DefaultMRZScanner (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java DefaultMRZScanner, passing blobManager's handle, or a Java null when
		/// blobManager is null.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lnet/lanmeno/snap/blob/BlobManager;)V", "")]
		public unsafe DefaultMRZScanner (global::Net.Lanmeno.Snap.Blob.BlobManager? blobManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this managed object is
			// attached to it, so a second Java instance must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(Lnet/lanmeno/snap/blob/BlobManager;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((blobManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blobManager).Handle);
				// Passing the runtime type instead of typeof(DefaultMRZScanner) lets a C# subclass
				// be created as its own Java type, so Java can reach its overrides.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// a callback into C# during construction can already find this object.
				// TransferLocalRef hands the local reference over to this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps blobManager reachable until the JNI call that used its raw handle has
				// finished. Otherwise it could be collected and its handle released during the
				// call.
				GC.KeepAlive (blobManager);
			}
		}

		/// <summary>
		/// Returns the cached delegate for the Java recognizeMRZ callback, creating it on first
		/// use. The Register attribute on RecognizeMRZ names this method.
		/// </summary>
		static Delegate GetRecognizeMRZ_arrayBIIIHandler ()
		{
			if (cb_recognizeMRZ_arrayBIII == null)
				cb_recognizeMRZ_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeMRZ_arrayBIII);
			return cb_recognizeMRZ_arrayBIII;
		}

		/// <summary>
		/// Runs when Java calls recognizeMRZ on an object whose managed peer is a C# subclass.
		/// native__this is the Java object and native_nv21 is its Java byte array.
		/// </summary>
		static IntPtr n_RecognizeMRZ_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int orientation)
		{
			// Finds the managed peer without taking ownership of the reference, which still
			// belongs to the Java caller.
			global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed array. A Java null gives a null array.
			var nv21 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Calling the virtual method lets a C# override run. The result becomes a new local
			// reference that is handed back to Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeMRZ (nv21, width, height, orientation));
			// Writes any changes the C# code made to the bytes back into the Java array before
			// returning, mirroring the copy-back in RecognizeMRZ.
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return __ret;
		}

		/// <summary>
		/// Calls Java recognizeMRZ with NV21 frame bytes. width, height and orientation are passed
		/// as they are, and nothing is checked on this side.
		/// </summary>
		[global::Android.Runtime.Register ("recognizeMRZ", "([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZ_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZ (byte[] nv21, int width, int height, int orientation)
		{
			const string __id = "recognizeMRZ.([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;";
			// Allocates a Java byte array that holds a copy of nv21. Java never sees the managed
			// array itself.
			var native_nv21 = JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// For a C# subclass this call is made non-virtually on the Java class. That way an
				// override calling base reaches the Java code instead of coming back to itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the returned wrapper take over the local reference. A Java
				// null result comes back as null; the ! only silences the nullable warning.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The copy-back sits in finally, so the caller sees the Java side's writes even
				// when the call throws. The local reference is then freed.
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
				// Keeps nv21 reachable until the copy-back above has finished.
				global::System.GC.KeepAlive (nv21);
			}
		}

		/// <summary>
		/// Same lazy caching as GetRecognizeMRZ_arrayBIIIHandler, here for recognizeMRZBGR.
		/// </summary>
		static Delegate GetRecognizeMRZBGR_arrayBIIIHandler ()
		{
			if (cb_recognizeMRZBGR_arrayBIII == null)
				cb_recognizeMRZBGR_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeMRZBGR_arrayBIII);
			return cb_recognizeMRZBGR_arrayBIII;
		}

		/// <summary>
		/// Java-to-C# path for recognizeMRZBGR. It matches n_RecognizeMRZ_arrayBIII except that the
		/// bytes are named bgr and RecognizeMRZBGR is called.
		/// </summary>
		static IntPtr n_RecognizeMRZBGR_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, int width, int height, int orientation)
		{
			global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var bgr = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeMRZBGR (bgr, width, height, orientation));
			if (bgr != null)
				JNIEnv.CopyArray (bgr, native_bgr);
			return __ret;
		}

		/// <summary>
		/// Same marshalling as RecognizeMRZ: bgr is copied into a new Java array, the Java method
		/// runs, and the array is copied back and freed in finally.
		/// </summary>
		[global::Android.Runtime.Register ("recognizeMRZBGR", "([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZBGR_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZBGR (byte[] bgr, int width, int height, int orientation)
		{
			const string __id = "recognizeMRZBGR.([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;";
			var native_bgr = JNIEnv.NewArray (bgr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bgr);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				if (bgr != null) {
					JNIEnv.CopyArray (native_bgr, bgr);
					JNIEnv.DeleteLocalRef (native_bgr);
				}
				global::System.GC.KeepAlive (bgr);
			}
		}

		/// <summary>
		/// Delegate cache for recognizeMRZBitmap, whose callback takes an object handle and one int
		/// instead of an array and three ints.
		/// </summary>
		static Delegate GetRecognizeMRZBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_recognizeMRZBitmap_Landroid_graphics_Bitmap_I == null)
				cb_recognizeMRZBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RecognizeMRZBitmap_Landroid_graphics_Bitmap_I);
			return cb_recognizeMRZBitmap_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// No copy-back is needed here. The Bitmap is a Java object passed by reference, so the
		/// managed wrapper and Java share the same pixels.
		/// </summary>
		static IntPtr n_RecognizeMRZBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, int orientation)
		{
			global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null bitmap becomes a null Bitmap, which RecognizeMRZBitmap accepts.
			global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecognizeMRZBitmap (bitmap, orientation));
		}

		/// <summary>
		/// Passes the bitmap's own Java handle, or a Java null when bitmap is null, together with
		/// orientation.
		/// </summary>
		[global::Android.Runtime.Register ("recognizeMRZBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZBitmap_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZBitmap (global::Android.Graphics.Bitmap? bitmap, int orientation)
		{
			const string __id = "recognizeMRZBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				__args [1] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps bitmap alive past the call so its handle stays valid while Java uses it.
				GC.KeepAlive (bitmap);
			}
		}

		/// <summary>
		/// Delegate cache for recognizeMRZJPEG.
		/// </summary>
		static Delegate GetRecognizeMRZJPEG_arrayBIIIHandler ()
		{
			if (cb_recognizeMRZJPEG_arrayBIII == null)
				cb_recognizeMRZJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeMRZJPEG_arrayBIII);
			return cb_recognizeMRZJPEG_arrayBIII;
		}

		/// <summary>
		/// Callback for recognizeMRZJPEG. The array is handled like nv21 in
		/// n_RecognizeMRZ_arrayBIII.
		/// </summary>
		static IntPtr n_RecognizeMRZJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int width, int height, int orientation)
		{
			global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var image = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeMRZJPEG (image, width, height, orientation));
			if (image != null)
				JNIEnv.CopyArray (image, native_image);
			return __ret;
		}

		/// <summary>
		/// Sends the bytes in image together with width, height and orientation. The array goes
		/// through a Java copy and back, as in RecognizeMRZ.
		/// </summary>
		[global::Android.Runtime.Register ("recognizeMRZJPEG", "([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZJPEG_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZJPEG (byte[] image, int width, int height, int orientation)
		{
			const string __id = "recognizeMRZJPEG.([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;";
			var native_image = JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				global::System.GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// Delegate cache for recognizeMRZJPEGWithFinderOverlay, whose callback signature adds a
		/// Rect handle and a bool.
		/// </summary>
		static Delegate GetRecognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ZHandler ()
		{
			if (cb_recognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z == null)
				cb_recognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, bool, IntPtr>) n_RecognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z);
			return cb_recognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z;
		}

		/// <summary>
		/// This callback mixes two kinds of argument. image is copied in and back, while finderRect
		/// is a shared Java object, so only image needs the copy-back.
		/// </summary>
		static IntPtr n_RecognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int width, int height, int orientation, IntPtr native_finderRect, bool detectMRZ)
		{
			global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var image = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// A Java null rect becomes a null finderRect.
			global::Android.Graphics.Rect? finderRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_finderRect, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeMRZJPEGWithFinderOverlay (image, width, height, orientation, finderRect, detectMRZ));
			if (image != null)
				JNIEnv.CopyArray (image, native_image);
			return __ret;
		}

		/// <summary>
		/// Extends RecognizeMRZJPEG with two arguments. finderRect is sent as its handle or a Java
		/// null, and detectMRZ is passed through as a JNI boolean.
		/// </summary>
		[global::Android.Runtime.Register ("recognizeMRZJPEGWithFinderOverlay", "([BIIILandroid/graphics/Rect;Z)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ZHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZJPEGWithFinderOverlay (byte[] image, int width, int height, int orientation, global::Android.Graphics.Rect? finderRect, bool detectMRZ)
		{
			const string __id = "recognizeMRZJPEGWithFinderOverlay.([BIIILandroid/graphics/Rect;Z)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;";
			var native_image = JNIEnv.NewArray (image);
			try {
				// Six slots in the order of the Java signature: the array, three ints, the Rect
				// and the boolean. Reordering them would send values to the wrong parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				__args [4] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				__args [5] = new JniArgumentValue (detectMRZ);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				global::System.GC.KeepAlive (image);
				// Both the array and the rect must outlive the JNI call, and image is also needed
				// for the copy-back above.
				GC.KeepAlive (finderRect);
			}
		}

		/// <summary>
		/// Delegate cache for recognizeMRZWithFinderOverlay.
		/// </summary>
		static Delegate GetRecognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ZHandler ()
		{
			if (cb_recognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z == null)
				cb_recognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, bool, IntPtr>) n_RecognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z);
			return cb_recognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z;
		}

		/// <summary>
		/// Callback for recognizeMRZWithFinderOverlay. It has the same shape as the JPEG overlay
		/// callback, with NV21 bytes in place of image.
		/// </summary>
		static IntPtr n_RecognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int orientation, IntPtr native_finderRect, bool detectMRZ)
		{
			global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.DefaultMRZScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var nv21 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Android.Graphics.Rect? finderRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_finderRect, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeMRZWithFinderOverlay (nv21, width, height, orientation, finderRect, detectMRZ));
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return __ret;
		}

		/// <summary>
		/// NV21 counterpart of RecognizeMRZJPEGWithFinderOverlay, with the same six-slot argument
		/// order.
		/// </summary>
		[global::Android.Runtime.Register ("recognizeMRZWithFinderOverlay", "([BIIILandroid/graphics/Rect;Z)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ZHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZWithFinderOverlay (byte[] nv21, int width, int height, int orientation, global::Android.Graphics.Rect? finderRect, bool detectMRZ)
		{
			const string __id = "recognizeMRZWithFinderOverlay.([BIIILandroid/graphics/Rect;Z)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;";
			var native_nv21 = JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				__args [4] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				__args [5] = new JniArgumentValue (detectMRZ);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// As in the other array methods, the copy-back and DeleteLocalRef only run for a
				// non-null array.
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
				global::System.GC.KeepAlive (nv21);
				// Keeps finderRect reachable until Java has finished with its handle.
				GC.KeepAlive (finderRect);
			}
		}

	}
}
