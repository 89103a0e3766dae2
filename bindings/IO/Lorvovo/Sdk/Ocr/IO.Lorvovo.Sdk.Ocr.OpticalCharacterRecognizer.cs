/*
 * Lets managed code call a Java object that implements the OCR recognizer interface, and lets Java
 * call back into a managed implementation of that interface. Each Java method has two halves: a
 * public member that looks up a JNI method ID on the wrapped object's runtime class the first time
 * it is called and then invokes it, and a static n_ callback that converts the Java arguments and
 * forwards them to the managed interface member. Each n_ callback is handed out through a static
 * delegate that is created on first request by its Get…Handler method. Lists and sets cross the
 * boundary as local JNI handles that the caller deletes after the call. The constructor validates
 * the handle before the base constructor runs and holds a global reference to the concrete class
 * until Dispose.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Ocr {
	/// <summary>
	/// Binds this type to the Java interface name; DoNotGenerateAcw means no Java callable wrapper
	/// is produced for it.
	/// </summary>
	[Register ("io/lorvovo/sdk/ocr/OpticalCharacterRecognizer", DoNotGenerateAcw=true)]
	internal class IOpticalCharacterRecognizerInvoker : Java.Lang.Object, global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer {
		
		/// <summary>
		/// Static peer metadata for the interface type, shared by all instances; java_class_ref is
		/// derived from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ocr/OpticalCharacterRecognizer", typeof (IOpticalCharacterRecognizerInvoker));

		/// <summary>
		/// Handle of the Java interface class, used only by Validate to type-check incoming
		/// handles; method IDs are resolved against class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete runtime class of the wrapped object rather than the interface
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose; it is zero after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a raw handle, with ownership of the handle decided by
		/// transfer; new hides the inherited non-generic GetObject.
		/// </summary>
		public static new global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer> (handle, transfer);
		}

		/// <summary>
		/// Runs in the constructor initializer, so an incompatible handle throws
		/// InvalidCastException before the base class takes ownership of it. The message names both
		/// the actual Java class and the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.ocr.OpticalCharacterRecognizer"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference only when it is set, then zeroes it, so a repeated Dispose
		/// does not delete it twice; the base call releases the object handle last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOpticalCharacterRecognizerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that lives only for the current JNI frame,
			// so it is promoted to a global one for the lifetime of this wrapper and then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback; it is built on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_getInstalledLanguages;
		static Delegate GetGetInstalledLanguagesHandler ()
		{
			if (cb_getInstalledLanguages == null)
				cb_getInstalledLanguages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInstalledLanguages);
			return cb_getInstalledLanguages;
		}

		/// <summary>
		/// Java-side entry point: the this handle belongs to the caller, hence DoNotTransfer, and
		/// the managed collection is returned to Java as a new local Set handle.
		/// </summary>
		static IntPtr n_GetInstalledLanguages (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (__this.InstalledLanguages);
		}

		/// <summary>
		/// Method ID cached per instance; it stays zero until the first read of InstalledLanguages.
		/// </summary>
		IntPtr id_getInstalledLanguages;
		public global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> InstalledLanguages {
			get {
				if (id_getInstalledLanguages == IntPtr.Zero)
					id_getInstalledLanguages = JNIEnv.GetMethodID (class_ref, "getInstalledLanguages", "()Ljava/util/Set;");
				// TransferLocalRef makes the returned set wrapper own the local reference from the
				// call, so nothing is deleted here.
				return global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getInstalledLanguages), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getLanguageDataPath;
		static Delegate GetGetLanguageDataPathHandler ()
		{
			if (cb_getLanguageDataPath == null)
				cb_getLanguageDataPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLanguageDataPath);
			return cb_getLanguageDataPath;
		}

		/// <summary>
		/// Callback that returns the managed File as a local handle; a null File gives a zero
		/// handle.
		/// </summary>
		static IntPtr n_GetLanguageDataPath (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LanguageDataPath);
		}

		IntPtr id_getLanguageDataPath;
		public global::Java.IO.File LanguageDataPath {
			get {
				if (id_getLanguageDataPath == IntPtr.Zero)
					id_getLanguageDataPath = JNIEnv.GetMethodID (class_ref, "getLanguageDataPath", "()Ljava/io/File;");
				// The File wrapper takes ownership of the local reference returned by
				// getLanguageDataPath.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (Handle, id_getLanguageDataPath), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_recognizeTextFromPages_Ljava_util_List_Ljava_util_Set_;
		static Delegate GetRecognizeTextFromPages_Ljava_util_List_Ljava_util_Set_Handler ()
		{
			if (cb_recognizeTextFromPages_Ljava_util_List_Ljava_util_Set_ == null)
				cb_recognizeTextFromPages_Ljava_util_List_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RecognizeTextFromPages_Ljava_util_List_Ljava_util_Set_);
			return cb_recognizeTextFromPages_Ljava_util_List_Ljava_util_Set_;
		}

		/// <summary>
		/// Wraps the caller's list and set without taking ownership, so Java keeps its references
		/// and the managed views only read through them.
		/// </summary>
		static IntPtr n_RecognizeTextFromPages_Ljava_util_List_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pages, IntPtr native_languages)
		{
			global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.FromJniHandle (native_pages, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.FromJniHandle (native_languages, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecognizeTextFromPages (pages, languages));
		}

		IntPtr id_recognizeTextFromPages_Ljava_util_List_Ljava_util_Set_;
		/// <summary>
		/// Converts both collections to local handles, calls the Java method, then wraps the
		/// OcrResult so that the wrapper owns the returned reference. The argument handles are
		/// deleted only after the call returns, because Java reads them during the call.
		/// </summary>
		public unsafe global::Net.Lanmeno.Snap.Process.OcrResult RecognizeTextFromPages (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages)
		{
			if (id_recognizeTextFromPages_Ljava_util_List_Ljava_util_Set_ == IntPtr.Zero)
				id_recognizeTextFromPages_Ljava_util_List_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "recognizeTextFromPages", "(Ljava/util/List;Ljava/util/Set;)Lnet/lanmeno/snap/process/OcrResult;");
			// ToLocalJniHandle hands back a local reference that this method owns and must delete.
			IntPtr native_pages = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.ToLocalJniHandle (pages);
			IntPtr native_languages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (languages);
			// Two slots in the same order as the JNI signature: List first, then Set.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_pages);
			__args [1] = new JValue (native_languages);
			global::Net.Lanmeno.Snap.Process.OcrResult __result = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.OcrResult> (JNIEnv.CallObjectMethod (Handle, id_recognizeTextFromPages_Ljava_util_List_Ljava_util_Set_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_pages);
			JNIEnv.DeleteLocalRef (native_languages);
			return __result;
		}

		static Delegate cb_recognizeTextFromUris_Ljava_util_List_Ljava_util_Set_;
		static Delegate GetRecognizeTextFromUris_Ljava_util_List_Ljava_util_Set_Handler ()
		{
			if (cb_recognizeTextFromUris_Ljava_util_List_Ljava_util_Set_ == null)
				cb_recognizeTextFromUris_Ljava_util_List_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RecognizeTextFromUris_Ljava_util_List_Ljava_util_Set_);
			return cb_recognizeTextFromUris_Ljava_util_List_Ljava_util_Set_;
		}

		/// <summary>
		/// Same as the page callback, except that the list holds Android Uri objects.
		/// </summary>
		static IntPtr n_RecognizeTextFromUris_Ljava_util_List_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageFileUris, IntPtr native_languages)
		{
			global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Android.Net.Uri> imageFileUris = global::Android.Runtime.JavaList<global::Android.Net.Uri>.FromJniHandle (native_imageFileUris, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.FromJniHandle (native_languages, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecognizeTextFromUris (imageFileUris, languages));
		}

		IntPtr id_recognizeTextFromUris_Ljava_util_List_Ljava_util_Set_;
		/// <summary>
		/// Same handle lifecycle as RecognizeTextFromPages: convert, call, wrap the result, then
		/// delete both argument references.
		/// </summary>
		public unsafe global::Net.Lanmeno.Snap.Process.OcrResult RecognizeTextFromUris (global::System.Collections.Generic.IList<global::Android.Net.Uri> imageFileUris, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages)
		{
			if (id_recognizeTextFromUris_Ljava_util_List_Ljava_util_Set_ == IntPtr.Zero)
				id_recognizeTextFromUris_Ljava_util_List_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "recognizeTextFromUris", "(Ljava/util/List;Ljava/util/Set;)Lnet/lanmeno/snap/process/OcrResult;");
			IntPtr native_imageFileUris = global::Android.Runtime.JavaList<global::Android.Net.Uri>.ToLocalJniHandle (imageFileUris);
			IntPtr native_languages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (languages);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_imageFileUris);
			__args [1] = new JValue (native_languages);
			global::Net.Lanmeno.Snap.Process.OcrResult __result = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.OcrResult> (JNIEnv.CallObjectMethod (Handle, id_recognizeTextFromUris_Ljava_util_List_Ljava_util_Set_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_imageFileUris);
			JNIEnv.DeleteLocalRef (native_languages);
			return __result;
		}

		static Delegate cb_recognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_;
		static Delegate GetRecognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_Handler ()
		{
			if (cb_recognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_ == null)
				cb_recognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RecognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_);
			return cb_recognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_;
		}

		/// <summary>
		/// Three-argument callback; pageSize is wrapped with DoNotTransfer like the collections, so
		/// Java keeps ownership of every argument.
		/// </summary>
		static IntPtr n_RecognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pages, IntPtr native_pageSize, IntPtr native_languages)
		{
			global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.FromJniHandle (native_pages, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (native_pageSize, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.FromJniHandle (native_languages, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecognizeTextWithPdfFromPages (pages, pageSize, languages));
		}

		IntPtr id_recognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_;
		/// <summary>
		/// Takes the same steps as RecognizeTextFromPages, with a page-size object placed between
		/// the list and the set.
		/// </summary>
		public unsafe global::Net.Lanmeno.Snap.Process.OcrResult RecognizeTextWithPdfFromPages (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages, global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages)
		{
			if (id_recognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_ == IntPtr.Zero)
				id_recognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "recognizeTextWithPdfFromPages", "(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;Ljava/util/Set;)Lnet/lanmeno/snap/process/OcrResult;");
			IntPtr native_pages = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.ToLocalJniHandle (pages);
			IntPtr native_languages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (languages);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_pages);
			// The page size is passed by its existing handle, and null is sent as a zero handle.
			// No new local reference is created, which is why only the list and set handles are
			// deleted afterwards.
			__args [1] = new JValue (pageSize == null ? IntPtr.Zero : ((global::Java.Lang.Object) pageSize).Handle);
			__args [2] = new JValue (native_languages);
			global::Net.Lanmeno.Snap.Process.OcrResult __result = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.OcrResult> (JNIEnv.CallObjectMethod (Handle, id_recognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_pages);
			JNIEnv.DeleteLocalRef (native_languages);
			return __result;
		}

		static Delegate cb_recognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_;
		static Delegate GetRecognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_Handler ()
		{
			if (cb_recognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_ == null)
				cb_recognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RecognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_);
			return cb_recognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_;
		}

		static IntPtr n_RecognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageFileUris, IntPtr native_pageSize, IntPtr native_languages)
		{
			global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Android.Net.Uri> imageFileUris = global::Android.Runtime.JavaList<global::Android.Net.Uri>.FromJniHandle (native_imageFileUris, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (native_pageSize, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.FromJniHandle (native_languages, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecognizeTextWithPdfFromUris (imageFileUris, pageSize, languages));
		}

		IntPtr id_recognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_;
		/// <summary>
		/// Uri-based variant of the PDF call; its argument order (List, PDFPageSize, Set) must
		/// match the signature string.
		/// </summary>
		public unsafe global::Net.Lanmeno.Snap.Process.OcrResult RecognizeTextWithPdfFromUris (global::System.Collections.Generic.IList<global::Android.Net.Uri> imageFileUris, global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages)
		{
			if (id_recognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_ == IntPtr.Zero)
				id_recognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "recognizeTextWithPdfFromUris", "(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;Ljava/util/Set;)Lnet/lanmeno/snap/process/OcrResult;");
			IntPtr native_imageFileUris = global::Android.Runtime.JavaList<global::Android.Net.Uri>.ToLocalJniHandle (imageFileUris);
			IntPtr native_languages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (languages);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_imageFileUris);
			// Passes the existing handle directly, so it is not among the references deleted
			// below.
			__args [1] = new JValue (pageSize == null ? IntPtr.Zero : ((global::Java.Lang.Object) pageSize).Handle);
			__args [2] = new JValue (native_languages);
			global::Net.Lanmeno.Snap.Process.OcrResult __result = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.OcrResult> (JNIEnv.CallObjectMethod (Handle, id_recognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_imageFileUris);
			JNIEnv.DeleteLocalRef (native_languages);
			return __result;
		}

	}
}
