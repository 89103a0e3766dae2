/*
 * Binds a Java processor that turns a DocumentDraft into a DocumentProcessingResult.
 * ProcessDocument sends the draft's handle to the Java processDocument method and wraps the
 * result. The n_ entry point carries Java calls into a managed override and returns its result as
 * a local reference. The only constructor wraps an existing Java reference, so instances come from
 * Java or from a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='DocumentProcessor']"
	[Register ("net/lanmeno/snap/process/DocumentProcessor", DoNotGenerateAcw=true)]
	public class DocumentProcessor : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/DocumentProcessor", typeof (DocumentProcessor));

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

		protected DocumentProcessor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_processDocument_Lnet_lanmeno_snap_process_util_DocumentDraft_;
#pragma warning disable 0169
		static Delegate GetProcessDocument_Lnet_lanmeno_snap_process_util_DocumentDraft_Handler ()
		{
			// The delegate is made on first request and reused for every later one.
			if (cb_processDocument_Lnet_lanmeno_snap_process_util_DocumentDraft_ == null)
				cb_processDocument_Lnet_lanmeno_snap_process_util_DocumentDraft_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ProcessDocument_Lnet_lanmeno_snap_process_util_DocumentDraft_);
			return cb_processDocument_Lnet_lanmeno_snap_process_util_DocumentDraft_;
		}

		static IntPtr n_ProcessDocument_Lnet_lanmeno_snap_process_util_DocumentDraft_ (IntPtr jnienv, IntPtr native__this, IntPtr native_documentDraft)
		{
			global::Net.Lanmeno.Snap.Process.DocumentProcessor __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.DocumentProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The draft handle is borrowed from the Java caller, so the wrapper does not take
			// ownership; a null handle gives a null draft.
			global::Net.Lanmeno.Snap.Process.Util.DocumentDraft documentDraft = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Util.DocumentDraft> (native_documentDraft, JniHandleOwnership.DoNotTransfer);
			// The result returned by the override goes back as a new local reference, or
			// IntPtr.Zero for null.
			return JNIEnv.ToLocalJniHandle (__this.ProcessDocument (documentDraft));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='DocumentProcessor']/method[@name='processDocument' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.process.util.DocumentDraft']]"
		[Register ("processDocument", "(Lnet/lanmeno/snap/process/util/DocumentDraft;)Lnet/lanmeno/snap/process/DocumentProcessingResult;", "GetProcessDocument_Lnet_lanmeno_snap_process_util_DocumentDraft_Handler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Process.DocumentProcessingResult ProcessDocument (global::Net.Lanmeno.Snap.Process.Util.DocumentDraft documentDraft)
		{
			const string __id = "processDocument.(Lnet/lanmeno/snap/process/util/DocumentDraft;)Lnet/lanmeno/snap/process/DocumentProcessingResult;";
			// No local reference is made for the argument, so the finally block only has to keep
			// documentDraft alive until the Java call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null draft is sent to Java as null; no check happens on this side.
				__args [0] = new JniArgumentValue ((documentDraft == null) ? IntPtr.Zero : ((global::Java.Lang.Object) documentDraft).Handle);
				// For a managed subclass the call is nonvirtual, so base.ProcessDocument in an
				// override reaches Java rather than recursing.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.DocumentProcessingResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (documentDraft);
			}
		}
	}
}
