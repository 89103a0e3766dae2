/*
 * Exposes a Java TIFF writer class to managed Android code by wrapping each of its Java methods in
 * a managed method with the same arguments. Each public method turns its managed arguments into
 * JNI references and places them in a stack buffer. It then calls the Java method through the
 * shared `_members` table and releases any local references it made. Each method also has a static
 * callback and a cached-delegate getter. Through them, Java can call back into a managed subclass
 * that overrides the method, and the arguments are rebuilt as managed wrappers.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace IO.Lorvovo.Tiffwriter {
		/// <summary>
		/// Binds this managed type to the Java class `io/lorvovo/tiffwriter/TIFFWriter`.
		/// `DoNotGenerateAcw=true` tells the Android build to skip creating a Java callable
		/// wrapper, because the Java class already exists.
		/// </summary>
		[global::Android.Runtime.Register ("io/lorvovo/tiffwriter/TIFFWriter", DoNotGenerateAcw=true)]
		public class TIFFWriter : global::Java.Lang.Object {
			/// <summary>
			/// Returns the JNI class handle that `_members` resolves from the Java class name. Code
			/// in this assembly can use it wherever a raw `jclass` is needed.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the runtime the single static `_members` table. Every constructor and method
			/// below uses it to look up Java method IDs and to make calls.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// `ThresholdClass` and `ThresholdType` let the runtime compare an instance's actual
			/// type with this bound type. A subclass can then reach the Java implementation instead
			/// of dispatching back into its own override.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// This is the managed type recorded in `_members`, which is `TIFFWriter` itself. A
			/// managed subclass reports a different `GetType()` and is treated as derived.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists. `transfer` says whether this wrapper takes
			/// over the incoming reference or leaves the caller responsible for it.
			/// </summary>
			protected TIFFWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Maps to the Java no-argument constructor, whose JNI signature is `()V`.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe TIFFWriter ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The handle can already be set when Java created the object first and the runtime
				// is now building its managed peer. Creating a second Java object would be wrong,
				// so the constructor returns early.
				if (Handle != IntPtr.Zero)
					return;

				// Creation runs in three steps. The start call yields the Java object for this
				// runtime type. `SetHandle` with `TransferLocalRef` makes the wrapper own that
				// reference in place of the local one. The finish call then completes the `()V`
				// construction. The steps must stay in this order.
				const string __id = "()V";
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

		/// <summary>
		/// Caches the delegate for the callback below. The field starts null and is filled on the
		/// first request.
		/// </summary>
		static Delegate cb_writeBinarizedMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the `Register` attribute further down. The runtime calls
		/// it when it registers a managed override of the bound method as a native method. It
		/// builds the delegate once and then returns the cached value.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static Delegate GetWriteBinarizedMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_Handler ()
		{
			// Wraps the static callback with `JNINativeWrapper.CreateDelegate`, which lets JNI
			// invoke it. The Func shape is the JNI environment, the target object and two object
			// arguments, returning bool.
			if (cb_writeBinarizedMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_ == null)
				cb_writeBinarizedMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteBinarizedMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_);
			return cb_writeBinarizedMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_;
		}

		/// <summary>
		/// Runs when Java invokes the method on an object whose managed type overrides it. Each raw
		/// reference is turned back into a managed wrapper, and the call goes to the virtual
		/// managed method.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static bool n_WriteBinarizedMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmaps, IntPtr native_targetFile)
		{
			// `DoNotTransfer` is used here and on the next lines because the incoming references
			// belong to the current JNI call frame. The wrappers must not release them.
			global::IO.Lorvovo.Tiffwriter.TIFFWriter __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `FromJniHandle` exposes the incoming `java.util.List` as a managed `IList` of Bitmap
			// wrappers. The override therefore works with the Java list object it was given.
			global::System.Collections.Generic.IList<global::Android.Graphics.Bitmap?> bitmaps = global::Android.Runtime.JavaList<global::Android.Graphics.Bitmap>.FromJniHandle (native_bitmaps, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? targetFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_targetFile, JniHandleOwnership.DoNotTransfer);
			// The override's bool result is returned as is, and Java receives it as the method's
			// boolean result.
			bool __ret = __this.WriteBinarizedMultiPageTIFFFromBitmapList (bitmaps, targetFile);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Carries the `deprecated` obsolete mark and binds the Java name
		/// `writeBinarizedMultiPageTIFFFromBitmapList` with the JNI signature
		/// `(Ljava/util/List;Ljava/io/File;)Z`. The third argument names the handler getter above.
		/// </summary>
		[global::System.ObsoleteAttribute("deprecated")]
		[global::Android.Runtime.Register ("writeBinarizedMultiPageTIFFFromBitmapList", "(Ljava/util/List;Ljava/io/File;)Z", "GetWriteBinarizedMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_Handler")]
		public virtual unsafe bool WriteBinarizedMultiPageTIFFFromBitmapList (global::System.Collections.Generic.IList<global::Android.Graphics.Bitmap?> bitmaps, global::Java.IO.File? targetFile)
		{
			// Turns the managed list into a local JNI reference to a Java list. The reference must
			// stay valid through the call and is deleted in the `finally` block.
			IntPtr native_bitmaps = global::Android.Runtime.JavaList<global::Android.Graphics.Bitmap>.ToLocalJniHandle (bitmaps);
			try {
				// The arguments live in a stack buffer of two `JniArgumentValue` slots, so no heap
				// memory is used. The slots follow the order of the Java signature: the list, then
				// the file.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_bitmaps);
				// A null managed file becomes `IntPtr.Zero`, which Java receives as null.
				// Otherwise the wrapper's own handle is passed.
				__args [1] = new JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
				// The id string joins the Java name and signature with a dot, and `_members`
				// resolves it to a method ID. The Java method's boolean return comes back as the
				// result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("writeBinarizedMultiPageTIFFFromBitmapList.(Ljava/util/List;Ljava/io/File;)Z", this, __args);
				return __rm;
			} finally {
				// `KeepAlive` keeps the managed wrappers reachable until the Java call has
				// returned, so their Java references stay valid while Java uses them.
				global::System.GC.KeepAlive (bitmaps);
				global::System.GC.KeepAlive (targetFile);
				// Frees the local list reference made before the call. The `finally` block ensures
				// this also happens when the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bitmaps);
			}
		}

		/// <summary>
		/// Caches the delegate for the file-list variant's callback. It is built lazily, on the
		/// first request.
		/// </summary>
		static Delegate cb_writeBinarizedMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the `Register` attribute of
		/// `WriteBinarizedMultiPageTIFFFromFileList`. It creates the wrapped delegate on the first
		/// call and reuses it after that.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static Delegate GetWriteBinarizedMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_Handler ()
		{
			if (cb_writeBinarizedMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_ == null)
				cb_writeBinarizedMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteBinarizedMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_);
			return cb_writeBinarizedMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_;
		}

		/// <summary>
		/// Callback for a managed override. It rebuilds the source-file list and the target file
		/// from borrowed JNI references and then calls the virtual method.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static bool n_WriteBinarizedMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceFiles, IntPtr native_targetFile)
		{
			global::IO.Lorvovo.Tiffwriter.TIFFWriter __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java list of `File` objects is exposed as `IList<File?>`.
			// `DoNotTransfer` leaves the reference owned by the caller.
			global::System.Collections.Generic.IList<global::Java.IO.File?> sourceFiles = global::Android.Runtime.JavaList<global::Java.IO.File>.FromJniHandle (native_sourceFiles, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? targetFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_targetFile, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.WriteBinarizedMultiPageTIFFFromFileList (sourceFiles, targetFile);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds `writeBinarizedMultiPageTIFFFromFileList` with the same `(List, File)Z` shape as
		/// the bitmap-list variant. Only the element type of the list differs.
		/// </summary>
		[global::System.ObsoleteAttribute("deprecated")]
		[global::Android.Runtime.Register ("writeBinarizedMultiPageTIFFFromFileList", "(Ljava/util/List;Ljava/io/File;)Z", "GetWriteBinarizedMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_Handler")]
		public virtual unsafe bool WriteBinarizedMultiPageTIFFFromFileList (global::System.Collections.Generic.IList<global::Java.IO.File?> sourceFiles, global::Java.IO.File? targetFile)
		{
			// Converts the source files to a local Java list reference, which is released in
			// `finally`.
			IntPtr native_sourceFiles = global::Android.Runtime.JavaList<global::Java.IO.File>.ToLocalJniHandle (sourceFiles);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sourceFiles);
				// Slot 1 holds the target file's handle, or zero for null, which reaches Java as
				// null.
				__args [1] = new JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
				// Calls the Java method through the cached `_members` table and returns its
				// boolean result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("writeBinarizedMultiPageTIFFFromFileList.(Ljava/util/List;Ljava/io/File;)Z", this, __args);
				return __rm;
			} finally {
				// Keeps both argument wrappers alive across the call, then deletes the temporary
				// list reference.
				global::System.GC.KeepAlive (sourceFiles);
				global::System.GC.KeepAlive (targetFile);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sourceFiles);
			}
		}

		/// <summary>
		/// Caches the delegate for the single-bitmap callback.
		/// </summary>
		static Delegate cb_writeBinarizedSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the wrapped delegate that the runtime registers for overrides of
		/// `WriteBinarizedSinglePageTIFFFromBitmap`.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static Delegate GetWriteBinarizedSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_Handler ()
		{
			if (cb_writeBinarizedSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_ == null)
				cb_writeBinarizedSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteBinarizedSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_);
			return cb_writeBinarizedSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_;
		}

		/// <summary>
		/// Turns the raw Bitmap and File references into wrappers without taking ownership, then
		/// calls the override.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static bool n_WriteBinarizedSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, IntPtr native_targetFile)
		{
			global::IO.Lorvovo.Tiffwriter.TIFFWriter __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? targetFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_targetFile, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.WriteBinarizedSinglePageTIFFFromBitmap (bitmap, targetFile);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds `writeBinarizedSinglePageTIFFFromBitmap` with the signature
		/// `(Landroid/graphics/Bitmap;Ljava/io/File;)Z`. Both arguments are single objects, so no
		/// temporary reference needs freeing.
		/// </summary>
		[global::System.ObsoleteAttribute("deprecated")]
		[global::Android.Runtime.Register ("writeBinarizedSinglePageTIFFFromBitmap", "(Landroid/graphics/Bitmap;Ljava/io/File;)Z", "GetWriteBinarizedSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_Handler")]
		public virtual unsafe bool WriteBinarizedSinglePageTIFFFromBitmap (global::Android.Graphics.Bitmap? bitmap, global::Java.IO.File? targetFile)
		{
			// The name and signature are kept in a constant. The multi-page methods write this
			// string inline.
			const string __id = "writeBinarizedSinglePageTIFFFromBitmap.(Landroid/graphics/Bitmap;Ljava/io/File;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Passes the Bitmap's existing handle, or zero when it is null. No new reference
				// is made, so `finally` deletes nothing.
				__args [0] = new JniArgumentValue (bitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				__args [1] = new JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Only `KeepAlive` is needed here, so that the Bitmap and File wrappers, and the
				// Java references they hold, outlive the call.
				global::System.GC.KeepAlive (bitmap);
				global::System.GC.KeepAlive (targetFile);
			}
		}

		/// <summary>
		/// Caches the delegate for the file-to-file single-page callback.
		/// </summary>
		static Delegate cb_writeBinarizedSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for `WriteBinarizedSinglePageTIFFFromFile`. It wraps the static callback
		/// once and returns the cached delegate on later calls.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static Delegate GetWriteBinarizedSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_Handler ()
		{
			if (cb_writeBinarizedSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_ == null)
				cb_writeBinarizedSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteBinarizedSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_);
			return cb_writeBinarizedSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_;
		}

		/// <summary>
		/// Rebuilds both `File` wrappers from borrowed references and forwards the call to the
		/// managed override.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static bool n_WriteBinarizedSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceFile, IntPtr native_targetFile)
		{
			global::IO.Lorvovo.Tiffwriter.TIFFWriter __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? sourceFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_sourceFile, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? targetFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_targetFile, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.WriteBinarizedSinglePageTIFFFromFile (sourceFile, targetFile);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds `writeBinarizedSinglePageTIFFFromFile` with the signature
		/// `(Ljava/io/File;Ljava/io/File;)Z`. The source file comes first and the target second.
		/// </summary>
		[global::System.ObsoleteAttribute("deprecated")]
		[global::Android.Runtime.Register ("writeBinarizedSinglePageTIFFFromFile", "(Ljava/io/File;Ljava/io/File;)Z", "GetWriteBinarizedSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_Handler")]
		public virtual unsafe bool WriteBinarizedSinglePageTIFFFromFile (global::Java.IO.File? sourceFile, global::Java.IO.File? targetFile)
		{
			const string __id = "writeBinarizedSinglePageTIFFFromFile.(Ljava/io/File;Ljava/io/File;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The source file goes in slot 0 and the target in slot 1, matching the order of
				// the Java signature. A null file is sent as a zero handle.
				__args [0] = new JniArgumentValue (sourceFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) sourceFile).Handle);
				__args [1] = new JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps both file wrappers reachable until Java has returned.
				global::System.GC.KeepAlive (sourceFile);
				global::System.GC.KeepAlive (targetFile);
			}
		}

		/// <summary>
		/// Caches the delegate for the multi-page bitmap-list callback.
		/// </summary>
		static Delegate cb_writeMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate that JNI uses for managed overrides of
		/// `WriteMultiPageTIFFFromBitmapList`.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static Delegate GetWriteMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_Handler ()
		{
			if (cb_writeMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_ == null)
				cb_writeMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_);
			return cb_writeMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_;
		}

		/// <summary>
		/// Exposes the incoming Java list as a managed list of Bitmap wrappers, then calls the
		/// virtual method.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static bool n_WriteMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmaps, IntPtr native_targetFile)
		{
			global::IO.Lorvovo.Tiffwriter.TIFFWriter __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Android.Graphics.Bitmap?> bitmaps = global::Android.Runtime.JavaList<global::Android.Graphics.Bitmap>.FromJniHandle (native_bitmaps, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? targetFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_targetFile, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.WriteMultiPageTIFFFromBitmapList (bitmaps, targetFile);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds `writeMultiPageTIFFFromBitmapList` with the list-then-file signature. The
		/// marshalling matches the binarized bitmap-list wrapper.
		/// </summary>
		[global::System.ObsoleteAttribute("deprecated")]
		[global::Android.Runtime.Register ("writeMultiPageTIFFFromBitmapList", "(Ljava/util/List;Ljava/io/File;)Z", "GetWriteMultiPageTIFFFromBitmapList_Ljava_util_List_Ljava_io_File_Handler")]
		public virtual unsafe bool WriteMultiPageTIFFFromBitmapList (global::System.Collections.Generic.IList<global::Android.Graphics.Bitmap?> bitmaps, global::Java.IO.File? targetFile)
		{
			// Makes a local Java list reference for the bitmaps. It has to be deleted after the
			// call.
			IntPtr native_bitmaps = global::Android.Runtime.JavaList<global::Android.Graphics.Bitmap>.ToLocalJniHandle (bitmaps);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_bitmaps);
				__args [1] = new JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
				// Calls the Java method by its joined name and signature and returns the result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("writeMultiPageTIFFFromBitmapList.(Ljava/util/List;Ljava/io/File;)Z", this, __args);
				return __rm;
			} finally {
				// Keeps the inputs alive through the call, then deletes the local list reference
				// even if Java threw.
				global::System.GC.KeepAlive (bitmaps);
				global::System.GC.KeepAlive (targetFile);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bitmaps);
			}
		}

		/// <summary>
		/// Caches the delegate for the multi-page file-list callback.
		/// </summary>
		static Delegate cb_writeMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate for `WriteMultiPageTIFFFromFileList` overrides, creating it
		/// on the first request.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static Delegate GetWriteMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_Handler ()
		{
			if (cb_writeMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_ == null)
				cb_writeMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_);
			return cb_writeMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_;
		}

		/// <summary>
		/// Rebuilds the list of files and the target file from references borrowed for the call,
		/// then calls the override.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static bool n_WriteMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceFiles, IntPtr native_targetFile)
		{
			global::IO.Lorvovo.Tiffwriter.TIFFWriter __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Java.IO.File?> sourceFiles = global::Android.Runtime.JavaList<global::Java.IO.File>.FromJniHandle (native_sourceFiles, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? targetFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_targetFile, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.WriteMultiPageTIFFFromFileList (sourceFiles, targetFile);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds `writeMultiPageTIFFFromFileList` with the signature
		/// `(Ljava/util/List;Ljava/io/File;)Z`.
		/// </summary>
		[global::System.ObsoleteAttribute("deprecated")]
		[global::Android.Runtime.Register ("writeMultiPageTIFFFromFileList", "(Ljava/util/List;Ljava/io/File;)Z", "GetWriteMultiPageTIFFFromFileList_Ljava_util_List_Ljava_io_File_Handler")]
		public virtual unsafe bool WriteMultiPageTIFFFromFileList (global::System.Collections.Generic.IList<global::Java.IO.File?> sourceFiles, global::Java.IO.File? targetFile)
		{
			// Converts the managed file list into a local Java list reference, which is released
			// in `finally`.
			IntPtr native_sourceFiles = global::Android.Runtime.JavaList<global::Java.IO.File>.ToLocalJniHandle (sourceFiles);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sourceFiles);
				__args [1] = new JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("writeMultiPageTIFFFromFileList.(Ljava/util/List;Ljava/io/File;)Z", this, __args);
				return __rm;
			} finally {
				// `KeepAlive` on both arguments is followed by deletion of the temporary list
				// reference.
				global::System.GC.KeepAlive (sourceFiles);
				global::System.GC.KeepAlive (targetFile);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sourceFiles);
			}
		}

		/// <summary>
		/// Caches the delegate for the single-page bitmap callback.
		/// </summary>
		static Delegate cb_writeSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI-callable delegate for `WriteSinglePageTIFFFromBitmap` overrides once and
		/// reuses it after that.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static Delegate GetWriteSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_Handler ()
		{
			if (cb_writeSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_ == null)
				cb_writeSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_);
			return cb_writeSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_;
		}

		/// <summary>
		/// Wraps the borrowed Bitmap and File references, then calls the managed virtual method.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static bool n_WriteSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, IntPtr native_targetFile)
		{
			global::IO.Lorvovo.Tiffwriter.TIFFWriter __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? targetFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_targetFile, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.WriteSinglePageTIFFFromBitmap (bitmap, targetFile);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds `writeSinglePageTIFFFromBitmap` with the signature
		/// `(Landroid/graphics/Bitmap;Ljava/io/File;)Z`.
		/// </summary>
		[global::System.ObsoleteAttribute("deprecated")]
		[global::Android.Runtime.Register ("writeSinglePageTIFFFromBitmap", "(Landroid/graphics/Bitmap;Ljava/io/File;)Z", "GetWriteSinglePageTIFFFromBitmap_Landroid_graphics_Bitmap_Ljava_io_File_Handler")]
		public virtual unsafe bool WriteSinglePageTIFFFromBitmap (global::Android.Graphics.Bitmap? bitmap, global::Java.IO.File? targetFile)
		{
			const string __id = "writeSinglePageTIFFFromBitmap.(Landroid/graphics/Bitmap;Ljava/io/File;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Passes the Bitmap's handle directly, or zero for null, so no temporary reference
				// is created.
				__args [0] = new JniArgumentValue (bitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				__args [1] = new JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Holds the Bitmap and File wrappers until the Java call is over.
				global::System.GC.KeepAlive (bitmap);
				global::System.GC.KeepAlive (targetFile);
			}
		}

		/// <summary>
		/// Caches the delegate for the single-page file callback.
		/// </summary>
		static Delegate cb_writeSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter that the runtime uses to register an override of
		/// `WriteSinglePageTIFFFromFile`. The delegate is built on the first call only.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static Delegate GetWriteSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_Handler ()
		{
			if (cb_writeSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_ == null)
				cb_writeSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_);
			return cb_writeSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_;
		}

		/// <summary>
		/// Wraps both borrowed `File` references and forwards them to the override.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static bool n_WriteSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceFile, IntPtr native_targetFile)
		{
			global::IO.Lorvovo.Tiffwriter.TIFFWriter __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? sourceFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_sourceFile, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? targetFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_targetFile, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.WriteSinglePageTIFFFromFile (sourceFile, targetFile);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds `writeSinglePageTIFFFromFile` with two `File` parameters and a boolean return.
		/// </summary>
		[global::System.ObsoleteAttribute("deprecated")]
		[global::Android.Runtime.Register ("writeSinglePageTIFFFromFile", "(Ljava/io/File;Ljava/io/File;)Z", "GetWriteSinglePageTIFFFromFile_Ljava_io_File_Ljava_io_File_Handler")]
		public virtual unsafe bool WriteSinglePageTIFFFromFile (global::Java.IO.File? sourceFile, global::Java.IO.File? targetFile)
		{
			const string __id = "writeSinglePageTIFFFromFile.(Ljava/io/File;Ljava/io/File;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The source is in slot 0 and the target in slot 1. Each null file becomes a zero
				// handle, which Java sees as null.
				__args [0] = new JniArgumentValue (sourceFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) sourceFile).Handle);
				__args [1] = new JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the source and target wrappers alive for the length of the call.
				global::System.GC.KeepAlive (sourceFile);
				global::System.GC.KeepAlive (targetFile);
			}
		}

		/// <summary>
		/// Caches the delegate for the three-argument callback that takes a parameters object.
		/// Unlike the wrappers above, this member carries no obsolete mark.
		/// </summary>
		static Delegate cb_writeTIFFFromFiles_Ljava_util_List_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_;
#pragma warning disable 0169
		/// <summary>
		/// The Func shape has one more `IntPtr` than the two-argument handlers, for the parameters
		/// object.
		/// </summary>
		static Delegate GetWriteTIFFFromFiles_Ljava_util_List_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_Handler ()
		{
			if (cb_writeTIFFFromFiles_Ljava_util_List_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_ == null)
				cb_writeTIFFFromFiles_Ljava_util_List_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteTIFFFromFiles_Ljava_util_List_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_);
			return cb_writeTIFFFromFiles_Ljava_util_List_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_;
		}

		/// <summary>
		/// Rebuilds the source-file list, the target file and the `TIFFImageWriterParameters`
		/// wrapper from borrowed references, then calls the override.
		/// </summary>
		static bool n_WriteTIFFFromFiles_Ljava_util_List_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceFiles, IntPtr native_targetFile, IntPtr native_parameters)
		{
			global::IO.Lorvovo.Tiffwriter.TIFFWriter __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Java.IO.File?> sourceFiles = global::Android.Runtime.JavaList<global::Java.IO.File>.FromJniHandle (native_sourceFiles, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File? targetFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_targetFile, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Tiffwriter.Model.TIFFImageWriterParameters? parameters = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.Model.TIFFImageWriterParameters> (native_parameters, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.WriteTIFFFromFiles (sourceFiles, targetFile, parameters);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds `writeTIFFFromFiles`, whose signature adds a `TIFFImageWriterParameters` argument
		/// after the list and the file.
		/// </summary>
		[global::Android.Runtime.Register ("writeTIFFFromFiles", "(Ljava/util/List;Ljava/io/File;Lio/lorvovo/tiffwriter/model/TIFFImageWriterParameters;)Z", "GetWriteTIFFFromFiles_Ljava_util_List_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_Handler")]
		public virtual unsafe bool WriteTIFFFromFiles (global::System.Collections.Generic.IList<global::Java.IO.File?> sourceFiles, global::Java.IO.File? targetFile, global::IO.Lorvovo.Tiffwriter.Model.TIFFImageWriterParameters? parameters)
		{
			// The source list becomes a local Java reference, which is freed in `finally`.
			IntPtr native_sourceFiles = global::Android.Runtime.JavaList<global::Java.IO.File>.ToLocalJniHandle (sourceFiles);
			try {
				// Three slots are needed here: the list, the target file and the parameters, in
				// the order of the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_sourceFiles);
				__args [1] = new JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
				// A null parameters object is passed as a zero handle, so Java receives null.
				__args [2] = new JniArgumentValue (parameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("writeTIFFFromFiles.(Ljava/util/List;Ljava/io/File;Lio/lorvovo/tiffwriter/model/TIFFImageWriterParameters;)Z", this, __args);
				return __rm;
			} finally {
				// All three managed arguments are kept alive across the call, then the list
				// reference is deleted.
				global::System.GC.KeepAlive (sourceFiles);
				global::System.GC.KeepAlive (targetFile);
				global::System.GC.KeepAlive (parameters);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sourceFiles);
			}
		}

		/// <summary>
		/// Caches the delegate for the callback that takes a Bitmap array.
		/// </summary>
		static Delegate cb_writeTIFFFromImages_arrayLandroid_graphics_Bitmap_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapped delegate for `WriteTIFFFromImages` overrides once and returns the
		/// cached instance after that.
		/// </summary>
		static Delegate GetWriteTIFFFromImages_arrayLandroid_graphics_Bitmap_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_Handler ()
		{
			if (cb_writeTIFFFromImages_arrayLandroid_graphics_Bitmap_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_ == null)
				cb_writeTIFFFromImages_arrayLandroid_graphics_Bitmap_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteTIFFFromImages_arrayLandroid_graphics_Bitmap_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_);
			return cb_writeTIFFFromImages_arrayLandroid_graphics_Bitmap_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_;
		}

		/// <summary>
		/// Array arguments need copying in both directions. The Java array is read into a managed
		/// array, the override runs, and any changed elements are written back so the Java caller
		/// sees them.
		/// </summary>
		static bool n_WriteTIFFFromImages_arrayLandroid_graphics_Bitmap_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_images, IntPtr native_targetFile, IntPtr native_parameters)
		{
			global::IO.Lorvovo.Tiffwriter.TIFFWriter __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `GetArray` builds a managed `Bitmap` array from the Java array's elements. The cast
			// gives it the element type that the managed method expects.
			global::Android.Graphics.Bitmap?[]? images = (global::Android.Graphics.Bitmap?[]?) global::Android.Runtime.JNIEnv.GetArray (native_images, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Graphics.Bitmap));
			global::Java.IO.File? targetFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_targetFile, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Tiffwriter.Model.TIFFImageWriterParameters? parameters = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.Model.TIFFImageWriterParameters> (native_parameters, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator only silences the nullability check. A null array is
			// still passed through to the override.
			bool __ret = __this.WriteTIFFFromImages (images!, targetFile, parameters);
			// Writing back runs only for a non-null array. The Java array then holds the same
			// elements as the managed one after the override returns.
			if (images != null)
				global::Android.Runtime.JNIEnv.CopyArray (images, native_images);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds `writeTIFFFromImages` with a Java `Bitmap[]` as the first parameter, followed by
		/// the target file and the parameters.
		/// </summary>
		[global::Android.Runtime.Register ("writeTIFFFromImages", "([Landroid/graphics/Bitmap;Ljava/io/File;Lio/lorvovo/tiffwriter/model/TIFFImageWriterParameters;)Z", "GetWriteTIFFFromImages_arrayLandroid_graphics_Bitmap_Ljava_io_File_Lio_lorvovo_tiffwriter_model_TIFFImageWriterParameters_Handler")]
		public virtual unsafe bool WriteTIFFFromImages (global::Android.Graphics.Bitmap?[]? images, global::Java.IO.File? targetFile, global::IO.Lorvovo.Tiffwriter.Model.TIFFImageWriterParameters? parameters)
		{
			// `NewArray` creates a Java array that holds the managed array's elements. It is a
			// separate local reference that this method must delete.
			IntPtr native_images = global::Android.Runtime.JNIEnv.NewArray (images);
			try {
				// Three argument slots are used: the array reference, the target file handle and
				// the parameters handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_images);
				__args [1] = new JniArgumentValue (targetFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetFile).Handle);
				__args [2] = new JniArgumentValue (parameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("writeTIFFFromImages.([Landroid/graphics/Bitmap;Ljava/io/File;Lio/lorvovo/tiffwriter/model/TIFFImageWriterParameters;)Z", this, __args);
				return __rm;
			} finally {
				// After the call, the Java array's contents are copied back into the managed
				// array, so changes made on the Java side are visible to the caller. The local
				// array reference is then deleted. Both steps run only when a managed array was
				// supplied.
				if (images != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_images, images);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_images);
				}
				// `KeepAlive` covers the array, the file and the parameters so none is collected
				// before the call and the copy-back finish.
				global::System.GC.KeepAlive (images);
				global::System.GC.KeepAlive (targetFile);
				global::System.GC.KeepAlive (parameters);
			}
		}

		/// <summary>
		/// The one static member table shared by every instance and every method above. It holds
		/// the JNI class name `io/lorvovo/tiffwriter/TIFFWriter` and the managed type. Method IDs
		/// are looked up through it by their joined name and signature.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =             new XAPeerMembers ("io/lorvovo/tiffwriter/TIFFWriter", typeof (TIFFWriter));
	}
}
