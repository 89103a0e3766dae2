/*
 * Binds the Java class StubMRZScanner to a managed peer that implements IMRZScanner. Managed
 * callers go through the public virtual methods, which pack arguments into JNI values and invoke
 * the Java method virtually. Java calls into a managed subclass arrive at the static n_ methods,
 * which the runtime reaches through the delegates returned by the Get…Handler methods named in
 * each Register attribute. Every member shares the one static _members table keyed by the Java
 * class name. Byte buffers are copied across in both directions on each call, so changes either
 * side makes to the bytes become visible to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;
using Android.Graphics;

namespace Net.Lanmeno.Snap.Mrzscanner {
	/// <summary>
	/// Ties this type to the Java class name; DoNotGenerateAcw=true means no Java wrapper class is
	/// produced for it, because the Java class itself already exists.
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/mrzscanner/StubMRZScanner", DoNotGenerateAcw=true)]
	public class StubMRZScanner : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Mrzscanner.IMRZScanner
	{

		// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='StubMRZScanner']"
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/mrzscanner/StubMRZScanner", typeof (StubMRZScanner));

		/// <summary>
		/// JNI class handle for StubMRZScanner, resolved through the shared _members; the new
		/// modifier hides the base class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType read from the same _members as JniPeerMembers, so the
		/// runtime sees one consistent Java class and managed type for this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// reference or only borrows it. The constructor is protected so that subclasses can wrap
		/// handles the same way.
		/// </summary>
		protected StubMRZScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='StubMRZScanner']/constructor[@name='StubMRZScanner' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StubMRZScanner () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already attached, so a peer that already has a Java
			// object is not given a second one.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so that the Java object created matches this instance's actual
			// type, including a managed subclass.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes ownership of the returned local reference and links it to this peer before
			// FinishCreateInstance runs the Java constructor.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='StubMRZScanner']/constructor[@name='StubMRZScanner' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sap.SapManager']]"
		[Register (".ctor", "(Lio/lorvovo/sap/SapManager;)V", "")]
		public unsafe StubMRZScanner (global::IO.Lorvovo.Sap.SapManager? sapManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null sapManager is sent as a null Java reference; otherwise the Java object
				// behind it is passed by its handle.
				__args [0] = new JniArgumentValue ((sapManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sapManager).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sap/SapManager;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sap/SapManager;)V", this, __args);
			} finally {
				// Keeps sapManager reachable until the Java constructor has returned. Only its raw
				// handle was passed, so without this the wrapper could be finalized and the handle
				// released during the call.
				global::System.GC.KeepAlive (sapManager);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed entry point; it is null until the first request
		/// and is then reused for every later one.
		/// </summary>
		static Delegate? cb_recognizeMRZ_arrayBIII;
		/// <summary>
		/// Named in the Register attribute on RecognizeMRZ, so the runtime calls it when binding
		/// the Java method to a managed override.
		/// </summary>
		static Delegate GetRecognizeMRZ_arrayBIIIHandler ()
		{
			if (cb_recognizeMRZ_arrayBIII == null)
				cb_recognizeMRZ_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeMRZ_arrayBIII);
			return cb_recognizeMRZ_arrayBIII;
		}

		/// <summary>
		/// Entry point when Java calls recognizeMRZ on an object whose managed class overrides it.
		/// The receiver is looked up as a borrowed reference and the Java byte array is copied into
		/// a fresh managed array. The virtual RecognizeMRZ then runs, and its result is returned as
		/// a new local reference for Java to own.
		/// </summary>
		static IntPtr n_RecognizeMRZ_arrayBIII (IntPtr jnienv, IntPtr __this, IntPtr native_nv21, int width, int height, int orientation)
		{
			var __this_obj = Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.StubMRZScanner>(jnienv, __this, JniHandleOwnership.DoNotTransfer);
			// A null Java array yields a null managed array, which is passed to the override
			// unchanged.
			var nv21 = (byte[]?) JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this_obj.RecognizeMRZ (nv21, width, height, orientation));
			// Copies the managed array back into the Java array, so byte changes made by the
			// override reach the Java caller; the copy is skipped when Java passed null.
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='StubMRZScanner']/method[@name='recognizeMRZ' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeMRZ", "([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZ_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult? RecognizeMRZ (byte[] nv21, int width, int height, int orientation)
		{
			// NewArray copies the whole managed buffer into a new Java byte array held as a local
			// reference. For a 460,800-byte buffer, 460,800 bytes go out here and the same number
			// come back in the finally block.
			var native_nv21 = JNIEnv.NewArray (nv21);
			try {
				// The JNI arguments live on the stack for this call only. Their order must match
				// the signature ([BIII): array, width, height, orientation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// Invoked virtually, so if the Java object is a subclass that overrides
				// recognizeMRZ, that override runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeMRZ.([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper instead of
				// leaving it open; a null Java result gives a null managed result.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws. It copies any Java-side byte changes back
				// into the caller's array and frees the local reference instead of leaving it in
				// the thread's local reference table. Both steps are skipped for a null array,
				// because no Java array was created.
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
				// Keeps the managed array reachable until the copy back has finished.
				global::System.GC.KeepAlive (nv21);
			}
		}

		/// <summary>
		/// Uses the same caching and marshaling pattern as recognizeMRZ, applied to the bgr buffer.
		/// </summary>
		static Delegate? cb_recognizeMRZBGR_arrayBIII;
		static Delegate GetRecognizeMRZBGR_arrayBIIIHandler ()
		{
			if (cb_recognizeMRZBGR_arrayBIII == null)
				cb_recognizeMRZBGR_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeMRZBGR_arrayBIII);
			return cb_recognizeMRZBGR_arrayBIII;
		}

		/// <summary>
		/// Java-to-managed path for recognizeMRZBGR. The bgr bytes are copied in, passed to the
		/// override and copied back out, exactly as in n_RecognizeMRZ_arrayBIII.
		/// </summary>
		static IntPtr n_RecognizeMRZBGR_arrayBIII (IntPtr jnienv, IntPtr __this, IntPtr native_bgr, int width, int height, int orientation)
		{
			var __this_obj = Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.StubMRZScanner>(jnienv, __this, JniHandleOwnership.DoNotTransfer);
			var bgr = (byte[]?) JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this_obj.RecognizeMRZBGR (bgr, width, height, orientation));
			if (bgr != null)
				JNIEnv.CopyArray (bgr, native_bgr);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='StubMRZScanner']/method[@name='recognizeMRZBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeMRZBGR", "([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZBGR_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult? RecognizeMRZBGR (byte[] bgr, int width, int height, int orientation)
		{
			// The bgr array makes the same two full copies as nv21 does in RecognizeMRZ, one
			// before the call and one after it.
			var native_bgr = JNIEnv.NewArray (bgr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bgr);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeMRZBGR.([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies the bytes back and frees the local reference even if the Java call threw.
				if (bgr != null) {
					JNIEnv.CopyArray (native_bgr, bgr);
					JNIEnv.DeleteLocalRef (native_bgr);
				}
				global::System.GC.KeepAlive (bgr);
			}
		}

		/// <summary>
		/// Cached delegate for the Bitmap entry point; it is created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_recognizeMRZBitmap_Landroid_graphics_Bitmap_I;
		static Delegate GetRecognizeMRZBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_recognizeMRZBitmap_Landroid_graphics_Bitmap_I == null)
				cb_recognizeMRZBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RecognizeMRZBitmap_Landroid_graphics_Bitmap_I);
			return cb_recognizeMRZBitmap_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// No bytes are copied on this path: the Bitmap is wrapped by handle as a borrowed
		/// reference, so the override sees the same Java bitmap. The ! only silences the nullable
		/// warning; a null from Java still reaches the override as null.
		/// </summary>
		static IntPtr n_RecognizeMRZBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr __this, IntPtr native_bitmap, int orientation)
		{
			var __this_obj = Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.StubMRZScanner>(jnienv, __this, JniHandleOwnership.DoNotTransfer);
			var bitmap = Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(native_bitmap, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this_obj.RecognizeMRZBitmap (bitmap, orientation));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='StubMRZScanner']/method[@name='recognizeMRZBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("recognizeMRZBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZBitmap_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult? RecognizeMRZBitmap (global::Android.Graphics.Bitmap? bitmap, int orientation)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null bitmap becomes a null Java reference; otherwise the bitmap's own handle
				// is passed, so Java works on the same bitmap object rather than a copy.
				__args [0] = new JniArgumentValue (bitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				__args [1] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeMRZBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Needed because only the raw handle crossed to Java; it keeps the Bitmap wrapper
				// alive so its handle stays valid for the whole call.
				global::System.GC.KeepAlive (bitmap);
			}
		}

		/// <summary>
		/// Cached delegate for the recognizeMRZJPEG entry point; it is created once and then
		/// reused.
		/// </summary>
		static Delegate? cb_recognizeMRZJPEG_arrayBIII;
		static Delegate GetRecognizeMRZJPEG_arrayBIIIHandler ()
		{
			if (cb_recognizeMRZJPEG_arrayBIII == null)
				cb_recognizeMRZJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeMRZJPEG_arrayBIII);
			return cb_recognizeMRZJPEG_arrayBIII;
		}

		/// <summary>
		/// Same round trip as n_RecognizeMRZ_arrayBIII, with the image buffer copied into managed
		/// code and back after the override returns.
		/// </summary>
		static IntPtr n_RecognizeMRZJPEG_arrayBIII (IntPtr jnienv, IntPtr __this, IntPtr native_image, int width, int height, int orientation)
		{
			var __this_obj = Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.StubMRZScanner>(jnienv, __this, JniHandleOwnership.DoNotTransfer);
			var image = (byte[]?) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this_obj.RecognizeMRZJPEG (image, width, height, orientation));
			if (image != null)
				JNIEnv.CopyArray (image, native_image);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='StubMRZScanner']/method[@name='recognizeMRZJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeMRZJPEG", "([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZJPEG_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult? RecognizeMRZJPEG (byte[] image, int width, int height, int orientation)
		{
			// The image buffer is copied whole into a new Java array, and it is copied back in the
			// finally block.
			var native_image = JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeMRZJPEG.([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy back and the freeing of the local reference happen together and only
				// when an array was supplied.
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				global::System.GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// Cached delegate for the JPEG overlay entry point, which takes the six-argument
		/// signature.
		/// </summary>
		static Delegate? cb_recognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z;
		static Delegate GetRecognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ZHandler ()
		{
			if (cb_recognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z == null)
				cb_recognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, bool, IntPtr>) n_RecognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z);
			return cb_recognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z;
		}

		/// <summary>
		/// Extends the recognizeMRZJPEG path with two arguments. finderRect is wrapped by handle
		/// and may be null, and detectMRZ crosses as a plain boolean. Only the image bytes are
		/// copied back; the Rect is shared, not copied.
		/// </summary>
		static IntPtr n_RecognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z (IntPtr jnienv, IntPtr __this, IntPtr native_image, int width, int height, int orientation, IntPtr native_finderRect, bool detectMRZ)
		{
			var __this_obj = Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.StubMRZScanner>(jnienv, __this, JniHandleOwnership.DoNotTransfer);
			var image = (byte[]?) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var finderRect = Java.Lang.Object.GetObject<global::Android.Graphics.Rect>(native_finderRect, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this_obj.RecognizeMRZJPEGWithFinderOverlay (image, width, height, orientation, finderRect, detectMRZ));
			if (image != null)
				JNIEnv.CopyArray (image, native_image);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='StubMRZScanner']/method[@name='recognizeMRZJPEGWithFinderOverlay' and count(parameter)=6 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.graphics.Rect'] and parameter[6][@type='boolean']]"
		[Register ("recognizeMRZJPEGWithFinderOverlay", "([BIIILandroid/graphics/Rect;Z)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ZHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult? RecognizeMRZJPEGWithFinderOverlay (byte[] image, int width, int height, int orientation, global::Android.Graphics.Rect? finderRect, bool detectMRZ)
		{
			var native_image = JNIEnv.NewArray (image);
			try {
				// Six slots in signature order ([BIIILandroid/graphics/Rect;Z): array, three ints,
				// Rect, boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// A null finderRect becomes a null Java reference; otherwise its handle is passed.
				__args [4] = new JniArgumentValue (finderRect == null ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				__args [5] = new JniArgumentValue (detectMRZ);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeMRZJPEGWithFinderOverlay.([BIIILandroid/graphics/Rect;Z)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				global::System.GC.KeepAlive (image);
				// finderRect is also kept alive, because only its handle went to Java.
				global::System.GC.KeepAlive (finderRect);
			}
		}

		/// <summary>
		/// Cached delegate for the overlay entry point that takes the nv21 buffer.
		/// </summary>
		static Delegate? cb_recognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z;
		static Delegate GetRecognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ZHandler ()
		{
			if (cb_recognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z == null)
				cb_recognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, bool, IntPtr>) n_RecognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z);
			return cb_recognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z;
		}

		/// <summary>
		/// Same as the JPEG overlay entry point, but it forwards to RecognizeMRZWithFinderOverlay
		/// with the nv21 buffer.
		/// </summary>
		static IntPtr n_RecognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Z (IntPtr jnienv, IntPtr __this, IntPtr native_nv21, int width, int height, int orientation, IntPtr native_finderRect, bool detectMRZ)
		{
			var __this_obj = Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.StubMRZScanner>(jnienv, __this, JniHandleOwnership.DoNotTransfer);
			var nv21 = (byte[]?) JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var finderRect = Java.Lang.Object.GetObject<global::Android.Graphics.Rect>(native_finderRect, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this_obj.RecognizeMRZWithFinderOverlay (nv21, width, height, orientation, finderRect, detectMRZ));
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='StubMRZScanner']/method[@name='recognizeMRZWithFinderOverlay' and count(parameter)=6 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.graphics.Rect'] and parameter[6][@type='boolean']]"
		[Register ("recognizeMRZWithFinderOverlay", "([BIIILandroid/graphics/Rect;Z)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ZHandler")]
		public virtual unsafe global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult? RecognizeMRZWithFinderOverlay (byte[] nv21, int width, int height, int orientation, global::Android.Graphics.Rect? finderRect, bool detectMRZ)
		{
			// The nv21 buffer crosses as a full copy in each direction, as in RecognizeMRZ.
			var native_nv21 = JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// Rect handling matches the JPEG overlay variant: null becomes a null reference,
				// and otherwise the handle is passed.
				__args [4] = new JniArgumentValue (finderRect == null ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				__args [5] = new JniArgumentValue (detectMRZ);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeMRZWithFinderOverlay.([BIIILandroid/graphics/Rect;Z)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
				global::System.GC.KeepAlive (nv21);
				// Both wrappers stay reachable until the Java call and the copy back have
				// finished.
				global::System.GC.KeepAlive (finderRect);
			}
		}

	}
}
