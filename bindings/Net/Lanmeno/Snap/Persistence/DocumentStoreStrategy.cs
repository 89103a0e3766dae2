/*
 * Exposes a Java document-storage class to managed code, with one member per Java method on
 * document folders, files, thumbnails, names and migration. Each public member packs its arguments
 * into JNI values, calls the Java method through the shared _members table by its JNI signature,
 * and converts the result back to a managed object. Each Java method also has a static delegate
 * field, a handler getter and an n_ callback. When a managed subclass overrides a member, Java can
 * call back through these into the override. Local references made for arguments are deleted once
 * each call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Persistence
{
	/// <summary>
	/// Binds this managed type to the named Java class; DoNotGenerateAcw tells the Android build
	/// not to make a separate Java callable wrapper for it, since the Java class already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("net/lanmeno/snap/persistence/DocumentStoreStrategy", DoNotGenerateAcw=true)]
	public class DocumentStoreStrategy : global::Java.Lang.Object
	{
		/// <summary>
		/// The Register name ties this constant to the Java static field of that name; being a C#
		/// const, its value is copied into callers at build time.
		/// </summary>
		[Register ("SNAPPING_DOCUMENTS_DIR_NAME")]
		public const string SnappingDocumentsDirName = "snapping_documents";

		/// <summary>
		/// Also mapped to a Java static field by name; like the constant above, a change on the
		/// Java side reaches callers only after they are rebuilt.
		/// </summary>
		[Register ("THUMBNAIL_FILE_NAME")]
		public const string ThumbnailFileName = "thumbnail";

		/// <summary>
		/// Shared by every member below: it resolves and caches the Java class and its method IDs,
		/// keyed by the name-plus-signature strings in each __id constant.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/persistence/DocumentStoreStrategy", typeof (DocumentStoreStrategy));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the cached peer type rather than looked up
		/// on each access.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the same member table, so calls through the Java.Lang.Object base
		/// resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold class and type let the runtime tell an instance of this exact type from a
		/// managed subclass, which decides how the InvokeVirtual calls below dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over javaReference or leaves it to its current owner.
		/// </summary>
		protected DocumentStoreStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a new Java instance from an Android context and a preferences object; the
		/// signature string means two object parameters and a void return, as Java constructors
		/// have.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/content/SharedPreferences;)V", "")]
		public unsafe DocumentStoreStrategy (global::Android.Content.Context context, global::Android.Content.ISharedPreferences preferences)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/content/SharedPreferences;)V";

			// A handle is already set when the Java side created this object first and the runtime
			// is only attaching the managed peer, so a second Java instance must not be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The two arguments go over JNI as raw handles; a null argument becomes IntPtr.Zero,
			// which Java sees as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((preferences == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferences).Handle);
			// Passing the runtime type lets a managed subclass get an instance of its own Java
			// counterpart rather than of this class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The handle must be stored before FinishCreateInstance runs the Java constructor, so
			// that any callback the constructor makes into managed code can already find this
			// peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Only raw handles were passed, so these calls stop the garbage collector from
			// finalizing the managed wrappers, and freeing their Java objects, before the
			// constructor returns.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (preferences);
		}

		/// <summary>
		/// Cached delegate for the getDocumentsDir callback, created once on first request and
		/// reused after that.
		/// </summary>
		static Delegate cb_getDocumentsDir;

		/// <summary>
		/// Named in the Register attribute of DocumentsDir; the runtime calls it when a managed
		/// subclass overrides that property, so Java calls can reach the override.
		/// </summary>
		static Delegate GetGetDocumentsDirHandler ()
		{
			if (cb_getDocumentsDir == null)
				cb_getDocumentsDir = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetDocumentsDir));
			return cb_getDocumentsDir;
		}

		/// <summary>
		/// Entry point from Java into managed code; it receives the JNI environment and the Java
		/// object on which getDocumentsDir was called.
		/// </summary>
		static IntPtr n_GetDocumentsDir (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference with the Java frame that owns it; this
			// call only looks up or builds the managed peer.
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed File is converted back into a new local reference, which the JVM takes
			// over as the return value.
			return JNIEnv.ToLocalJniHandle (__this.DocumentsDir);
		}

		/// <summary>
		/// Returns the Java File for the documents folder, as reported by the Java getDocumentsDir
		/// method.
		/// </summary>
		public virtual unsafe global::Java.IO.File DocumentsDir {
			[Register ("getDocumentsDir", "()Ljava/io/File;", "GetGetDocumentsDirHandler")]
			get {
				const string __id = "getDocumentsDir.()Ljava/io/File;";
				// No arguments, so null is passed in place of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the returned wrapper own the local reference, so it is
				// released with the wrapper and not left in the JNI local table.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDocumentsFiles;

		static Delegate GetGetDocumentsFilesHandler ()
		{
			if (cb_getDocumentsFiles == null)
				cb_getDocumentsFiles = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetDocumentsFiles));
			return cb_getDocumentsFiles;
		}

		static IntPtr n_GetDocumentsFiles (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list back into a Java list handle so that Java receives a
			// java.util.List, as the signature requires.
			return global::Android.Runtime.JavaList<global::Java.IO.File>.ToLocalJniHandle (__this.DocumentsFiles);
		}

		/// <summary>
		/// Returns the Java list of document files; the JNI signature only says java.util.List, and
		/// the managed side types its items as File.
		/// </summary>
		public virtual unsafe IList<global::Java.IO.File> DocumentsFiles {
			[Register ("getDocumentsFiles", "()Ljava/util/List;", "GetGetDocumentsFilesHandler")]
			get {
				const string __id = "getDocumentsFiles.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java list as an IList of File and takes over its local
				// reference.
				return global::Android.Runtime.JavaList<global::Java.IO.File>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for ensureDocumentDir; its Func ends in bool because the Java method
		/// returns a boolean, shown by Z in the signature.
		/// </summary>
		static Delegate cb_ensureDocumentDir_Ljava_io_File_;

		static Delegate GetEnsureDocumentDir_Ljava_io_File_Handler ()
		{
			if (cb_ensureDocumentDir_Ljava_io_File_ == null)
				cb_ensureDocumentDir_Ljava_io_File_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, bool> (n_EnsureDocumentDir_Ljava_io_File_));
			return cb_ensureDocumentDir_Ljava_io_File_;
		}

		static bool n_EnsureDocumentDir_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docDir)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var docDir = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_docDir, JniHandleOwnership.DoNotTransfer);
			return __this.EnsureDocumentDir (docDir);
		}

		/// <summary>
		/// Calls the Java ensureDocumentDir with a File and returns the boolean it reports.
		/// </summary>
		[Register ("ensureDocumentDir", "(Ljava/io/File;)Z", "GetEnsureDocumentDir_Ljava_io_File_Handler")]
		public virtual unsafe bool EnsureDocumentDir (global::Java.IO.File docDir)
		{
			const string __id = "ensureDocumentDir.(Ljava/io/File;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null docDir is sent as IntPtr.Zero; how Java treats null here depends on the Java
			// method.
			__args [0] = new JniArgumentValue ((docDir == null) ? IntPtr.Zero : ((global::Java.Lang.Object) docDir).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// Keeps docDir reachable until the JNI call has finished with its handle.
			global::System.GC.KeepAlive (docDir);
			return __rm;
		}

		static Delegate cb_ensureDocumentDirectory_Ljava_lang_String_;

		static Delegate GetEnsureDocumentDirectory_Ljava_lang_String_Handler ()
		{
			if (cb_ensureDocumentDirectory_Ljava_lang_String_ == null)
				cb_ensureDocumentDirectory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_EnsureDocumentDirectory_Ljava_lang_String_));
			return cb_ensureDocumentDirectory_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for the void ensureDocumentDirectory; the docId string arrives as a Java string
		/// handle and is converted before the managed override is called.
		/// </summary>
		static void n_EnsureDocumentDirectory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string; DoNotTransfer leaves the
			// incoming reference to the JVM.
			var docId = JNIEnv.GetString (native_docId, JniHandleOwnership.DoNotTransfer);
			__this.EnsureDocumentDirectory (docId);
		}

		[Register ("ensureDocumentDirectory", "(Ljava/lang/String;)V", "GetEnsureDocumentDirectory_Ljava_lang_String_Handler")]
		public virtual unsafe void EnsureDocumentDirectory (string docId)
		{
			const string __id = "ensureDocumentDirectory.(Ljava/lang/String;)V";
			// Creates a Java string as a local reference; it must be deleted after the call, as
			// the finally block does.
			IntPtr native_docId = JNIEnv.NewString (docId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_docId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java method throws, so a failing call does not leave its
				// string reference in the JNI local table.
				JNIEnv.DeleteLocalRef (native_docId);
			}
		}

		static Delegate cb_eraseDocument_Ljava_lang_String_Ljava_lang_String_;

		static Delegate GetEraseDocument_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_eraseDocument_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_eraseDocument_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_EraseDocument_Ljava_lang_String_Ljava_lang_String_));
			return cb_eraseDocument_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Takes two Java string handles, docId and docName, in the order of the Java signature,
		/// and passes them to the managed EraseDocument.
		/// </summary>
		static void n_EraseDocument_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docId, IntPtr native_docName)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var docId = JNIEnv.GetString (native_docId, JniHandleOwnership.DoNotTransfer);
			var docName = JNIEnv.GetString (native_docName, JniHandleOwnership.DoNotTransfer);
			__this.EraseDocument (docId, docName);
		}

		/// <summary>
		/// Calls the Java eraseDocument with a document id and name; the signature means two String
		/// arguments and a void return.
		/// </summary>
		[Register ("eraseDocument", "(Ljava/lang/String;Ljava/lang/String;)V", "GetEraseDocument_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void EraseDocument (string docId, string docName)
		{
			const string __id = "eraseDocument.(Ljava/lang/String;Ljava/lang/String;)V";
			// Both strings are created before the try; each gets its own DeleteLocalRef in the
			// finally block.
			IntPtr native_docId = JNIEnv.NewString (docId);
			IntPtr native_docName = JNIEnv.NewString (docName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_docId);
				__args [1] = new JniArgumentValue (native_docName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_docId);
				JNIEnv.DeleteLocalRef (native_docName);
			}
		}

		static Delegate cb_eraseDocumentThumbnail_Ljava_lang_String_;

		static Delegate GetEraseDocumentThumbnail_Ljava_lang_String_Handler ()
		{
			if (cb_eraseDocumentThumbnail_Ljava_lang_String_ == null)
				cb_eraseDocumentThumbnail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_EraseDocumentThumbnail_Ljava_lang_String_));
			return cb_eraseDocumentThumbnail_Ljava_lang_String_;
		}

		static void n_EraseDocumentThumbnail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var docId = JNIEnv.GetString (native_docId, JniHandleOwnership.DoNotTransfer);
			__this.EraseDocumentThumbnail (docId);
		}

		/// <summary>
		/// Calls the Java eraseDocumentThumbnail for one document id; the same string-marshalling
		/// pattern as EnsureDocumentDirectory, with no result.
		/// </summary>
		[Register ("eraseDocumentThumbnail", "(Ljava/lang/String;)V", "GetEraseDocumentThumbnail_Ljava_lang_String_Handler")]
		public virtual unsafe void EraseDocumentThumbnail (string docId)
		{
			const string __id = "eraseDocumentThumbnail.(Ljava/lang/String;)V";
			IntPtr native_docId = JNIEnv.NewString (docId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_docId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_docId);
			}
		}

		/// <summary>
		/// Cached callback delegate for getDocumentDir; the Func has three IntPtr inputs
		/// (environment, object, docId) and an IntPtr result for the returned File.
		/// </summary>
		static Delegate cb_getDocumentDir_Ljava_lang_String_;

		static Delegate GetGetDocumentDir_Ljava_lang_String_Handler ()
		{
			if (cb_getDocumentDir_Ljava_lang_String_ == null)
				cb_getDocumentDir_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_GetDocumentDir_Ljava_lang_String_));
			return cb_getDocumentDir_Ljava_lang_String_;
		}

		static IntPtr n_GetDocumentDir_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var docId = JNIEnv.GetString (native_docId, JniHandleOwnership.DoNotTransfer);
			// Turns the managed override's File result into a local reference for Java to receive.
			return JNIEnv.ToLocalJniHandle (__this.GetDocumentDir (docId));
		}

		/// <summary>
		/// Asks the Java getDocumentDir for the File that matches a document id.
		/// </summary>
		[Register ("getDocumentDir", "(Ljava/lang/String;)Ljava/io/File;", "GetGetDocumentDir_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.IO.File GetDocumentDir (string docId)
		{
			const string __id = "getDocumentDir.(Ljava/lang/String;)Ljava/io/File;";
			IntPtr native_docId = JNIEnv.NewString (docId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_docId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The return inside try still runs the finally, so the docId reference is deleted
				// after the result has been wrapped.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_docId);
			}
		}

		/// <summary>
		/// Callback delegate for getDocumentFile; its Func carries two string handles plus the
		/// environment and object, and returns a File handle.
		/// </summary>
		static Delegate cb_getDocumentFile_Ljava_lang_String_Ljava_lang_String_;

		static Delegate GetGetDocumentFile_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getDocumentFile_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getDocumentFile_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_GetDocumentFile_Ljava_lang_String_Ljava_lang_String_));
			return cb_getDocumentFile_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts docId and name in signature order before calling the managed GetDocumentFile;
		/// swapping them would pass the arguments to the wrong parameters.
		/// </summary>
		static IntPtr n_GetDocumentFile_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docId, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var docId = JNIEnv.GetString (native_docId, JniHandleOwnership.DoNotTransfer);
			var name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDocumentFile (docId, name));
		}

		/// <summary>
		/// Calls the Java getDocumentFile with a document id and a file name and returns the
		/// resulting File.
		/// </summary>
		[Register ("getDocumentFile", "(Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;", "GetGetDocumentFile_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.IO.File GetDocumentFile (string docId, string name)
		{
			const string __id = "getDocumentFile.(Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;";
			IntPtr native_docId = JNIEnv.NewString (docId);
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_docId);
				__args [1] = new JniArgumentValue (native_name);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_docId);
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static Delegate cb_getPageImagePath_ILnet_lanmeno_snap_entity_Document_;

		static Delegate GetGetPageImagePath_ILnet_lanmeno_snap_entity_Document_Handler ()
		{
			if (cb_getPageImagePath_ILnet_lanmeno_snap_entity_Document_ == null)
				cb_getPageImagePath_ILnet_lanmeno_snap_entity_Document_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetPageImagePath_ILnet_lanmeno_snap_entity_Document_));
			return cb_getPageImagePath_ILnet_lanmeno_snap_entity_Document_;
		}

		static IntPtr n_GetPageImagePath_ILnet_lanmeno_snap_entity_Document_ (IntPtr jnienv, IntPtr native__this, int pagePosition, IntPtr native_document)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var document = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (native_document, JniHandleOwnership.DoNotTransfer);
			// The managed string result is turned into a new Java string, which the JVM takes over
			// as the return value.
			return JNIEnv.NewString (__this.GetPageImagePath (pagePosition, document));
		}

		/// <summary>
		/// Calls the Java getPageImagePath; the signature
		/// (ILnet/lanmeno/snap/entity/Document;)Ljava/lang/String; reads as an int, then a
		/// Document, returning a String.
		/// </summary>
		[Register ("getPageImagePath", "(ILnet/lanmeno/snap/entity/Document;)Ljava/lang/String;", "GetGetPageImagePath_ILnet_lanmeno_snap_entity_Document_Handler")]
		public virtual unsafe string GetPageImagePath (int pagePosition, global::Net.Lanmeno.Snap.Entity.Document document)
		{
			const string __id = "getPageImagePath.(ILnet/lanmeno/snap/entity/Document;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The page position goes over JNI as a plain int, so unlike the string arguments it
			// has no local reference to delete.
			__args [0] = new JniArgumentValue (pagePosition);
			__args [1] = new JniArgumentValue ((document == null) ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The result is copied into a managed string, and TransferLocalRef releases the Java
			// string's reference once the copy is made.
			var __ret = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// document was passed only as a raw handle, so it is kept alive until after the call
			// and the result conversion.
			global::System.GC.KeepAlive (document);
			return __ret;
		}

		/// <summary>
		/// Cached callback delegate for getThumbnailFile, built once and reused for every call.
		/// </summary>
		static Delegate cb_getThumbnailFile_Ljava_lang_String_;

		static Delegate GetGetThumbnailFile_Ljava_lang_String_Handler ()
		{
			if (cb_getThumbnailFile_Ljava_lang_String_ == null)
				cb_getThumbnailFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_GetThumbnailFile_Ljava_lang_String_));
			return cb_getThumbnailFile_Ljava_lang_String_;
		}

		static IntPtr n_GetThumbnailFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var docId = JNIEnv.GetString (native_docId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetThumbnailFile (docId));
		}

		/// <summary>
		/// Calls the Java getThumbnailFile for a document id and wraps the returned File.
		/// </summary>
		[Register ("getThumbnailFile", "(Ljava/lang/String;)Ljava/io/File;", "GetGetThumbnailFile_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.IO.File GetThumbnailFile (string docId)
		{
			const string __id = "getThumbnailFile.(Ljava/lang/String;)Ljava/io/File;";
			IntPtr native_docId = JNIEnv.NewString (docId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_docId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_docId);
			}
		}

		/// <summary>
		/// Callback delegate for getUniqueName, taking one string handle and returning a string
		/// handle.
		/// </summary>
		static Delegate cb_getUniqueName_Ljava_lang_String_;

		static Delegate GetGetUniqueName_Ljava_lang_String_Handler ()
		{
			if (cb_getUniqueName_Ljava_lang_String_ == null)
				cb_getUniqueName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_GetUniqueName_Ljava_lang_String_));
			return cb_getUniqueName_Ljava_lang_String_;
		}

		/// <summary>
		/// Makes a Java string from the override's result for Java to receive.
		/// </summary>
		static IntPtr n_GetUniqueName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newName)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var newName = JNIEnv.GetString (native_newName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetUniqueName (newName));
		}

		/// <summary>
		/// Sends a proposed name to the Java getUniqueName and returns the string Java gives back.
		/// </summary>
		[Register ("getUniqueName", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetUniqueName_Ljava_lang_String_Handler")]
		public virtual unsafe string GetUniqueName (string newName)
		{
			const string __id = "getUniqueName.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_newName = JNIEnv.NewString (newName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_newName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java string is copied into managed memory before the finally
				// deletes the argument reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_newName);
			}
		}

		/// <summary>
		/// Callback delegate for migrateDocuments; both arguments, a path string and a list, come
		/// in as handles.
		/// </summary>
		static Delegate cb_migrateDocuments_Ljava_lang_String_Ljava_util_List_;

		static Delegate GetMigrateDocuments_Ljava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_migrateDocuments_Ljava_lang_String_Ljava_util_List_ == null)
				cb_migrateDocuments_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_MigrateDocuments_Ljava_lang_String_Ljava_util_List_));
			return cb_migrateDocuments_Ljava_lang_String_Ljava_util_List_;
		}

		static void n_MigrateDocuments_Ljava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newPath, IntPtr native_documents)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var newPath = JNIEnv.GetString (native_newPath, JniHandleOwnership.DoNotTransfer);
			// The Java list is wrapped as an IList of Document so a managed override can read it;
			// DoNotTransfer leaves the reference with the JVM.
			var documents = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Document>.FromJniHandle (native_documents, JniHandleOwnership.DoNotTransfer);
			__this.MigrateDocuments (newPath, documents);
		}

		/// <summary>
		/// Passes a target path and a list of Document objects to the Java migrateDocuments;
		/// nothing is returned.
		/// </summary>
		[Register ("migrateDocuments", "(Ljava/lang/String;Ljava/util/List;)V", "GetMigrateDocuments_Ljava_lang_String_Ljava_util_List_Handler")]
		public virtual unsafe void MigrateDocuments (string newPath, IList<global::Net.Lanmeno.Snap.Entity.Document> documents)
		{
			const string __id = "migrateDocuments.(Ljava/lang/String;Ljava/util/List;)V";
			IntPtr native_newPath = JNIEnv.NewString (newPath);
			// Makes a Java list handle from the managed list; like the string, it is a local
			// reference deleted in the finally block.
			IntPtr native_documents = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Document>.ToLocalJniHandle (documents);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_newPath);
				__args [1] = new JniArgumentValue (native_documents);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_newPath);
				JNIEnv.DeleteLocalRef (native_documents);
				// Keeps the managed list reachable until the Java call and the reference cleanup
				// are done.
				global::System.GC.KeepAlive (documents);
			}
		}

		/// <summary>
		/// Callback delegate for renameDocument: three string handles in, a boolean out, matching
		/// the Z at the end of the signature.
		/// </summary>
		static Delegate cb_renameDocument_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;

		static Delegate GetRenameDocument_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_renameDocument_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_renameDocument_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool> (n_RenameDocument_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
			return cb_renameDocument_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts docId, oldName and newName in signature order and returns the managed
		/// override's boolean straight to Java.
		/// </summary>
		static bool n_RenameDocument_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docId, IntPtr native_oldName, IntPtr native_newName)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var docId = JNIEnv.GetString (native_docId, JniHandleOwnership.DoNotTransfer);
			var oldName = JNIEnv.GetString (native_oldName, JniHandleOwnership.DoNotTransfer);
			var newName = JNIEnv.GetString (native_newName, JniHandleOwnership.DoNotTransfer);
			return __this.RenameDocument (docId, oldName, newName);
		}

		/// <summary>
		/// Calls the Java renameDocument with a document id, its current name and a new name, and
		/// returns the boolean it reports.
		/// </summary>
		[Register ("renameDocument", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetRenameDocument_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool RenameDocument (string docId, string oldName, string newName)
		{
			const string __id = "renameDocument.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z";
			IntPtr native_docId = JNIEnv.NewString (docId);
			IntPtr native_oldName = JNIEnv.NewString (oldName);
			IntPtr native_newName = JNIEnv.NewString (newName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_docId);
				__args [1] = new JniArgumentValue (native_oldName);
				__args [2] = new JniArgumentValue (native_newName);
				// The boolean is returned from inside try, so the finally below still deletes all
				// three string references after the call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_docId);
				JNIEnv.DeleteLocalRef (native_oldName);
				JNIEnv.DeleteLocalRef (native_newName);
			}
		}
	}
}
