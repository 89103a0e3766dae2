/*
 * Wraps a Java object that implements the PDF renderer interface, so managed code can call its two
 * render methods. Each method turns a list of image URIs or saved pages, plus a page size, into a
 * returned Java File. The constructor first checks that the handle is an instance of the Java
 * interface. It then holds a global reference to the object's concrete class, which every
 * method-ID lookup and ThresholdClass use, and Dispose releases that reference. The static n_
 * callbacks run the other direction: they turn raw JNI handles into managed objects and forward to
 * a managed implementation.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace IO.Lorvovo.Sdk.Process
{
	//
	// IPDFRenderer
	//
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/PDFRenderer", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:'type' was dynamically instantiated and thus linker cannot guarantee.", Justification = "This code is per-design for bindings")]
	internal class IPDFRendererInvoker : global::Java.Lang.Object, IPDFRenderer {
		/// <summary>
		/// Peer members are keyed on the Java interface name, and their ManagedPeerType is what
		/// ThresholdType reports.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/process/PDFRenderer", typeof (IPDFRendererInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class, not the interface. It
		/// is set once in the constructor, released in Dispose, and used to resolve both cached
		/// method IDs.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class handle of the Java interface itself. Only Validate uses it, for the instance-of
		/// check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete class held in class_ref rather than the interface class that the
		/// peer members describe.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Resolves the handle through the runtime's object lookup, which applies the given
		/// ownership transfer, instead of constructing a wrapper directly.
		/// </summary>
		public static IPDFRenderer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPDFRenderer> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base-constructor argument, so a handle to an unrelated Java
			// type throws InvalidCastException, naming its real class, before any peer is created.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.process.PDFRenderer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after the delete makes a second Dispose skip the delete, so the
			// same global reference is never freed twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPDFRendererInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference so it can serve later calls, and then
			// the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The callback delegate is static and built once for the type, but the method ID is per
		/// instance because it is resolved against this instance's class_ref.
		/// </summary>
		static Delegate cb_renderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_;
		IntPtr id_renderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_;

		static Delegate GetRenderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Handler ()
		{
			if (cb_renderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_ == null)
				cb_renderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RenderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_);
			return cb_renderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_;
		}

		/// <summary>
		/// Entry point for calls arriving from Java. Every argument is wrapped with DoNotTransfer
		/// because the Java caller keeps ownership of those references, and the managed result is
		/// returned as a fresh local reference for the JNI caller.
		/// </summary>
		static IntPtr n_RenderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageFileUris, IntPtr native_pageSize)
		{
			global::IO.Lorvovo.Sdk.Process.IPDFRenderer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.IPDFRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Android.Net.Uri>? imageFileUris = global::Android.Runtime.JavaList<global::Android.Net.Uri>.FromJniHandle (native_imageFileUris, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.Process.PDFPageSize? pageSize = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (native_pageSize, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RenderDocumentFromImages (imageFileUris!, pageSize!));
		}

		public unsafe global::Java.IO.File? RenderDocumentFromImages (global::System.Collections.Generic.IList<global::Android.Net.Uri>? imageFileUris, global::IO.Lorvovo.Sdk.Process.PDFPageSize? pageSize)
		{
			// The method ID is looked up on the first call and reused afterwards. The name and
			// signature string must match the Java method exactly, or the lookup fails.
			if (id_renderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_ == IntPtr.Zero)
				id_renderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_ = JNIEnv.GetMethodID (class_ref, "renderDocumentFromImages", "(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;)Ljava/io/File;");

			// The managed list is copied into a Java list behind a local reference; for example, a
			// list of three URIs becomes one java.util.List handle with three elements.
			IntPtr native_imageFileUris = JavaList<global::Android.Net.Uri>.ToLocalJniHandle (imageFileUris);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_imageFileUris);
			__args [1] = new JValue (pageSize);
			// TransferLocalRef hands the returned local reference to the managed File, so the
			// wrapper owns and later frees it.
			global::Java.IO.File? __ret = global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_renderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_, __args), JniHandleOwnership.TransferLocalRef);
			// The temporary Java list is freed once the Java method has returned, because only
			// that call needed it.
			JNIEnv.DeleteLocalRef (native_imageFileUris);
			return __ret;
		}

		static Delegate cb_renderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_;
		IntPtr id_renderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_;

		static Delegate GetRenderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Handler ()
		{
			if (cb_renderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_ == null)
				cb_renderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RenderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_);
			return cb_renderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_;
		}

		/// <summary>
		/// Same inbound path as the image-list callback, except that the list elements are wrapped
		/// as persisted Page objects.
		/// </summary>
		static IntPtr n_RenderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pages, IntPtr native_pageSize)
		{
			global::IO.Lorvovo.Sdk.Process.IPDFRenderer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.IPDFRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page>? pages = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.FromJniHandle (native_pages, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.Process.PDFPageSize? pageSize = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (native_pageSize, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RenderDocumentFromPages (pages!, pageSize!));
		}

		/// <summary>
		/// Mirrors RenderDocumentFromImages: a cached method ID, a temporary Java list, and a File
		/// result owned by the wrapper.
		/// </summary>
		public unsafe global::Java.IO.File? RenderDocumentFromPages (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page>? pages, global::IO.Lorvovo.Sdk.Process.PDFPageSize? pageSize)
		{
			if (id_renderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_ == IntPtr.Zero)
				id_renderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_ = JNIEnv.GetMethodID (class_ref, "renderDocumentFromPages", "(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;)Ljava/io/File;");

			IntPtr native_pages = JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.ToLocalJniHandle (pages);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_pages);
			__args [1] = new JValue (pageSize);
			global::Java.IO.File? __ret = global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_renderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_, __args), JniHandleOwnership.TransferLocalRef);
			// Frees the temporary pages list only after the call has finished using it.
			JNIEnv.DeleteLocalRef (native_pages);
			return __ret;
		}

	}
}
