/*
 * Lets managed code construct and drive a Java class that renders document pages with OCR, and
 * lets Java call back into managed implementations. The public constructor hands a context, three
 * store strategies and a bitmap binarizer to the Java constructor. StartRender turns a document, a
 * page array, a language collection and settings into JNI arguments and wraps the returned Java
 * object as an IRenderIterator. Each nested interface has an invoker class that forwards calls to
 * a Java object through method IDs cached against that object's class. The static n_ methods carry
 * calls the other way: Java reaches them through delegates returned by the Get...Handler methods
 * named in the Register attributes, and they forward to the managed peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Intelligence {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is emitted for this type, because the
	/// Java class named here already exists and is bound as it stands.
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/intelligence/OcrPdfRenderer", DoNotGenerateAcw=true)]
	public class OcrPdfRenderer : global::Java.Lang.Object {

		/// <summary>
		/// Holds the delegate that Java uses to call an overriding StartRender; it is created on
		/// the first request and then reused.
		/// </summary>
		static Delegate cb_startRender_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Ljava_util_Collection_Lnet_lanmeno_snap_intelligence_OcrSettings_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the exact name given as the connector in StartRender's
		/// Register attribute, so renaming it breaks the link for managed subclasses that override
		/// StartRender.
		/// </summary>
		static Delegate GetStartRender_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Ljava_util_Collection_Lnet_lanmeno_snap_intelligence_OcrSettings_Handler ()
		{
			if (cb_startRender_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Ljava_util_Collection_Lnet_lanmeno_snap_intelligence_OcrSettings_ == null)
				cb_startRender_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Ljava_util_Collection_Lnet_lanmeno_snap_intelligence_OcrSettings_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_StartRender_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Ljava_util_Collection_Lnet_lanmeno_snap_intelligence_OcrSettings_);
			return cb_startRender_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Ljava_util_Collection_Lnet_lanmeno_snap_intelligence_OcrSettings_;
		}

		/// <summary>
		/// Java enters here when a managed subclass overrides startRender. Every incoming handle is
		/// wrapped with DoNotTransfer because the references stay owned by the Java caller.
		/// </summary>
		static IntPtr n_StartRender_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Ljava_util_Collection_Lnet_lanmeno_snap_intelligence_OcrSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document, IntPtr native_pages, IntPtr native_languages, IntPtr native_ocrSettings)
		{
			global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Lanmeno.Snap.Entity.Document? document = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (native_document, JniHandleOwnership.DoNotTransfer);
			// GetArray fills a new managed array with the Java array's elements, so changes to it
			// do not reach Java until they are copied back below.
			global::Net.Lanmeno.Snap.Entity.Page?[]? pages = (global::Net.Lanmeno.Snap.Entity.Page?[]?) global::Android.Runtime.JNIEnv.GetArray (native_pages, JniHandleOwnership.DoNotTransfer, typeof (global::Net.Lanmeno.Snap.Entity.Page));
			global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language>? languages = global::Android.Runtime.JavaCollection<global::Net.Lanmeno.Snap.Entity.Language>.FromJniHandle (native_languages, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Intelligence.OcrSettings? ocrSettings = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrSettings> (native_ocrSettings, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators only silence nullable warnings; a null from Java still
			// arrives as null. The result becomes a new local reference that Java receives as the
			// return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.StartRender (document!, pages!, languages!, ocrSettings!));
			// Writes the managed array back into the caller's Java array so that elements the
			// override replaced are visible to Java; this is skipped when Java passed null.
			if (pages != null)
				JNIEnv.CopyArray (pages, native_pages);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by every instance; it resolves and caches the Java class and the method and
		/// constructor IDs looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/intelligence/OcrPdfRenderer", typeof (global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The base Object uses this class handle and ThresholdType to tell this bound type apart
		/// from managed subclasses of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>Creates an instance of the Java Type whose corresponding JNI peer this managed instance is.</summary>
		/// <param name="javaReference">The JNI peer object reference for the new instance.</param>
		/// <param name="transfer">Whether to transfer the reference ownership or not.</param>
		protected OcrPdfRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Marshals each argument as its Java handle, or IntPtr.Zero for null, which Java receives
		/// as null.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Lnet/lanmeno/snap/persistence/PageStoreStrategy;Lnet/lanmeno/snap/persistence/BlobStoreStrategy;Lnet/lanmeno/snap/intelligence/OcrPdfRenderer$BitmapBinarizer;)V", "")]
		public unsafe OcrPdfRenderer (global::Android.Content.Context? context, global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy? documentStoreStrategy, global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy? pageStoreStrategy, global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy? blobStoreStrategy, global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IBitmapBinarizer? bitmapBinarizer) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object and is activating this managed
			// peer; creating a second Java object here would leave one of the two unused.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Lnet/lanmeno/snap/persistence/PageStoreStrategy;Lnet/lanmeno/snap/persistence/BlobStoreStrategy;Lnet/lanmeno/snap/intelligence/OcrPdfRenderer$BitmapBinarizer;)V";
			// Argument order must match the parameter order in the __id signature, since JNI
			// matches arguments by position.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (documentStoreStrategy == null ? IntPtr.Zero : ((global::Java.Lang.Object) documentStoreStrategy).Handle);
			__args [2] = new JniArgumentValue (pageStoreStrategy == null ? IntPtr.Zero : ((global::Java.Lang.Object) pageStoreStrategy).Handle);
			__args [3] = new JniArgumentValue (blobStoreStrategy == null ? IntPtr.Zero : ((global::Java.Lang.Object) blobStoreStrategy).Handle);
			__args [4] = new JniArgumentValue (bitmapBinarizer == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmapBinarizer).Handle);
			// StartCreateInstance is given the runtime type so that a managed subclass gets its
			// own Java class; SetHandle then takes ownership of the new local reference, and
			// FinishCreateInstance runs the Java constructor with the same arguments. The three
			// steps must run in this order.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps each argument's wrapper reachable until the constructor call has returned, so
			// the GC cannot collect a wrapper and release its handle while Java may still be using
			// it.
			GC.KeepAlive (context);
			GC.KeepAlive (documentStoreStrategy);
			GC.KeepAlive (pageStoreStrategy);
			GC.KeepAlive (blobStoreStrategy);
			GC.KeepAlive (bitmapBinarizer);
		}

		/// <summary>
		/// The third argument names the handler method that Java uses when a managed subclass
		/// overrides this method.
		/// </summary>
		[Register ("startRender", "(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;Ljava/util/Collection;Lnet/lanmeno/snap/intelligence/OcrSettings;)Lnet/lanmeno/snap/intelligence/OcrPdfRenderer$RenderIterator;", "GetStartRender_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Ljava_util_Collection_Lnet_lanmeno_snap_intelligence_OcrSettings_Handler")]
		public unsafe virtual global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator? StartRender (global::Net.Lanmeno.Snap.Entity.Document? document, global::Net.Lanmeno.Snap.Entity.Page?[]? pages, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language>? languages, global::Net.Lanmeno.Snap.Intelligence.OcrSettings? ocrSettings)
		{
			const string __id = "startRender.(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;Ljava/util/Collection;Lnet/lanmeno/snap/intelligence/OcrSettings;)Lnet/lanmeno/snap/intelligence/OcrPdfRenderer$RenderIterator;";
			// Both conversions create new Java objects held by local references; the finally block
			// releases them whether or not the call throws.
			var native_pages = JNIEnv.NewArray (pages);
			var native_languages = global::Android.Runtime.JavaCollection<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (languages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (document == null ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
				__args [1] = new JniArgumentValue (native_pages);
				__args [2] = new JniArgumentValue (native_languages);
				__args [3] = new JniArgumentValue (ocrSettings == null ? IntPtr.Zero : ocrSettings.Handle);
				// Resolves the Java method ID through _members on first use and calls it on this
				// object's handle.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper. A Java
				// object that has no managed peer yet is wrapped in IRenderIteratorInvoker, the
				// invoker named in IRenderIterator's Register attribute.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copying back makes element replacements done by the Java method visible in the
				// caller's managed array; the local reference is deleted only after the copy has
				// read it.
				if (pages != null) {
					JNIEnv.CopyArray (native_pages, pages);
					JNIEnv.DeleteLocalRef (native_pages);
				}
				JNIEnv.DeleteLocalRef (native_languages);
				// Keeps all arguments alive until the Java call and the copy-back have finished.
				GC.KeepAlive (document);
				GC.KeepAlive (pages);
				GC.KeepAlive (languages);
				GC.KeepAlive (ocrSettings);
			}
		}

		/// <summary>
		/// The third Register argument names the invoker that wraps Java implementations of this
		/// interface when they reach managed code.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/intelligence/OcrPdfRenderer$BitmapBinarizer", "", "Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IBitmapBinarizerInvoker")]
		public interface IBitmapBinarizer : global::Android.Runtime.IJavaObject
		{

			/// <summary>
			/// The connector string names both the invoker type and the assembly Lorvovo.OCR.API.
			/// Renaming either one stops Java from reaching managed implementations.
			/// </summary>
			[global::Android.Runtime.Register ("binarizeBitmap", "(Landroid/graphics/Bitmap;Z)Landroid/graphics/Bitmap;", "GetBinarizeBitmap_Landroid_graphics_Bitmap_ZHandler:Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IBitmapBinarizerInvoker, Lorvovo.OCR.API")]
			global::Android.Graphics.Bitmap? BinarizeBitmap (global::Android.Graphics.Bitmap? p0, bool p1);
		}

		/// <summary>
		/// Wraps a Java object implementing the binarizer interface so that managed code can call
		/// it through IBitmapBinarizer.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/intelligence/OcrPdfRenderer$BitmapBinarizer", DoNotGenerateAcw=true)]
		internal class IBitmapBinarizerInvoker : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IBitmapBinarizer {
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/intelligence/OcrPdfRenderer$BitmapBinarizer", typeof (IBitmapBinarizerInvoker));

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class, not to the interface;
			/// method IDs are looked up against it. Each invoker owns its own reference and
			/// releases it in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface's Java class, used only by Validate to check incoming handles.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Reports the wrapped object's own class rather than the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns an existing managed peer when there is one, and otherwise creates a wrapper
			/// according to the interface's Register attribute.
			/// </summary>
			public static new global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IBitmapBinarizer? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IBitmapBinarizer> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so an object that does not
			/// implement the Java interface causes an InvalidCastException naming both classes
			/// instead of producing a wrapper.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.intelligence.OcrPdfRenderer.BitmapBinarizer"));
				return handle;
			}

			/// <summary>
			/// Zeroing the field after deleting the global reference means a second Dispose does
			/// not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is valid only for the current JNI
			/// frame, so it is promoted to a global reference and the local one is freed right
			/// away.
			/// </summary>
			public IBitmapBinarizerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_binarizeBitmap_Landroid_graphics_Bitmap_Z;
#pragma warning disable 0169
			static Delegate GetBinarizeBitmap_Landroid_graphics_Bitmap_ZHandler ()
			{
				if (cb_binarizeBitmap_Landroid_graphics_Bitmap_Z == null)
					cb_binarizeBitmap_Landroid_graphics_Bitmap_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_BinarizeBitmap_Landroid_graphics_Bitmap_Z);
				return cb_binarizeBitmap_Landroid_graphics_Bitmap_Z;
			}

			/// <summary>
			/// Java enters here when a managed class implements the binarizer. The bool crosses JNI
			/// as a primitive, and the returned Bitmap becomes a new local reference, or a zero
			/// handle that Java sees as null.
			/// </summary>
			static IntPtr n_BinarizeBitmap_Landroid_graphics_Bitmap_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IBitmapBinarizer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IBitmapBinarizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Bitmap? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.BinarizeBitmap (p0, p1));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached per instance and looked up on the first call, against the class of the
			/// wrapped object.
			/// </summary>
			IntPtr id_binarizeBitmap_Landroid_graphics_Bitmap_Z;
			public unsafe global::Android.Graphics.Bitmap? BinarizeBitmap (global::Android.Graphics.Bitmap? p0, bool p1)
			{
				if (id_binarizeBitmap_Landroid_graphics_Bitmap_Z == IntPtr.Zero)
					id_binarizeBitmap_Landroid_graphics_Bitmap_Z = JNIEnv.GetMethodID (class_ref, "binarizeBitmap", "(Landroid/graphics/Bitmap;Z)Landroid/graphics/Bitmap;");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// TransferLocalRef passes ownership of the returned reference to the Bitmap
				// wrapper; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_binarizeBitmap_Landroid_graphics_Bitmap_Z, __args), JniHandleOwnership.TransferLocalRef);
			}

		}

		/// <summary>
		/// The iterator returned by StartRender. RenderNextPage is the step operation, and the
		/// getters expose the text, word, line and paragraph results and the most recently
		/// processed page and position.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/intelligence/OcrPdfRenderer$RenderIterator", "", "Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IRenderIteratorInvoker")]
		public interface IRenderIterator : global::Android.Runtime.IJavaObject
		{
			/// <summary>
			/// Each list getter returns OcrResultBlock items; the lists marshal as java.util.List.
			/// </summary>
			global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>? DetectedLines {
				[global::Android.Runtime.Register ("getDetectedLines", "()Ljava/util/List;", "GetGetDetectedLinesHandler:Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IRenderIteratorInvoker, Lorvovo.OCR.API")] get;
			}

			global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>? DetectedParagraphs {
				[global::Android.Runtime.Register ("getDetectedParagraphs", "()Ljava/util/List;", "GetGetDetectedParagraphsHandler:Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IRenderIteratorInvoker, Lorvovo.OCR.API")] get;
			}

			string? DetectedText {
				[global::Android.Runtime.Register ("getDetectedText", "()Ljava/lang/String;", "GetGetDetectedTextHandler:Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IRenderIteratorInvoker, Lorvovo.OCR.API")] get;
			}

			global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>? DetectedWords {
				[global::Android.Runtime.Register ("getDetectedWords", "()Ljava/util/List;", "GetGetDetectedWordsHandler:Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IRenderIteratorInvoker, Lorvovo.OCR.API")] get;
			}

			global::Net.Lanmeno.Snap.Entity.Page? LastProcessedPage {
				[global::Android.Runtime.Register ("getLastProcessedPage", "()Lnet/lanmeno/snap/entity/Page;", "GetGetLastProcessedPageHandler:Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IRenderIteratorInvoker, Lorvovo.OCR.API")] get;
			}

			int LastProcessedPosition {
				[global::Android.Runtime.Register ("getLastProcessedPosition", "()I", "GetGetLastProcessedPositionHandler:Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IRenderIteratorInvoker, Lorvovo.OCR.API")] get;
			}

			[global::Android.Runtime.Register ("recycle", "()V", "GetRecycleHandler:Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IRenderIteratorInvoker, Lorvovo.OCR.API")]
			void Recycle ();

			[global::Android.Runtime.Register ("renderNextPage", "()Z", "GetRenderNextPageHandler:Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer/IRenderIteratorInvoker, Lorvovo.OCR.API")]
			bool RenderNextPage ();
		}

		/// <summary>
		/// Wraps Java implementations of RenderIterator, using the same class-reference, validation
		/// and disposal scheme as the binarizer invoker.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/intelligence/OcrPdfRenderer$RenderIterator", DoNotGenerateAcw=true)]
		internal class IRenderIteratorInvoker : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator {
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/intelligence/OcrPdfRenderer$RenderIterator", typeof (IRenderIteratorInvoker));

			/// <summary>
			/// Global reference to this object's concrete class; it is released in Dispose and all
			/// method IDs below are resolved against it.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static new global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator> (handle, transfer);
			}

			/// <summary>
			/// Checks the handle against the RenderIterator interface class and throws
			/// InvalidCastException if the object does not implement it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.intelligence.OcrPdfRenderer.RenderIterator"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference so that the cached method IDs and
			/// ThresholdClass stay valid after the current JNI frame ends.
			/// </summary>
			public IRenderIteratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_getDetectedLines;
#pragma warning disable 0169
			static Delegate GetGetDetectedLinesHandler ()
			{
				if (cb_getDetectedLines == null)
					cb_getDetectedLines = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDetectedLines);
				return cb_getDetectedLines;
			}

			/// <summary>
			/// Converts the managed list into a new Java list held by a local reference that is
			/// handed to the Java caller.
			/// </summary>
			static IntPtr n_GetDetectedLines (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>.ToLocalJniHandle (__this.DetectedLines);
			}
#pragma warning restore 0169

			IntPtr id_getDetectedLines;
			public unsafe global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Process.OcrResultBlock> DetectedLines {
				get {
					if (id_getDetectedLines == IntPtr.Zero)
						id_getDetectedLines = JNIEnv.GetMethodID (class_ref, "getDetectedLines", "()Ljava/util/List;");
					// The result is a JavaList that reads the Java list through JNI; the
					// null-forgiving operator does not stop a null from Java coming back as null.
					return global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDetectedLines), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static Delegate cb_getDetectedParagraphs;
#pragma warning disable 0169
			static Delegate GetGetDetectedParagraphsHandler ()
			{
				if (cb_getDetectedParagraphs == null)
					cb_getDetectedParagraphs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDetectedParagraphs);
				return cb_getDetectedParagraphs;
			}

			static IntPtr n_GetDetectedParagraphs (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Paragraph results are returned to Java in the same way as lines: a new Java list
				// held by a local reference.
				return global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>.ToLocalJniHandle (__this.DetectedParagraphs);
			}
#pragma warning restore 0169

			IntPtr id_getDetectedParagraphs;
			public unsafe global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Process.OcrResultBlock> DetectedParagraphs {
				get {
					if (id_getDetectedParagraphs == IntPtr.Zero)
						id_getDetectedParagraphs = JNIEnv.GetMethodID (class_ref, "getDetectedParagraphs", "()Ljava/util/List;");
					return global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDetectedParagraphs), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static Delegate cb_getDetectedText;
#pragma warning disable 0169
			static Delegate GetGetDetectedTextHandler ()
			{
				if (cb_getDetectedText == null)
					cb_getDetectedText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDetectedText);
				return cb_getDetectedText;
			}

			static IntPtr n_GetDetectedText (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// NewString copies the managed text into a new Java string and returns a local
				// reference to it.
				return JNIEnv.NewString (__this.DetectedText);
			}
#pragma warning restore 0169

			IntPtr id_getDetectedText;
			public unsafe string DetectedText {
				get {
					if (id_getDetectedText == IntPtr.Zero)
						id_getDetectedText = JNIEnv.GetMethodID (class_ref, "getDetectedText", "()Ljava/lang/String;");
					// GetString copies the Java string into a managed string and releases the
					// transferred local reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDetectedText), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static Delegate cb_getDetectedWords;
#pragma warning disable 0169
			static Delegate GetGetDetectedWordsHandler ()
			{
				if (cb_getDetectedWords == null)
					cb_getDetectedWords = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDetectedWords);
				return cb_getDetectedWords;
			}

			static IntPtr n_GetDetectedWords (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>.ToLocalJniHandle (__this.DetectedWords);
			}
#pragma warning restore 0169

			IntPtr id_getDetectedWords;
			public unsafe global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Process.OcrResultBlock> DetectedWords {
				get {
					if (id_getDetectedWords == IntPtr.Zero)
						id_getDetectedWords = JNIEnv.GetMethodID (class_ref, "getDetectedWords", "()Ljava/util/List;");
					// Word results come back as a JavaList over the Java list, in the same way as
					// lines and paragraphs.
					return global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDetectedWords), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static Delegate cb_getLastProcessedPage;
#pragma warning disable 0169
			static Delegate GetGetLastProcessedPageHandler ()
			{
				if (cb_getLastProcessedPage == null)
					cb_getLastProcessedPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastProcessedPage);
				return cb_getLastProcessedPage;
			}

			static IntPtr n_GetLastProcessedPage (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The page object is passed to Java as a new local reference, or as a zero handle
				// when the page is null.
				return JNIEnv.ToLocalJniHandle (__this.LastProcessedPage);
			}
#pragma warning restore 0169

			IntPtr id_getLastProcessedPage;
			public unsafe global::Net.Lanmeno.Snap.Entity.Page? LastProcessedPage {
				get {
					if (id_getLastProcessedPage == IntPtr.Zero)
						id_getLastProcessedPage = JNIEnv.GetMethodID (class_ref, "getLastProcessedPage", "()Lnet/lanmeno/snap/entity/Page;");
					// Unlike the list getters, this property is declared nullable, so a null page
					// from Java is an expected result.
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (JNIEnv.CallObjectMethod  (Handle, id_getLastProcessedPage), JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getLastProcessedPosition;
#pragma warning disable 0169
			static Delegate GetGetLastProcessedPositionHandler ()
			{
				if (cb_getLastProcessedPosition == null)
					cb_getLastProcessedPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLastProcessedPosition);
				return cb_getLastProcessedPosition;
			}

			/// <summary>
			/// The position is a primitive int, so no references are created or released on either
			/// side.
			/// </summary>
			static int n_GetLastProcessedPosition (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.LastProcessedPosition;
			}
#pragma warning restore 0169

			IntPtr id_getLastProcessedPosition;
			public unsafe int LastProcessedPosition {
				get {
					if (id_getLastProcessedPosition == IntPtr.Zero)
						id_getLastProcessedPosition = JNIEnv.GetMethodID (class_ref, "getLastProcessedPosition", "()I");
					// The int comes straight back from CallIntMethod; no object conversion is
					// involved.
					return JNIEnv.CallIntMethod  (Handle, id_getLastProcessedPosition);
				}
			}

			static Delegate cb_recycle;
#pragma warning disable 0169
			static Delegate GetRecycleHandler ()
			{
				if (cb_recycle == null)
					cb_recycle = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Recycle);
				return cb_recycle;
			}

			/// <summary>
			/// Forwards a Java call to recycle to the managed implementation; there is no return
			/// value to marshal.
			/// </summary>
			static void n_Recycle (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Recycle ();
			}
#pragma warning restore 0169

			IntPtr id_recycle;
			public unsafe void Recycle ()
			{
				if (id_recycle == IntPtr.Zero)
					id_recycle = JNIEnv.GetMethodID (class_ref, "recycle", "()V");
				// Invokes the Java recycle method through the method ID cached on the first call.
				JNIEnv.CallVoidMethod  (Handle, id_recycle);
			}

			static Delegate cb_renderNextPage;
#pragma warning disable 0169
			static Delegate GetRenderNextPageHandler ()
			{
				if (cb_renderNextPage == null)
					cb_renderNextPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RenderNextPage);
				return cb_renderNextPage;
			}

			/// <summary>
			/// Forwards a Java call to renderNextPage to the managed implementation and returns its
			/// bool directly to Java.
			/// </summary>
			static bool n_RenderNextPage (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IRenderIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.RenderNextPage ();
			}
#pragma warning restore 0169

			IntPtr id_renderNextPage;
			public unsafe bool RenderNextPage ()
			{
				if (id_renderNextPage == IntPtr.Zero)
					id_renderNextPage = JNIEnv.GetMethodID (class_ref, "renderNextPage", "()Z");
				// Returns the Java boolean result as it is; this is the only step operation the
				// iterator exposes.
				return JNIEnv.CallBooleanMethod (Handle, id_renderNextPage);
			}

		}

	}
}
