/*
 * Exposes one static Java helper that takes a string name and returns a string. The managed string
 * is converted to a Java string on the way in, and the Java result back to a managed string on the
 * way out. The constructor only creates a Java object; GetMimeByName needs no instance.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Util.Thread {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util.thread']/class[@name='MimeUtils']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/thread/MimeUtils", DoNotGenerateAcw=true)]
	public class MimeUtils : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/thread/MimeUtils", typeof (MimeUtils));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MimeUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.util.thread']/class[@name='MimeUtils']/constructor[@name='MimeUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MimeUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.thread']/class[@name='MimeUtils']/method[@name='getMimeByName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getMimeByName", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetMimeByName (string name)
		{
			// NewString makes a Java copy of name and returns a local reference that this method
			// must release.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getMimeByName.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString copies the Java result into a managed string and releases the result's
				// local reference; a Java null comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the argument's local reference is never
				// left behind in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}
	}
}
