/*
 * Presents any Java object that implements net.lanmeno.snap.process.draft.DocumentDraftExtractor
 * as a managed IDocumentDraftExtractor. The constructor first checks the handle's type, then keeps
 * a global reference to the object's runtime class. Extract uses that class to look up and cache
 * the extract method ID before calling it over JNI. Dispose releases the class reference. The
 * static GetObject maps a raw handle to the interface through the runtime's peer lookup.
 */
using System;
using Android.Runtime;
using Net.Lanmeno.Snap.Entity;
using Net.Lanmeno.Snap.Process.Util;

namespace Net.Lanmeno.Snap.Process.Draft {
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/draft/DocumentDraftExtractor", DoNotGenerateAcw=true)]
	internal class IDocumentDraftExtractorInvoker : global::Java.Lang.Object, IDocumentDraftExtractor {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/draft/DocumentDraftExtractor", typeof (IDocumentDraftExtractorInvoker));

		static Delegate cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_;
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped instance, not the interface.
		/// It backs ThresholdClass and the method ID lookup, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Zero until the first Extract call resolves it, then reused for the life of this wrapper.
		/// </summary>
		IntPtr id_extract_Lnet_lanmeno_snap_entity_SnappingDraft_;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IDocumentDraftExtractor GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDocumentDraftExtractor> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException, naming the actual Java class, when the handle does not
			// implement the interface. Because it runs inside the base constructor call, the check
			// happens before the handle is stored.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.process.draft.DocumentDraftExtractor"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference and zeroes the field, so a repeated Dispose does
			// not delete it a second time.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDocumentDraftExtractorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it stays
			// valid beyond the current JNI frame, and the local reference is then dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate GetExtract_Lnet_lanmeno_snap_entity_SnappingDraft_Handler ()
		{
			if (cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_ == null)
				cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Extract_Lnet_lanmeno_snap_entity_SnappingDraft_));
			return cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_;
		}

		static IntPtr n_Extract_Lnet_lanmeno_snap_entity_SnappingDraft_ (IntPtr jnienv, IntPtr native__this, IntPtr native_draft)
		{
			var __this = global::Java.Lang.Object.GetObject<IDocumentDraftExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var draft = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.SnappingDraft> (native_draft, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Extract (draft));
		}

		public unsafe Net.Lanmeno.Snap.Process.Util.DocumentDraft[] Extract(Net.Lanmeno.Snap.Entity.SnappingDraft draft)
		{
			// The ID is resolved against the instance's own class, so it matches the
			// implementation actually being invoked.
			if (id_extract_Lnet_lanmeno_snap_entity_SnappingDraft_ == IntPtr.Zero) {
				id_extract_Lnet_lanmeno_snap_entity_SnappingDraft_ = JNIEnv.GetMethodID(class_ref, "extract", "(Lnet/lanmeno/snap/entity/SnappingDraft;)[Lnet/lanmeno/snap/process/util/DocumentDraft;");
			}
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue((draft == null) ? IntPtr.Zero : ((global::Java.Lang.Object)draft).Handle);
			Net.Lanmeno.Snap.Process.Util.DocumentDraft[] __rsval;
			// CallObjectMethod returns a local reference to the Java array. GetArray copies its
			// elements into a managed array and frees that reference.
			__rsval = (Net.Lanmeno.Snap.Process.Util.DocumentDraft[]) JNIEnv.GetArray(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_extract_Lnet_lanmeno_snap_entity_SnappingDraft_, __args), JniHandleOwnership.TransferLocalRef, typeof (Net.Lanmeno.Snap.Process.Util.DocumentDraft));
			return __rsval;
		}

	}
}
