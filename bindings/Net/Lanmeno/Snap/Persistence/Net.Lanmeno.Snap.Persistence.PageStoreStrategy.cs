/*
 * Binds a Java page-storage class so C# can call it and Java subclasses can be written in C#. Each
 * managed member forwards to the Java method with the matching JNI signature through the shared
 * `_members` table. Strings are turned into local JNI references for the call, and returned
 * handles are wrapped as `Java.IO.File` objects. The reverse path works through each static `n_`
 * method, a native entry point that Java reaches when a managed subclass overrides a virtual
 * member. Its `Get...Handler` builds that delegate on the first request and caches it in a static
 * field.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Persistence
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageStoreStrategy']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/persistence/PageStoreStrategy", DoNotGenerateAcw=true)]
	public class PageStoreStrategy : global::Java.Lang.Object {

		/// <summary>
		/// As a C# const, this literal is copied into callers at build time and is not read from
		/// the Java field at run time; `Register` only records the Java field name it mirrors.
		/// </summary>
		[Register ("FILTERED_FOLDER")]
		public const string FilteredFolder = "filtered";

		/// <summary>
		/// Same pattern as `FilteredFolder`: a build-time copy of the Java constant, so the two
		/// values must be kept equal by hand.
		/// </summary>
		[Register ("SDK_SNAPPING_PAGES_DIR_NAME")]
		public const string SdkSnappingPagesDirName = "sdk_snapping_pages";

		/// <summary>
		/// One table per class, static and so shared by every instance and subclass; it resolves
		/// the Java class from this JNI name and caches the method IDs that every call below looks
		/// up by `__id`.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/persistence/PageStoreStrategy", typeof (PageStoreStrategy));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer table, for other binding code
		/// in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding this makes base `Java.Lang.Object` logic use this class's member table
		/// instead of an ancestor's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with `ThresholdType`, this tells the runtime which Java class and managed type
		/// this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java reference; `transfer` decides whether this
		/// wrapper takes ownership of that reference or leaves it with the caller.
		/// </summary>
		protected PageStoreStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageStoreStrategy']/constructor[@name='PageStoreStrategy' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='android.content.SharedPreferences']]"
		[Register (".ctor", "(Landroid/app/Application;Landroid/content/SharedPreferences;)V", "")]
		public unsafe PageStoreStrategy (global::Android.App.Application context, global::Android.Content.ISharedPreferences preferences) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it and a managed peer is being activated, so the Java constructor must not
			// run a second time.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature: takes an `Application` and a `SharedPreferences` and returns void, as
			// constructors do.
			const string __id = "(Landroid/app/Application;Landroid/content/SharedPreferences;)V";
			// Argument slots live on the stack, so they need no freeing and cannot outlive this
			// call.
			var __jnienv = stackalloc JniArgumentValue [2];
			// A null argument becomes `IntPtr.Zero`, which Java receives as null rather than
			// failing here.
			__jnienv [0] = new JniArgumentValue ((global::Android.Runtime.IJavaObject) context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__jnienv [1] = new JniArgumentValue ((global::Android.Runtime.IJavaObject) preferences == null ? IntPtr.Zero : ((global::Java.Lang.Object) preferences).Handle);
			try {
				// The start step passes `GetType()` so a managed subclass can get its own Java
				// peer type; `SetHandle` must come before the finish step so the wrapper owns the
				// new local reference before construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __jnienv);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __jnienv);
			} finally {
				// These keep the managed wrappers reachable until Java has used their raw handles;
				// without them the wrappers could be collected and the handles released mid-call.
				GC.KeepAlive (context);
				GC.KeepAlive (preferences);
			}
		}

		/// <summary>
		/// Cached callback for `getPagesDir`; null until the handler is first asked for it.
		/// </summary>
		static Delegate cb_getPagesDir;
		/// <summary>
		/// The runtime finds this handler by the name given in the `Register` attribute on
		/// `PagesDir` when a Java subclass needs the native method bound.
		/// </summary>
		static Delegate GetGetPagesDirHandler ()
		{
			if (cb_getPagesDir == null)
				cb_getPagesDir = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPagesDir);
			return cb_getPagesDir;
		}

		/// <summary>
		/// Java-to-managed entry: it finds the managed peer without taking ownership of the `this`
		/// reference, reads the possibly overridden property, and returns a fresh local reference
		/// that Java then owns.
		/// </summary>
		static IntPtr n_GetPagesDir (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PagesDir);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageStoreStrategy']/method[@name='getPagesDir' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File PagesDir {
			// Links the getter to Java `getPagesDir`, which takes no arguments and returns a
			// `File`, and to the handler that serves overrides.
			[Register ("getPagesDir", "()Ljava/io/File;", "GetGetPagesDirHandler")]
			get {
				const string __id = "getPagesDir.()Ljava/io/File;";
				try {
					// No arguments, hence null. When a managed subclass overrides this property
					// and calls base, the peer table chooses the call form that reaches Java's own
					// implementation instead of recursing into the override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// `TransferLocalRef` hands the returned local reference to the wrapper, so it
					// is not deleted here; a null result gives null.
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for `erasePage`, created on the first handler request.
		/// </summary>
		static Delegate cb_erasePage_Ljava_lang_String_;
		static Delegate GetErasePage_Ljava_lang_String_Handler ()
		{
			if (cb_erasePage_Ljava_lang_String_ == null)
				cb_erasePage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ErasePage_Ljava_lang_String_);
			return cb_erasePage_Ljava_lang_String_;
		}

		/// <summary>
		/// The page id is copied into a managed string without taking ownership, so the Java
		/// caller's reference stays valid.
		/// </summary>
		static void n_ErasePage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageId)
		{
			global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pageId = JNIEnv.GetString (native_pageId, JniHandleOwnership.DoNotTransfer);
			__this.ErasePage (pageId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageStoreStrategy']/method[@name='erasePage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("erasePage", "(Ljava/lang/String;)V", "GetErasePage_Ljava_lang_String_Handler")]
		public virtual unsafe void ErasePage (string pageId)
		{
			const string __id = "erasePage.(Ljava/lang/String;)V";
			// This creates a local reference that has to be freed in the `finally` block, even
			// when the Java call throws.
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pageId);
				// Void call with one String argument, matching the `(Ljava/lang/String;)V`
				// signature in `__id`.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pageId);
			}
		}

		/// <summary>
		/// Cached callback for `eraseTempPageData`; same lifecycle as the `erasePage` one.
		/// </summary>
		static Delegate cb_eraseTempPageData_Ljava_lang_String_;
		static Delegate GetEraseTempPageData_Ljava_lang_String_Handler ()
		{
			if (cb_eraseTempPageData_Ljava_lang_String_ == null)
				cb_eraseTempPageData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EraseTempPageData_Ljava_lang_String_);
			return cb_eraseTempPageData_Ljava_lang_String_;
		}

		/// <summary>
		/// Same marshaling as the `erasePage` entry: borrow the peer and the string, then call the
		/// managed override.
		/// </summary>
		static void n_EraseTempPageData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageId)
		{
			global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pageId = JNIEnv.GetString (native_pageId, JniHandleOwnership.DoNotTransfer);
			__this.EraseTempPageData (pageId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageStoreStrategy']/method[@name='eraseTempPageData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("eraseTempPageData", "(Ljava/lang/String;)V", "GetEraseTempPageData_Ljava_lang_String_Handler")]
		public virtual unsafe void EraseTempPageData (string pageId)
		{
			const string __id = "eraseTempPageData.(Ljava/lang/String;)V";
			// Same local-reference pattern as `ErasePage`: create the reference here, delete it in
			// `finally`.
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pageId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pageId);
			}
		}

		/// <summary>
		/// Cached callback for `getFilteredPreviewFile`, which takes a page id and a filter type.
		/// </summary>
		static Delegate cb_getFilteredPreviewFile_Ljava_lang_String_Lio_lorvovo_sdk_process_ImageFilterType_;
#pragma warning disable 0169
		static Delegate GetGetFilteredPreviewFile_Ljava_lang_String_Lio_lorvovo_sdk_process_ImageFilterType_Handler ()
		{
			if (cb_getFilteredPreviewFile_Ljava_lang_String_Lio_lorvovo_sdk_process_ImageFilterType_ == null)
				cb_getFilteredPreviewFile_Ljava_lang_String_Lio_lorvovo_sdk_process_ImageFilterType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetFilteredPreviewFile_Ljava_lang_String_Lio_lorvovo_sdk_process_ImageFilterType_);
			return cb_getFilteredPreviewFile_Ljava_lang_String_Lio_lorvovo_sdk_process_ImageFilterType_;
		}

		static IntPtr n_GetFilteredPreviewFile_Ljava_lang_String_Lio_lorvovo_sdk_process_ImageFilterType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageId, IntPtr native_imageFilterType)
		{
			global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pageId = JNIEnv.GetString (native_pageId, JniHandleOwnership.DoNotTransfer);
			// The filter type is wrapped from its handle without taking ownership; a null handle
			// gives a null argument.
			global::IO.Lorvovo.Sdk.Process.ImageFilterType imageFilterType = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (native_imageFilterType, JniHandleOwnership.DoNotTransfer);
			// The returned `File` becomes a new local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.GetFilteredPreviewFile (pageId, imageFilterType));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageStoreStrategy']/method[@name='getFilteredPreviewFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='io.lorvovo.sdk.process.ImageFilterType']]"
		[Register ("getFilteredPreviewFile", "(Ljava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)Ljava/io/File;", "GetGetFilteredPreviewFile_Ljava_lang_String_Lio_lorvovo_sdk_process_ImageFilterType_Handler")]
		public virtual unsafe global::Java.IO.File GetFilteredPreviewFile (string pageId, global::IO.Lorvovo.Sdk.Process.ImageFilterType imageFilterType)
		{
			const string __id = "getFilteredPreviewFile.(Ljava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)Ljava/io/File;";
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pageId);
				// A null filter type is passed to Java as null.
				__args [1] = new JniArgumentValue ((global::Android.Runtime.IJavaObject) imageFilterType == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageFilterType).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The filter wrapper must stay alive until the call has returned; the page id
				// string is the only reference this method created, so it is the only one deleted.
				GC.KeepAlive (imageFilterType);
				JNIEnv.DeleteLocalRef (native_pageId);
			}
		}

		/// <summary>
		/// Cached callback for `getImageFile`.
		/// </summary>
		static Delegate cb_getImageFile_Ljava_lang_String_Lnet_lanmeno_snap_entity_Page_ImageType_;
#pragma warning disable 0169
		static Delegate GetGetImageFile_Ljava_lang_String_Lnet_lanmeno_snap_entity_Page_ImageType_Handler ()
		{
			if (cb_getImageFile_Ljava_lang_String_Lnet_lanmeno_snap_entity_Page_ImageType_ == null)
				cb_getImageFile_Ljava_lang_String_Lnet_lanmeno_snap_entity_Page_ImageType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetImageFile_Ljava_lang_String_Lnet_lanmeno_snap_entity_Page_ImageType_);
			return cb_getImageFile_Ljava_lang_String_Lnet_lanmeno_snap_entity_Page_ImageType_;
		}

		static IntPtr n_GetImageFile_Ljava_lang_String_Lnet_lanmeno_snap_entity_Page_ImageType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageId, IntPtr native_imageType)
		{
			global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pageId = JNIEnv.GetString (native_pageId, JniHandleOwnership.DoNotTransfer);
			// `Page.ImageType` is a nested Java class, written `Page$ImageType` in JNI names; its
			// handle is borrowed, not owned.
			global::Net.Lanmeno.Snap.Entity.Page.ImageType imageType = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page.ImageType> (native_imageType, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetImageFile (pageId, imageType));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageStoreStrategy']/method[@name='getImageFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='net.lanmeno.snap.entity.Page.ImageType']]"
		[Register ("getImageFile", "(Ljava/lang/String;Lnet/lanmeno/snap/entity/Page$ImageType;)Ljava/io/File;", "GetGetImageFile_Ljava_lang_String_Lnet_lanmeno_snap_entity_Page_ImageType_Handler")]
		public virtual unsafe global::Java.IO.File GetImageFile (string pageId, global::Net.Lanmeno.Snap.Entity.Page.ImageType imageType)
		{
			// In JNI signatures a nested class takes `$`, so this id must keep `Page$ImageType` to
			// match the Java method.
			const string __id = "getImageFile.(Ljava/lang/String;Lnet/lanmeno/snap/entity/Page$ImageType;)Ljava/io/File;";
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pageId);
				__args [1] = new JniArgumentValue ((global::Android.Runtime.IJavaObject) imageType == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageType).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes over the returned reference, as in the other `File`-returning
				// members.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This mirrors `GetFilteredPreviewFile`: keep the enum wrapper alive and free only
				// the string reference.
				GC.KeepAlive (imageType);
				JNIEnv.DeleteLocalRef (native_pageId);
			}
		}

		/// <summary>
		/// Cached callback for `getPageDir`, which takes a single page id.
		/// </summary>
		static Delegate cb_getPageDir_Ljava_lang_String_;
		static Delegate GetGetPageDir_Ljava_lang_String_Handler ()
		{
			if (cb_getPageDir_Ljava_lang_String_ == null)
				cb_getPageDir_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPageDir_Ljava_lang_String_);
			return cb_getPageDir_Ljava_lang_String_;
		}

		/// <summary>
		/// It borrows the peer and the page id, then returns the override's `File` as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetPageDir_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageId)
		{
			global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pageId = JNIEnv.GetString (native_pageId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPageDir (pageId));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageStoreStrategy']/method[@name='getPageDir' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPageDir", "(Ljava/lang/String;)Ljava/io/File;", "GetGetPageDir_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.IO.File GetPageDir (string pageId)
		{
			const string __id = "getPageDir.(Ljava/lang/String;)Ljava/io/File;";
			// Only the id string needs a JNI reference; it is released in `finally` after the
			// call.
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pageId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Ownership of the returned directory reference passes to the managed `File`.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_pageId);
			}
		}
	}
}
