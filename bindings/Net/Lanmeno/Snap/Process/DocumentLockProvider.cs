/*
 * Binds a Java class that hands out a ReentrantReadWriteLock for a document id string. GetLock
 * sends the id to Java getLock and wraps the lock it returns. n_GetLock_Ljava_lang_String_ carries
 * Java calls into a managed override of GetLock. Both directions use the shared _members to find
 * the Java method by its signature.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='DocumentLockProvider']"
	[Register ("net/lanmeno/snap/process/DocumentLockProvider", DoNotGenerateAcw=true)]
	public class DocumentLockProvider : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/DocumentLockProvider", typeof (DocumentLockProvider));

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

		protected DocumentLockProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getLock_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetLock_Ljava_lang_String_Handler ()
		{
			// The delegate is made on first request and reused after that; CreateDelegate wraps
			// n_GetLock_Ljava_lang_String_ so a managed exception is reported back across JNI.
			if (cb_getLock_Ljava_lang_String_ == null)
				cb_getLock_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLock_Ljava_lang_String_);
			return cb_getLock_Ljava_lang_String_;
		}

		static IntPtr n_GetLock_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_documentId)
		{
			// Both handles are borrowed from the Java caller, hence DoNotTransfer; the lock goes
			// back as a new local reference, or IntPtr.Zero for null.
			global::Net.Lanmeno.Snap.Process.DocumentLockProvider __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.DocumentLockProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string documentId = JNIEnv.GetString (native_documentId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetLock (documentId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='DocumentLockProvider']/method[@name='getLock' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getLock", "(Ljava/lang/String;)Ljava/util/concurrent/locks/ReentrantReadWriteLock;", "GetGetLock_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Util.Concurrent.Locks.ReentrantReadWriteLock GetLock (string documentId)
		{
			const string __id = "getLock.(Ljava/lang/String;)Ljava/util/concurrent/locks/ReentrantReadWriteLock;";
			// This is a JNI local reference owned by this method, and the finally block deletes it
			// even when the Java call throws.
			IntPtr native_documentId = JNIEnv.NewString (documentId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_documentId);
				// For a managed subclass this call is made nonvirtually, so base.GetLock inside an
				// override reaches the Java code instead of looping back into the override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper to release; a
				// Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Locks.ReentrantReadWriteLock> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_documentId);
			}
		}

	}
}
