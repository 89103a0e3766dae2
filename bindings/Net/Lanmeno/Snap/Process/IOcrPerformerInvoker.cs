/*
 * Wraps a Java object that implements the OcrPerformer interface so managed code can call it as
 * IOcrPerformer. The constructor checks the object's type and keeps a global reference to its
 * runtime class. Recognize looks up the Java method on that class once, calls it and wraps the
 * returned OcrResult. n_Recognize handles the other direction, when Java calls recognize on a
 * managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process {
	[global::Android.Runtime.RegisterAttribute ("net/lanmeno/snap/process/OcrPerformer", DoNotGenerateAcw=true)]
	internal class IOcrPerformerInvoker : Java.Lang.Object, IOcrPerformer {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/OcrPerformer", typeof (IOcrPerformerInvoker));
		/// <summary>
		/// Global reference to the runtime class of the wrapped object. It is set in the
		/// constructor, used for method lookup and ThresholdClass, and released in Dispose.
		/// </summary>
		nint class_ref;

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IOcrPerformer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IOcrPerformer> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.process.OcrPerformer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete keeps a repeated Dispose from deleting the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base call, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer is bound. The class's local reference is made
		/// global because local references stop being valid once the current native frame returns.
		/// </summary>
		public IOcrPerformerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_recognize;
#pragma warning disable 0169
		static Delegate GetRecognizeHandler ()
		{
			if (cb_recognize == null)
				cb_recognize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Recognize);
			return cb_recognize;
		}

		static IntPtr n_Recognize (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Process.IOcrPerformer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.IOcrPerformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Recognize ());
		}
#pragma warning restore 0169

		IntPtr id_recognize;
		public global::Net.Lanmeno.Snap.Process.OcrResult Recognize ()
		{
			if (id_recognize == IntPtr.Zero)
				id_recognize = JNIEnv.GetMethodID (class_ref, "recognize", "()Lnet/lanmeno/snap/process/OcrResult;");
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.OcrResult> (JNIEnv.CallObjectMethod  (Handle, id_recognize), JniHandleOwnership.TransferLocalRef);
		}

	}
}
