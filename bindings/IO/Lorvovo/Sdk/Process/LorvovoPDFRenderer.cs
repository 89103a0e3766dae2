/*
 * Wraps a Java PDF renderer so managed code can build it from seven collaborators and ask it to
 * turn either a list of image URIs or a list of page objects into a PDF file. Every call goes
 * through the static _members table, which finds the Java class by its JNI name and resolves the
 * constructor and methods by their JNI signature strings. The constructor creates the Java
 * instance and binds its handle to this wrapper. Each render method copies the managed list into a
 * temporary Java list, calls the Java method, wraps the returned java.io.File and then frees the
 * temporary list.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Process {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type; it only
	/// mirrors a Java class that already exists.
	/// </summary>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/LorvovoPDFRenderer", DoNotGenerateAcw=true)]
	public sealed class LorvovoPDFRenderer : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Process.IPDFRenderer {

		/// <summary>
		/// Raw JNI class handle, read from _members, so it is usable only after the static _members
		/// field has been initialized.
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
		/// Together with ThresholdType, reports the Java class and managed type this wrapper binds,
		/// which the Java.Lang.Object base uses when deciding how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// this wrapper takes over the passed reference.
		/// </summary>
		internal LorvovoPDFRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='LorvovoPDFRenderer']/constructor[@name='LorvovoPDFRenderer' and count(parameter)=7 and parameter[1][@type='android.content.Context'] and parameter[2][@type='net.lanmeno.snap.process.draft.DocumentDraftExtractor'] and parameter[3][@type='net.lanmeno.snap.persistence.PageFactory'] and parameter[4][@type='net.lanmeno.snap.process.DocumentProcessor'] and parameter[5][@type='io.lorvovo.sdk.persistence.PageFileStorage'] and parameter[6][@type='net.lanmeno.snap.persistence.cleanup.Cleaner'] and parameter[7][@type='io.lorvovo.sap.SapManager']]"
		[Register (".ctor", "(Landroid/content/Context;Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;Lnet/lanmeno/snap/persistence/PageFactory;Lnet/lanmeno/snap/process/DocumentProcessor;Lio/lorvovo/sdk/persistence/PageFileStorage;Lnet/lanmeno/snap/persistence/cleanup/Cleaner;Lio/lorvovo/sap/SapManager;)V", "")]
		public unsafe LorvovoPDFRenderer (global::Android.Content.Context context, global::Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor documentDraftExtractor, global::Net.Lanmeno.Snap.Persistence.PageFactory pageFactory, global::Net.Lanmeno.Snap.Process.DocumentProcessor documentProcessor, global::IO.Lorvovo.Sdk.Persistence.PageFileStorage pageFileStorage, global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner cleaner, global::IO.Lorvovo.Sap.SapManager sapManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;Lnet/lanmeno/snap/persistence/PageFactory;Lnet/lanmeno/snap/process/DocumentProcessor;Lio/lorvovo/sdk/persistence/PageFileStorage;Lnet/lanmeno/snap/persistence/cleanup/Cleaner;Lio/lorvovo/sap/SapManager;)V";
			var __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue (context);
			// The extractor is typed as an interface, so it is cast to Java.Lang.Object to reach
			// its handle; a null argument becomes a null JNI reference.
			__args [1] = new JniArgumentValue ((documentDraftExtractor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) documentDraftExtractor).Handle);
			__args [2] = new JniArgumentValue (pageFactory);
			__args [3] = new JniArgumentValue (documentProcessor);
			__args [4] = new JniArgumentValue (pageFileStorage);
			__args [5] = new JniArgumentValue (cleaner);
			__args [6] = new JniArgumentValue (sapManager);
			// StartCreateInstance produces the Java instance, SetHandle binds it here and takes
			// over its local reference, and FinishCreateInstance completes any construction step
			// left pending, so the wrapper is bound before construction finishes.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Each KeepAlive holds an argument's wrapper until after the JNI calls, so the
			// collector cannot finalize it and release its Java reference while the constructor
			// still uses it.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (documentDraftExtractor);
			global::System.GC.KeepAlive (pageFactory);
			global::System.GC.KeepAlive (documentProcessor);
			global::System.GC.KeepAlive (pageFileStorage);
			global::System.GC.KeepAlive (cleaner);
			global::System.GC.KeepAlive (sapManager);
		}

		/// <summary>
		/// Resolves the Java class by its JNI name and caches method lookups; every member of this
		/// type goes through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("io/lorvovo/sdk/process/LorvovoPDFRenderer", typeof (LorvovoPDFRenderer));

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='LorvovoPDFRenderer']/method[@name='renderDocumentFromImages' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;android.net.Uri&gt;'] and parameter[2][@type='io.lorvovo.sdk.process.PDFPageSize']]"
		[Register ("renderDocumentFromImages", "(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;)Ljava/io/File;", "")]
		public unsafe global::Java.IO.File RenderDocumentFromImages (global::System.Collections.Generic.IList<global::Android.Net.Uri> imageFileUris, global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize)
		{
			const string __id = "renderDocumentFromImages.(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;)Ljava/io/File;";
			// Copies the managed list into a new Java list and returns a local reference that this
			// method owns, which is why it is deleted in finally.
			IntPtr native_imageFileUris = global::Android.Runtime.JavaList<global::Android.Net.Uri>.ToLocalJniHandle (imageFileUris);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_imageFileUris);
				__args [1] = new JniArgumentValue (pageSize);
				// Dispatches on the Java object itself, so the Java class's own implementation of
				// the interface method runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the File wrapper, so the
				// caller owns it; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (imageFileUris);
				global::System.GC.KeepAlive (pageSize);
				// Runs whether the call returns or throws, so repeated calls do not pile up local
				// references.
				JNIEnv.DeleteLocalRef (native_imageFileUris);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='LorvovoPDFRenderer']/method[@name='renderDocumentFromPages' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;io.lorvovo.sdk.persistence.Page&gt;'] and parameter[2][@type='io.lorvovo.sdk.process.PDFPageSize']]"
		[Register ("renderDocumentFromPages", "(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;)Ljava/io/File;", "")]
		public unsafe global::Java.IO.File RenderDocumentFromPages (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages, global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize)
		{
			const string __id = "renderDocumentFromPages.(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;)Ljava/io/File;";
			// Same steps as the image overload, except that each list element is a page object
			// rather than a URI.
			IntPtr native_pages = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.ToLocalJniHandle (pages);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pages);
				__args [1] = new JniArgumentValue (pageSize);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (pages);
				global::System.GC.KeepAlive (pageSize);
				JNIEnv.DeleteLocalRef (native_pages);
			}
		}

	}
}
