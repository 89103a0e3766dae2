/*
 * Binds a Java result object that holds a Document, a list of Page objects and a File. Each
 * read-only property calls the matching Java getter through the shared _members and wraps what it
 * returns. Each property also has an n_ entry point and a cached delegate, so Java calls on a
 * managed subclass land in its override. The public constructor builds a new Java instance from
 * the three values, while the protected one wraps an existing Java reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='DocumentProcessingResult']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/DocumentProcessingResult", DoNotGenerateAcw=true)]
	public class DocumentProcessingResult : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/DocumentProcessingResult", typeof (DocumentProcessingResult));

		internal static IntPtr class_ref {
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

		protected DocumentProcessingResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Nothing is cached on the managed side: every read of Document makes a fresh JNI call.
		/// </summary>
		public virtual unsafe global::Net.Lanmeno.Snap.Entity.Document Document {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='DocumentProcessingResult']/method[@name='getDocument' and count(parameter)=0]"
			[Register ("getDocument", "()Lnet/lanmeno/snap/entity/Document;", "GetGetDocumentHandler")]
			get {
				const string __id = "getDocument.()Lnet/lanmeno/snap/entity/Document;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the wrapper to release; a Java null
				// yields null.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		#pragma warning disable 0169
		static Delegate GetGetDocumentHandler ()
		{
			// The delegate is made on first request and kept in cb_getDocument for later requests.
			if (cb_getDocument == null)
				cb_getDocument = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDocument);
			return cb_getDocument;
		}

		static IntPtr n_GetDocument (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Process.DocumentProcessingResult __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.DocumentProcessingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference for the Java caller, or IntPtr.Zero when the override
			// returns null.
			return JNIEnv.ToLocalJniHandle (__this.Document);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the cached getDocument callback delegate; it stays null until
		/// GetGetDocumentHandler first runs.
		/// </summary>
		static Delegate cb_getDocument;
		public virtual unsafe global::Java.IO.File DocumentFile {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='DocumentProcessingResult']/method[@name='getDocumentFile' and count(parameter)=0]"
			[Register ("getDocumentFile", "()Ljava/io/File;", "GetGetDocumentFileHandler")]
			get {
				const string __id = "getDocumentFile.()Ljava/io/File;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		#pragma warning disable 0169
		static Delegate GetGetDocumentFileHandler ()
		{
			if (cb_getDocumentFile == null)
				cb_getDocumentFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDocumentFile);
			return cb_getDocumentFile;
		}

		static IntPtr n_GetDocumentFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Process.DocumentProcessingResult __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.DocumentProcessingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DocumentFile);
		}
#pragma warning restore 0169

		static Delegate cb_getDocumentFile;
		/// <summary>
		/// The Java List is wrapped as IList&lt;Page&gt; instead of being read into a managed
		/// array, so element access goes through JNI.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> Pages {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='DocumentProcessingResult']/method[@name='getPages' and count(parameter)=0]"
			[Register ("getPages", "()Ljava/util/List;", "GetGetPagesHandler")]
			get {
				const string __id = "getPages.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		#pragma warning disable 0169
		static Delegate GetGetPagesHandler ()
		{
			if (cb_getPages == null)
				cb_getPages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPages);
			return cb_getPages;
		}

		static IntPtr n_GetPages (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Process.DocumentProcessingResult __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.DocumentProcessingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the IList<Page> returned by the override into a Java List local reference
			// for the caller.
			return global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.ToLocalJniHandle (__this.Pages);
		}
#pragma warning restore 0169

		static Delegate cb_getPages;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='DocumentProcessingResult']/constructor[@name='DocumentProcessingResult' and count(parameter)=3 and parameter[1][@type='net.lanmeno.snap.entity.Document'] and parameter[2][@type='java.util.List&lt;net.lanmeno.snap.entity.Page&gt;'] and parameter[3][@type='java.io.File']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/entity/Document;Ljava/util/List;Ljava/io/File;)V", "")]
		public unsafe DocumentProcessingResult (global::Net.Lanmeno.Snap.Entity.Document document, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> pages, global::Java.IO.File documentFile) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object and is now making its managed
			// peer; running the Java constructor again would build a second object, so the method
			// returns.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lnet/lanmeno/snap/entity/Document;Ljava/util/List;Ljava/io/File;)V";
			// Made before the try so the finally can delete it; document and documentFile reuse
			// their existing handles, and IntPtr.Zero is sent for null.
			IntPtr native_pages = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.ToLocalJniHandle (pages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((document == null) ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
				__args [1] = new JniArgumentValue (native_pages);
				__args [2] = new JniArgumentValue ((documentFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) documentFile).Handle);
				// StartCreateInstance uses the runtime type. For this exact class it builds the
				// Java object at once. For a managed subclass it allocates the subclass's Java
				// object, which FinishCreateInstance then constructs after SetHandle has bound
				// this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pages);
				// KeepAlive holds the managed arguments until here, because __args carries only
				// their raw handles and a collection during the call could release them.
				global::System.GC.KeepAlive (document);
				global::System.GC.KeepAlive (pages);
				global::System.GC.KeepAlive (documentFile);
			}
		}

	}
}
