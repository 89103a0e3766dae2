/*
 * Wraps the Java class PageFileStorage so .NET code can store page images, get their URIs and
 * remove them, with each call forwarded over JNI. Every method follows one pattern. It turns .NET
 * strings, byte arrays and lists into JNI local references and packs them into a stackalloc'd
 * argument buffer. It then calls the Java method by its "name.signature" key through the static
 * _members table and converts the result. A finally block releases the local references and keeps
 * the managed arguments alive. Byte-array overloads copy the Java array back into the caller's
 * array after the call. The nested PageFileType enum is passed to Java to choose an image variant,
 * and WhenMappings carries only peer plumbing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Persistence
{
	[global::Android.Runtime.Register ("io/lorvovo/sdk/persistence/PageFileStorage", DoNotGenerateAcw=true)]
	public sealed partial class PageFileStorage : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class PageFileStorage, taken from the peer type cached in
		/// _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared _members table, through which the Java.Lang.Object base finds this
		/// class's JNI members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
		Justification ="The only live constructor is the (JniHandle, JniHandleOwnership) constructor.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this binding level stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

					/// <summary>
					/// Wraps an existing Java object handle. The transfer value says whether this
					/// wrapper now owns that reference and must release it.
					/// </summary>
					internal PageFileStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// One static table per class, keyed by the JNI class name. It resolves the Java class and
		/// looks up the method and field IDs that each call below names by its "name.signature"
		/// string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/persistence/PageFileStorage", typeof (PageFileStorage));

		[global::Android.Runtime.Register ("io/lorvovo/sdk/persistence/PageFileStorage$PageFileType", DoNotGenerateAcw=true)]
		public sealed partial class PageFileType : global::Java.Lang.Enum {
						/// <summary>
						/// Same class-handle lookup as the outer class, but for the nested enum's
						/// own Java class; the $ in its JNI name marks the nested type.
						/// </summary>
						internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification ="The only live constructor is the (JniHandle, JniHandleOwnership) constructor.")]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

							/// <summary>
							/// Enum constants only come from Java (static fields, ValueOf, Values),
							/// so this handle-wrapping constructor is how every PageFileType
							/// instance is made.
							/// </summary>
							internal PageFileType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Separate peer table for the enum class; the static properties in the other part of
			/// this class read their fields through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/persistence/PageFileStorage$PageFileType", typeof (PageFileType));

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;", "")]
			public static unsafe global::IO.Lorvovo.Sdk.Persistence.PageFileStorage.PageFileType ValueOf (string p0)
			{
				// The .NET string becomes a new Java string local reference, which the finally
				// block deletes even when the call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java's enum valueOf matches the constant name exactly. For example,
					// "ORIGINAL" yields the Original constant, while "Original" or an unknown name
					// raises IllegalArgumentException from the Java side.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;", __args);
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.PageFileStorage.PageFileType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;", "")]
			public static unsafe global::IO.Lorvovo.Sdk.Persistence.PageFileStorage.PageFileType[] Values()
			{
				// values() returns a new Java array of the constants in Java declaration order.
				// GetArray converts it into a managed PageFileType array and takes over the local
				// array reference.
				return (global::IO.Lorvovo.Sdk.Persistence.PageFileStorage.PageFileType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Lorvovo.Sdk.Persistence.PageFileStorage.PageFileType));
			}

		}


		[global::Android.Runtime.Register ("io/lorvovo/sdk/persistence/PageFileStorage$WhenMappings", DoNotGenerateAcw=true)]
		public sealed partial class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// JNI handle of the nested WhenMappings Java class, read from its own peer table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification ="The only live constructor is the (JniHandle, JniHandleOwnership) constructor.")]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

							internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Peer table for the nested WhenMappings Java class; this class exposes no members
			/// beyond the JNI plumbing above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/persistence/PageFileStorage$WhenMappings", typeof (WhenMappings));

		}

		/// <summary>
		/// Creates a new Java PageFileStorage from the given processor and page storage objects and
		/// binds this wrapper to it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lio/lorvovo/sdk/persistence/PageStorageProcessor;Lio/lorvovo/sdk/persistence/PageStorage;)V", "")]
		public unsafe PageFileStorage (global::IO.Lorvovo.Sdk.Persistence.PageStorageProcessor pageStorageProcessor, global::IO.Lorvovo.Sdk.Persistence.IPageStorage pageStorage)
			 : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means this object is already bound to a Java instance, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lio/lorvovo/sdk/persistence/PageStorageProcessor;Lio/lorvovo/sdk/persistence/PageStorage;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null .NET argument reaches Java as a null reference (IntPtr.Zero). Otherwise the
			// wrapper's existing handle is passed; that is not a new reference, so nothing is
			// freed for it afterwards.
			__args [0] = new JniArgumentValue ((pageStorageProcessor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pageStorageProcessor).Handle);
			__args [1] = new JniArgumentValue ((pageStorage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pageStorage).Handle);
			// Creation takes two steps. StartCreateInstance makes the Java object, SetHandle binds
			// this wrapper to it and owns the returned local reference, and FinishCreateInstance
			// completes construction with the same signature and arguments; keep these three calls
			// in this order.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// KeepAlive stops the GC from finalizing the argument wrappers, which would release
			// their Java handles, before the Java constructor has used them.
			GC.KeepAlive (pageStorageProcessor);
			GC.KeepAlive (pageStorage);
		}


		/// <summary>
		/// Each read calls getStoredPages again and wraps the returned java.util.List as an IList
		/// of strings, taking ownership of the local reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<string?> StoredPages {
			[Register ("getStoredPages", "()Ljava/util/List;", "")]
			get {
				// A nonvirtual call runs PageFileStorage's own getStoredPages directly instead of
				// dispatching through the Java object's runtime class.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStoredPages.()Ljava/util/List;", this, null);
				return global::Android.Runtime.JavaList<string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Passes the Bitmap to Java add and returns the string Java gives back; a null image
		/// reaches Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("add", "(Landroid/graphics/Bitmap;)Ljava/lang/String;", "")]
		public unsafe string Add (global::Android.Graphics.Bitmap? image)
		{
			const string __id = "add.(Landroid/graphics/Bitmap;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// GetString converts the returned Java string to a .NET string and, with
			// TransferLocalRef, releases its local reference.
			var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			GC.KeepAlive (image);
			return __rsval;
		}

		/// <summary>
		/// Byte-array overload of add; the bytes are copied into a new Java byte[] before the call.
		/// </summary>
		[global::Android.Runtime.Register ("add", "([B)Ljava/lang/String;", "")]
		public unsafe string Add (byte[]? image)
		{
			const string __id = "add.([B)Ljava/lang/String;";
			IntPtr native_image = JNIEnv.NewArray (image);
			string __rsval;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_image);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				__rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only a non-null managed array has a Java copy to sync back and free. CopyArray
				// writes the Java array's contents back into image, so any bytes Java changed show
				// up in the caller's array.
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
			}
			GC.KeepAlive (image);
			return __rsval;
		}

		/// <summary>
		/// Passes the Bitmap, page id and filter to Java generateAndSetFilteredPreviewForId and
		/// wraps the Bitmap it returns.
		/// </summary>
		[global::Android.Runtime.Register ("generateAndSetFilteredPreviewForId", "(Landroid/graphics/Bitmap;Ljava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)Landroid/graphics/Bitmap;", "")]
		public unsafe global::Android.Graphics.Bitmap GenerateAndSetFilteredPreviewForId (global::Android.Graphics.Bitmap filteredImage, string existingPageId, global::IO.Lorvovo.Sdk.Process.ImageFilterType filter)
		{
			// The id string is created before the try, so the finally block always has a reference
			// to delete once the call has started.
			IntPtr native_existingPageId = JNIEnv.NewString (existingPageId);
			const string __id = "generateAndSetFilteredPreviewForId.(Landroid/graphics/Bitmap;Ljava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)Landroid/graphics/Bitmap;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((filteredImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filteredImage).Handle);
				__args [1] = new JniArgumentValue (native_existingPageId);
				__args [2] = new JniArgumentValue ((filter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filter).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject gives a .NET Bitmap wrapper for the returned Java object and takes
				// ownership of the local reference.
				global::Android.Graphics.Bitmap __retval = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap?> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_existingPageId);
				// Keeping the argument wrappers alive until here keeps their Java handles valid
				// for the whole call.
				GC.KeepAlive (filteredImage);
				GC.KeepAlive (filter);
			}
		}

		/// <summary>
		/// Byte-array overload. Two local references, the byte[] copy and the id string, are made
		/// before the try, and both are released in finally.
		/// </summary>
		[global::Android.Runtime.Register ("generateAndSetFilteredPreviewForId", "([BLjava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)Landroid/graphics/Bitmap;", "")]
		public unsafe global::Android.Graphics.Bitmap GenerateAndSetFilteredPreviewForId (byte[] filteredImage, string existingPageId, global::IO.Lorvovo.Sdk.Process.ImageFilterType filter)
		{
			IntPtr native_filteredImage = JNIEnv.NewArray (filteredImage);
			IntPtr native_existingPageId = JNIEnv.NewString (existingPageId);
			const string __id = "generateAndSetFilteredPreviewForId.([BLjava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)Landroid/graphics/Bitmap;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_filteredImage);
				__args [1] = new JniArgumentValue (native_existingPageId);
				__args [2] = new JniArgumentValue ((filter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filter).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				global::Android.Graphics.Bitmap __retval = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap?> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				return __retval;
			} finally {
				// As in Add(byte[]), Java's array contents are copied back into filteredImage
				// before the Java copy is freed, whether or not the call threw.
				if (filteredImage != null) {
					JNIEnv.CopyArray (native_filteredImage, filteredImage);
					JNIEnv.DeleteLocalRef (native_filteredImage);
				}
				JNIEnv.DeleteLocalRef (native_existingPageId);
				GC.KeepAlive (filteredImage);
				GC.KeepAlive (filter);
			}
		}

		/// <summary>
		/// Returns the android.net.Uri from Java getFilteredPreviewImageURI for pageId and filter;
		/// a null filter reaches Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("getFilteredPreviewImageURI", "(Ljava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)Landroid/net/Uri;", "")]
		public unsafe global::Android.Net.Uri GetFilteredPreviewImageURI (string pageId, global::IO.Lorvovo.Sdk.Process.ImageFilterType filter)
		{
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			const string __id = "getFilteredPreviewImageURI.(Ljava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)Landroid/net/Uri;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pageId);
				__args [1] = new JniArgumentValue ((filter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filter).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				global::Android.Net.Uri __retval = global::Java.Lang.Object.GetObject<global::Android.Net.Uri?> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_pageId);
				GC.KeepAlive (filter);
			}
		}

		/// <summary>
		/// The PageFileType constant is passed as its Java enum handle. Document, Original and
		/// UnfilteredDocument reach Java as DOCUMENT, ORIGINAL and UNFILTERED_DOCUMENT.
		/// </summary>
		[global::Android.Runtime.Register ("getImageURI", "(Ljava/lang/String;Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;)Landroid/net/Uri;", "")]
		public unsafe global::Android.Net.Uri GetImageURI (string pageId, global::IO.Lorvovo.Sdk.Persistence.PageFileStorage.PageFileType type)
		{
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			const string __id = "getImageURI.(Ljava/lang/String;Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;)Landroid/net/Uri;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pageId);
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				global::Android.Net.Uri __retval = global::Java.Lang.Object.GetObject<global::Android.Net.Uri?> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_pageId);
				GC.KeepAlive (type);
			}
		}

		/// <summary>
		/// Same argument handling as GetImageURI, but calls Java getPreviewImageURI.
		/// </summary>
		[global::Android.Runtime.Register ("getPreviewImageURI", "(Ljava/lang/String;Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;)Landroid/net/Uri;", "")]
		public unsafe global::Android.Net.Uri GetPreviewImageURI (string pageId, global::IO.Lorvovo.Sdk.Persistence.PageFileStorage.PageFileType type)
		{
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			const string __id = "getPreviewImageURI.(Ljava/lang/String;Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;)Landroid/net/Uri;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pageId);
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				global::Android.Net.Uri __retval = global::Java.Lang.Object.GetObject<global::Android.Net.Uri?> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_pageId);
				GC.KeepAlive (type);
			}
		}

		/// <summary>
		/// Returns Java remove's boolean result unchanged; a primitive result needs no reference
		/// cleanup, so only the id string is freed.
		/// </summary>
		[global::Android.Runtime.Register ("remove", "(Ljava/lang/String;)Z", "")]
		public unsafe bool Remove (string pageId)
		{
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			const string __id = "remove.(Ljava/lang/String;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pageId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_pageId);
			}
		}

		/// <summary>
		/// There are no arguments, so null is passed instead of an argument buffer and nothing
		/// needs freeing.
		/// </summary>
		[global::Android.Runtime.Register ("removeAll", "()Z", "")]
		public unsafe bool RemoveAll ()
		{
			const string __id = "removeAll.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Calls Java removeAllExcept, passing the ids to keep as a java.util.List.
		/// </summary>
		[global::Android.Runtime.Register ("removeAllExcept", "(Ljava/util/List;)V", "")]
		public unsafe void RemoveAllExcept (global::System.Collections.Generic.IList<string?> pageIds)
		{
			// ToLocalJniHandle builds a Java list reference from pageIds; the finally block
			// deletes it once the call returns or throws.
			IntPtr native_pageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (pageIds);
			const string __id = "removeAllExcept.(Ljava/util/List;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pageIds);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pageIds);
				GC.KeepAlive (pageIds);
			}
		}

		/// <summary>
		/// Calls Java removeFilteredPreviewImages for one page id; only the id's Java string has to
		/// be freed.
		/// </summary>
		[global::Android.Runtime.Register ("removeFilteredPreviewImages", "(Ljava/lang/String;)V", "")]
		public unsafe void RemoveFilteredPreviewImages (string pageId)
		{
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			const string __id = "removeFilteredPreviewImages.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pageId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pageId);
			}
		}

		/// <summary>
		/// Bitmap overload of setFilteredPreviewForId. Arguments are handled as in
		/// GenerateAndSetFilteredPreviewForId, but Java returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("setFilteredPreviewForId", "(Landroid/graphics/Bitmap;Ljava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)V", "")]
		public unsafe void SetFilteredPreviewForId (global::Android.Graphics.Bitmap filteredPreview, string existingPageId, global::IO.Lorvovo.Sdk.Process.ImageFilterType filter)
		{
			IntPtr native_existingPageId = JNIEnv.NewString (existingPageId);
			const string __id = "setFilteredPreviewForId.(Landroid/graphics/Bitmap;Ljava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((filteredPreview == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filteredPreview).Handle);
				__args [1] = new JniArgumentValue (native_existingPageId);
				__args [2] = new JniArgumentValue ((filter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filter).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_existingPageId);
				GC.KeepAlive (filteredPreview);
				GC.KeepAlive (filter);
			}
		}

		[global::Android.Runtime.Register ("setFilteredPreviewForId", "([BLjava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)V", "")]
		public unsafe void SetFilteredPreviewForId (byte[] filteredPreview, string existingPageId, global::IO.Lorvovo.Sdk.Process.ImageFilterType filter)
		{
			// Two local references, the byte[] copy and the id string, are made before the try so
			// the finally block can release both.
			IntPtr native_filteredPreview = JNIEnv.NewArray (filteredPreview);
			IntPtr native_existingPageId = JNIEnv.NewString (existingPageId);
			const string __id = "setFilteredPreviewForId.([BLjava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_filteredPreview);
				__args [1] = new JniArgumentValue (native_existingPageId);
				__args [2] = new JniArgumentValue ((filter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filter).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies Java's bytes back into filteredPreview and frees the Java array; this is
				// skipped when the caller passed null.
				if (filteredPreview != null) {
					JNIEnv.CopyArray (native_filteredPreview, filteredPreview);
					JNIEnv.DeleteLocalRef (native_filteredPreview);
				}
				JNIEnv.DeleteLocalRef (native_existingPageId);
				GC.KeepAlive (filteredPreview);
				GC.KeepAlive (filter);
			}
		}

		/// <summary>
		/// Passes image, existingPageId and the PageFileType to Java setImageForId; null object
		/// arguments reach Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("setImageForId", "(Landroid/graphics/Bitmap;Ljava/lang/String;Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;)V", "")]
		public unsafe void SetImageForId (global::Android.Graphics.Bitmap image, string existingPageId, global::IO.Lorvovo.Sdk.Persistence.PageFileStorage.PageFileType type)
		{
			IntPtr native_existingPageId = JNIEnv.NewString (existingPageId);
			const string __id = "setImageForId.(Landroid/graphics/Bitmap;Ljava/lang/String;Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [1] = new JniArgumentValue (native_existingPageId);
				__args [2] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_existingPageId);
				GC.KeepAlive (image);
				GC.KeepAlive (type);
			}
		}

		/// <summary>
		/// Byte-array overload of setImageForId, with the same copy-in, copy-back and release steps
		/// as the other byte[] methods.
		/// </summary>
		[global::Android.Runtime.Register ("setImageForId", "([BLjava/lang/String;Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;)V", "")]
		public unsafe void SetImageForId (byte[] image, string existingPageId, global::IO.Lorvovo.Sdk.Persistence.PageFileStorage.PageFileType type)
		{
			IntPtr native_image = JNIEnv.NewArray (image);
			IntPtr native_existingPageId = JNIEnv.NewString (existingPageId);
			const string __id = "setImageForId.([BLjava/lang/String;Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (native_existingPageId);
				__args [2] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				JNIEnv.DeleteLocalRef (native_existingPageId);
				GC.KeepAlive (image);
				GC.KeepAlive (type);
			}
		}

	}
}
