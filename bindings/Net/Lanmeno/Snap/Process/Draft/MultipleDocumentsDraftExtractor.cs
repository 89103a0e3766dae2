/*
 * Binds the Java class MultipleDocumentsDraftExtractor, an IDocumentDraftExtractor. An instance
 * comes either from a constructor that takes shared preferences or from the static ForJpeg and
 * ForPdf factories. Managed calls to Extract pass the SnappingDraft handle to Java and convert the
 * returned Java array back into DocumentDraft objects. Calls from Java into a managed subclass
 * come back through the cached callback delegate.
 */
using System;
using Android.Content;
using Android.Runtime;
using Net.Lanmeno.Snap.Entity;
using Net.Lanmeno.Snap.Process.Util;

namespace Net.Lanmeno.Snap.Process.Draft {
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/draft/MultipleDocumentsDraftExtractor", DoNotGenerateAcw=true)]
	public class MultipleDocumentsDraftExtractor : global::Java.Lang.Object, IDocumentDraftExtractor {
		/// <summary>
		/// Shared JNI peer data for this Java type. It is used for instance calls, constructor
		/// calls and the two static factory calls.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/draft/MultipleDocumentsDraftExtractor", typeof (MultipleDocumentsDraftExtractor));

		/// <summary>
		/// Cached delegate for the Java-to-managed extract callback, built on first request.
		/// </summary>
		static Delegate cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used when the runtime wraps a Java instance it already holds, such as the objects
		/// returned by the factories below.
		/// </summary>
		protected MultipleDocumentsDraftExtractor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/SharedPreferences;)V", "")]
		public unsafe MultipleDocumentsDraftExtractor (Android.Content.ISharedPreferences sharedPreferences)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer exists, so the Java constructor must
			// not run again.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/SharedPreferences;)V";
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			// Null preferences are passed as a zero handle, which Java sees as null.
			__args [0] = new Java.Interop.JniArgumentValue ((sharedPreferences == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sharedPreferences).Handle);
			// Allocation and constructor invocation are split into two steps. This keeps the
			// handle attached to this wrapper before the Java constructor body runs.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance (__id, GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the preferences wrapper reachable until the Java constructor call has
			// finished.
			global::System.GC.KeepAlive (sharedPreferences);
		}

		static Delegate GetExtract_Lnet_lanmeno_snap_entity_SnappingDraft_Handler ()
		{
			if (cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_ == null)
				cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Extract_Lnet_lanmeno_snap_entity_SnappingDraft_));
			return cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_;
		}

		/// <summary>
		/// Called by Java when extract is dispatched to a managed subclass. It resolves this and
		/// the draft to managed peers without owning their references. It then returns the managed
		/// result as a newly created Java array.
		/// </summary>
		static IntPtr n_Extract_Lnet_lanmeno_snap_entity_SnappingDraft_ (IntPtr jnienv, IntPtr native__this, IntPtr native_draft)
		{
			var __this = global::Java.Lang.Object.GetObject<MultipleDocumentsDraftExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var draft = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.SnappingDraft> (native_draft, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Extract (draft));
		}

		[global::Android.Runtime.RegisterAttribute ("extract", "(Lnet/lanmeno/snap/entity/SnappingDraft;)[Lnet/lanmeno/snap/process/util/DocumentDraft;", "GetExtract_Lnet_lanmeno_snap_entity_SnappingDraft_Handler")]
		public unsafe virtual Net.Lanmeno.Snap.Process.Util.DocumentDraft [] Extract (Net.Lanmeno.Snap.Entity.SnappingDraft draft)
		{
			const string __id = "extract.(Lnet/lanmeno/snap/entity/SnappingDraft;)[Lnet/lanmeno/snap/process/util/DocumentDraft;";
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue ((draft == null) ? IntPtr.Zero : draft.Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned local reference is handed to GetArray, which copies the elements and
			// frees it.
			var __ret = (Net.Lanmeno.Snap.Process.Util.DocumentDraft []) Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Net.Lanmeno.Snap.Process.Util.DocumentDraft));
			global::System.GC.KeepAlive (draft);
			return __ret;
		}

		[global::Android.Runtime.Register ("forJpeg", "()Lnet/lanmeno/snap/process/draft/MultipleDocumentsDraftExtractor;", "")]
		public static unsafe MultipleDocumentsDraftExtractor ForJpeg ()
		{
			// Calls the static Java factory with no arguments.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("forJpeg.()Lnet/lanmeno/snap/process/draft/MultipleDocumentsDraftExtractor;", null);
			// Wraps the returned object. TransferLocalRef lets the wrapper take over and manage
			// the returned local reference.
			return global::Java.Lang.Object.GetObject<MultipleDocumentsDraftExtractor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("forPdf", "()Lnet/lanmeno/snap/process/draft/MultipleDocumentsDraftExtractor;", "")]
		public static unsafe MultipleDocumentsDraftExtractor ForPdf()
		{
			// Same pattern as ForJpeg, but calls the Java forPdf factory.
			var __rm = _members.StaticMethods.InvokeObjectMethod("forPdf.()Lnet/lanmeno/snap/process/draft/MultipleDocumentsDraftExtractor;", null);
			return global::Java.Lang.Object.GetObject<MultipleDocumentsDraftExtractor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
