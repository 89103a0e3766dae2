/*
 * Lets C# create a Java OCR performer from seven collaborators and run its recognize method, and
 * lets Java call back into a managed override. The constructor turns the language set and the page
 * list into Java collections and passes the other arguments as JNI handles, with null sent as a
 * zero handle. It then creates the Java object and releases the temporaries in finally. Recognize
 * and n_Recognize form a pair: C# calls go to Java, and Java calls to recognize on a managed
 * subclass come back through n_Recognize.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Net.Lanmeno.Snap.Intelligence {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='SimpleOcrPerformer']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/intelligence/SimpleOcrPerformer", DoNotGenerateAcw=true)]
	public class SimpleOcrPerformer : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Process.IOcrPerformer {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Runtime entry point for wrapping an existing Java reference, and it stays protected so
		/// that subclasses can use it.
		/// </summary>
		protected SimpleOcrPerformer (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='SimpleOcrPerformer']/constructor[@name='SimpleOcrPerformer' and count(parameter)=7 and parameter[1][@type='io.lorvovo.sap.SapManager'] and parameter[2][@type='java.util.Set&lt;net.lanmeno.snap.entity.Language&gt;'] and parameter[3][@type='net.lanmeno.snap.persistence.BlobStoreStrategy'] and parameter[4][@type='net.lanmeno.snap.persistence.PageStoreStrategy'] and parameter[5][@type='net.lanmeno.snap.intelligence.OcrSettings'] and parameter[6][@type='net.lanmeno.snap.intelligence.OcrPdfRenderer.BitmapBinarizer'] and parameter[7][@type='java.util.List&lt;net.lanmeno.snap.entity.Page&gt;']]"
		[Register (".ctor", "(Lio/lorvovo/sap/SapManager;Ljava/util/Set;Lnet/lanmeno/snap/persistence/BlobStoreStrategy;Lnet/lanmeno/snap/persistence/PageStoreStrategy;Lnet/lanmeno/snap/intelligence/OcrSettings;Lnet/lanmeno/snap/intelligence/OcrPdfRenderer$BitmapBinarizer;Ljava/util/List;)V", "")]
		public unsafe SimpleOcrPerformer (global::IO.Lorvovo.Sap.SapManager sapManager, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages, global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy blobStoreStrategy, global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy pageStoreStrategy, global::Net.Lanmeno.Snap.Intelligence.OcrSettings ocrSettings, global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer.IBitmapBinarizer bitmapBinarizer, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> pages) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves an already attached Java object in place, so construction never runs twice
			// for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Java-side set and list handles for the two collection arguments. They stay valid
			// until the DeleteLocalRef calls in finally.
			var native_languages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (languages);
			var native_pages = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.ToLocalJniHandle (pages);
		try {
			// There are seven slots, filled in signature order, with the bitmap binarizer in the
			// sixth slot and the pages list last.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue ((sapManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sapManager).Handle);
			__args [1] = new JniArgumentValue (native_languages);
			__args [2] = new JniArgumentValue ((blobStoreStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blobStoreStrategy).Handle);
			__args [3] = new JniArgumentValue ((pageStoreStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pageStoreStrategy).Handle);
			__args [4] = new JniArgumentValue ((ocrSettings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ocrSettings).Handle);
			// bitmapBinarizer is an interface type, so it is cast to Java.Lang.Object to reach its
			// Handle. A null binarizer is passed as a zero handle.
			__args [5] = new JniArgumentValue ((bitmapBinarizer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmapBinarizer).Handle);
			__args [6] = new JniArgumentValue (native_pages);
			// Two-phase creation: StartCreateInstance makes the Java object, SetHandle attaches it
			// to this wrapper, and FinishCreateInstance completes the constructor with the same
			// arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sap/SapManager;Ljava/util/Set;Lnet/lanmeno/snap/persistence/BlobStoreStrategy;Lnet/lanmeno/snap/persistence/PageStoreStrategy;Lnet/lanmeno/snap/intelligence/OcrSettings;Lnet/lanmeno/snap/intelligence/OcrPdfRenderer$BitmapBinarizer;Ljava/util/List;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sap/SapManager;Ljava/util/Set;Lnet/lanmeno/snap/persistence/BlobStoreStrategy;Lnet/lanmeno/snap/persistence/PageStoreStrategy;Lnet/lanmeno/snap/intelligence/OcrSettings;Lnet/lanmeno/snap/intelligence/OcrPdfRenderer$BitmapBinarizer;Ljava/util/List;)V", this, __args);
		} finally {
			// Frees both local references on every path, including when the Java constructor
			// throws.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_languages);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pages);
			// The arguments were passed only as raw IntPtr values, so without these calls the
			// collector could finalize a wrapper while Java is still using its handle.
			global::System.GC.KeepAlive (sapManager);
			global::System.GC.KeepAlive (languages);
			global::System.GC.KeepAlive (blobStoreStrategy);
			global::System.GC.KeepAlive (pageStoreStrategy);
			global::System.GC.KeepAlive (ocrSettings);
			global::System.GC.KeepAlive (bitmapBinarizer);
			global::System.GC.KeepAlive (pages);
		}
		}

		/// <summary>
		/// Cached delegate that native registration of recognize reuses after the first request.
		/// </summary>
		static Delegate cb_recognize;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use, wrapped by JNINativeWrapper so that exceptions are
		/// handled at the boundary between Java and managed code.
		/// </summary>
		static Delegate GetRecognizeHandler ()
		{
			if (cb_recognize == null)
				cb_recognize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Recognize);
			return cb_recognize;
		}

		/// <summary>
		/// Entry point for Java calls to recognize. It looks up the managed peer without taking
		/// ownership of native__this.
		/// </summary>
		static IntPtr n_Recognize (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Intelligence.SimpleOcrPerformer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.SimpleOcrPerformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference that the Java caller owns, and a null
			// result becomes Java null.
			return JNIEnv.ToLocalJniHandle (__this.Recognize ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='SimpleOcrPerformer']/method[@name='recognize' and count(parameter)=0]"
		[Register ("recognize", "()Lnet/lanmeno/snap/process/OcrResult;", "GetRecognizeHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Process.OcrResult Recognize ()
		{
			const string __id = "recognize.()Lnet/lanmeno/snap/process/OcrResult;";
			// The id joins the Java name and the signature. With virtual dispatch, a Java
			// subclass's recognize runs when this wraps one.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Takes over the returned local reference and yields the OcrResult peer, or null if
			// Java returned null.
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.OcrResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binds this wrapper to its Java class. Method ids such as recognize's are resolved by
		/// name and signature on first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/intelligence/SimpleOcrPerformer", typeof (SimpleOcrPerformer));
	}
}
