/*
 * Lets managed code call a Java object that implements TextRecognition through the
 * ITextRecognition interface. WithPDF and WithoutPDF turn their managed page list and language set
 * into temporary Java List and Set references. They then invoke the Java method found on the
 * object's runtime class, wrap the returned TextRecognizer and delete the temporary references.
 * The n_ methods run the same two calls in the other direction, when Java calls into a managed
 * implementation. Every method lookup uses class_ref, which the constructor stores.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process {
	[global::Android.Runtime.RegisterAttribute ("net/lanmeno/snap/process/TextRecognition", DoNotGenerateAcw=true)]
	internal class ITextRecognitionInvoker : Java.Lang.Object, ITextRecognition {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/TextRecognition", typeof (ITextRecognitionInvoker));
		/// <summary>
		/// Global reference to the runtime class of the wrapped object. Method IDs are resolved
		/// against it, and ThresholdClass reports it.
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

		public static ITextRecognition GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ITextRecognition> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the actual Java class when the handle is not an
		/// instance of TextRecognition. Otherwise it returns the handle unchanged for the base
		/// constructor.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.process.TextRecognition"));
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
		/// The local reference from GetObjectClass is turned into a global one and then deleted.
		/// This keeps class_ref usable after this call returns, and no local reference slot stays
		/// held.
		/// </summary>
		public ITextRecognitionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_withPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_WithPDF only on the first request and hands back the same
		/// static instance afterwards.
		/// </summary>
		static Delegate GetWithPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_Handler ()
		{
			if (cb_withPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_ == null)
				cb_withPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_);
			return cb_withPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_;
		}

		/// <summary>
		/// Entry point when Java calls withPDF on a managed implementation. Every argument is
		/// wrapped with DoNotTransfer, so the references the Java caller passed stay owned by that
		/// caller. The managed result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_WithPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Net.Lanmeno.Snap.Process.ITextRecognition __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.ITextRecognition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Document p0 = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> p1 = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> p2 = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithPDF (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for withPDF. It is looked up lazily per instance because it is resolved
		/// against this instance's class_ref.
		/// </summary>
		IntPtr id_withPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_;
		public unsafe global::Net.Lanmeno.Snap.Process.TextRecognizer WithPDF (global::Net.Lanmeno.Snap.Entity.Document p0, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> p1, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> p2)
		{
			if (id_withPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_ == IntPtr.Zero)
				id_withPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "withPDF", "(Lnet/lanmeno/snap/entity/Document;Ljava/util/List;Ljava/util/Set;)Lnet/lanmeno/snap/process/TextRecognizer;");
			// Both collections become new local references that this method owns and deletes after
			// the call.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.ToLocalJniHandle (p1);
			IntPtr native_p2 = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (p2);
			JValue* __args = stackalloc JValue [3];
			// The document is passed by its existing handle, or as a Java null when p0 is null, so
			// it needs no cleanup here.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// The result is wrapped with TransferLocalRef, so the wrapper takes over the returned
			// local reference. This happens before the argument references are deleted.
			global::Net.Lanmeno.Snap.Process.TextRecognizer __ret = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.TextRecognizer> (JNIEnv.CallObjectMethod  (Handle, id_withPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Built lazily by its handler getter and reused afterwards, like the withPDF delegate.
		/// </summary>
		static Delegate cb_withoutPDF_Ljava_util_List_Ljava_util_Set_;
#pragma warning disable 0169
		static Delegate GetWithoutPDF_Ljava_util_List_Ljava_util_Set_Handler ()
		{
			if (cb_withoutPDF_Ljava_util_List_Ljava_util_Set_ == null)
				cb_withoutPDF_Ljava_util_List_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WithoutPDF_Ljava_util_List_Ljava_util_Set_);
			return cb_withoutPDF_Ljava_util_List_Ljava_util_Set_;
		}

		/// <summary>
		/// Mirror of n_WithPDF for withoutPDF, with the page list and language set as the only
		/// arguments. The caller keeps ownership of both references.
		/// </summary>
		static IntPtr n_WithoutPDF_Ljava_util_List_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Lanmeno.Snap.Process.ITextRecognition __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.ITextRecognition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> p0 = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> p1 = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithoutPDF (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for withoutPDF, resolved on the first call against class_ref and cached for
		/// this instance.
		/// </summary>
		IntPtr id_withoutPDF_Ljava_util_List_Ljava_util_Set_;
		public unsafe global::Net.Lanmeno.Snap.Process.TextRecognizer WithoutPDF (global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> p0, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> p1)
		{
			if (id_withoutPDF_Ljava_util_List_Ljava_util_Set_ == IntPtr.Zero)
				id_withoutPDF_Ljava_util_List_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "withoutPDF", "(Ljava/util/List;Ljava/util/Set;)Lnet/lanmeno/snap/process/TextRecognizer;");
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// Follows the same order as WithPDF: wrap the returned TextRecognizer first, then
			// delete the two temporary collection references.
			global::Net.Lanmeno.Snap.Process.TextRecognizer __ret = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.TextRecognizer> (JNIEnv.CallObjectMethod  (Handle, id_withoutPDF_Ljava_util_List_Ljava_util_Set_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

	}
}
