/*
 * Lets C# create a Java OCR performer from eight collaborators and run its recognize method, and
 * lets Java call back into a managed override. The constructor turns the language set and the page
 * list into Java collections and passes all arguments as JNI handles, with null sent as a zero
 * handle. It then creates the Java object, and afterwards frees the temporary references and keeps
 * the arguments alive. Recognize is dispatched virtually, and the handler named in its Register
 * attribute binds Java's recognize to n_Recognize.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Net.Lanmeno.Snap.Intelligence {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='SandwichingPdfOcrPerformer']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/intelligence/SandwichingPdfOcrPerformer", DoNotGenerateAcw=true)]
	public class SandwichingPdfOcrPerformer : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Process.IOcrPerformer {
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
		/// Protected so that managed subclasses can also be wrapped around an existing Java
		/// reference; transfer decides ownership of that reference.
		/// </summary>
		protected SandwichingPdfOcrPerformer (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='SandwichingPdfOcrPerformer']/constructor[@name='SandwichingPdfOcrPerformer' and count(parameter)=8 and parameter[1][@type='io.lorvovo.sap.SapManager'] and parameter[2][@type='net.lanmeno.snap.intelligence.OcrPdfRenderer'] and parameter[3][@type='java.util.Set&lt;net.lanmeno.snap.entity.Language&gt;'] and parameter[4][@type='net.lanmeno.snap.persistence.DocumentStoreStrategy'] and parameter[5][@type='net.lanmeno.snap.process.compose.SimpleComposer'] and parameter[6][@type='net.lanmeno.snap.intelligence.OcrSettings'] and parameter[7][@type='net.lanmeno.snap.entity.Document'] and parameter[8][@type='java.util.List&lt;net.lanmeno.snap.entity.Page&gt;']]"
		[Register (".ctor", "(Lio/lorvovo/sap/SapManager;Lnet/lanmeno/snap/intelligence/OcrPdfRenderer;Ljava/util/Set;Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Lnet/lanmeno/snap/process/compose/SimpleComposer;Lnet/lanmeno/snap/intelligence/OcrSettings;Lnet/lanmeno/snap/entity/Document;Ljava/util/List;)V", "")]
		public unsafe SandwichingPdfOcrPerformer (global::IO.Lorvovo.Sap.SapManager sapManager, global::Net.Lanmeno.Snap.Intelligence.OcrPdfRenderer pdfRenderer, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages, global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy documentStoreStrategy, global::Net.Lanmeno.Snap.Process.Compose.SimpleComposer simpleComposer, global::Net.Lanmeno.Snap.Intelligence.OcrSettings config, global::Net.Lanmeno.Snap.Entity.Document document, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> pages) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, so the wrapper never gets a
			// second peer.
			if (Handle != IntPtr.Zero)
				return;

			// These local references are created before the try block and deleted in finally, so
			// they are released whether or not construction throws.
			var native_languages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (languages);
			var native_pages = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.ToLocalJniHandle (pages);
		try {
			// There are eight slots, and their order must match the JNI signature exactly:
			// renderer second, set third, list last.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			// A null managed argument becomes IntPtr.Zero, which Java sees as null.
			__args [0] = new JniArgumentValue ((sapManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sapManager).Handle);
			__args [1] = new JniArgumentValue ((pdfRenderer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pdfRenderer).Handle);
			__args [2] = new JniArgumentValue (native_languages);
			__args [3] = new JniArgumentValue ((documentStoreStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) documentStoreStrategy).Handle);
			__args [4] = new JniArgumentValue ((simpleComposer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) simpleComposer).Handle);
			__args [5] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			__args [6] = new JniArgumentValue ((document == null) ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
			__args [7] = new JniArgumentValue (native_pages);
			// The same signature string has to be passed to both StartCreateInstance and
			// FinishCreateInstance and must match the Register attribute above. SetHandle takes
			// over the new object between these two calls.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sap/SapManager;Lnet/lanmeno/snap/intelligence/OcrPdfRenderer;Ljava/util/Set;Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Lnet/lanmeno/snap/process/compose/SimpleComposer;Lnet/lanmeno/snap/intelligence/OcrSettings;Lnet/lanmeno/snap/entity/Document;Ljava/util/List;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sap/SapManager;Lnet/lanmeno/snap/intelligence/OcrPdfRenderer;Ljava/util/Set;Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Lnet/lanmeno/snap/process/compose/SimpleComposer;Lnet/lanmeno/snap/intelligence/OcrSettings;Lnet/lanmeno/snap/entity/Document;Ljava/util/List;)V", this, __args);
		} finally {
			// Local references take slots in a limited table, so they are freed here even when the
			// constructor throws.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_languages);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pages);
			// Only raw handles were passed, so these calls keep the managed wrappers from being
			// collected, and their Java references from being released, until the JNI call has
			// returned.
			global::System.GC.KeepAlive (sapManager);
			global::System.GC.KeepAlive (pdfRenderer);
			global::System.GC.KeepAlive (languages);
			global::System.GC.KeepAlive (documentStoreStrategy);
			global::System.GC.KeepAlive (simpleComposer);
			global::System.GC.KeepAlive (config);
			global::System.GC.KeepAlive (document);
			global::System.GC.KeepAlive (pages);
		}
		}

		/// <summary>
		/// Holds the native-callable delegate once it has been created, so later registrations
		/// reuse it.
		/// </summary>
		static Delegate cb_recognize;
#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this only through the name in the Register attribute on Recognize,
		/// which is why the unused-member warning is turned off.
		/// </summary>
		static Delegate GetRecognizeHandler ()
		{
			if (cb_recognize == null)
				cb_recognize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Recognize);
			return cb_recognize;
		}

		/// <summary>
		/// Called from Java: native__this is the Java object, and DoNotTransfer leaves that
		/// reference with the caller.
		/// </summary>
		static IntPtr n_Recognize (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Intelligence.SandwichingPdfOcrPerformer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.SandwichingPdfOcrPerformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed Recognize, which may be a subclass override, and hands Java a new
			// local reference to the result. A null result is returned to Java as a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Recognize ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='SandwichingPdfOcrPerformer']/method[@name='recognize' and count(parameter)=0]"
		[Register ("recognize", "()Lnet/lanmeno/snap/process/OcrResult;", "GetRecognizeHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Process.OcrResult Recognize ()
		{
			const string __id = "recognize.()Lnet/lanmeno/snap/process/OcrResult;";
			// Virtual dispatch lets Java overrides run. When the runtime type is a managed
			// subclass, Java.Interop makes a non-virtual call instead, so base.Recognize() from an
			// override does not loop back through n_Recognize.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.OcrResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Resolves the constructor and recognize against this Java class name, which must match
		/// the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/intelligence/SandwichingPdfOcrPerformer", typeof (SandwichingPdfOcrPerformer));
	}
}
