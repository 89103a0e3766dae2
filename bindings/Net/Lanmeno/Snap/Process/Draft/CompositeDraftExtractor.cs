/*
 * Wraps the Java class CompositeDraftExtractor, which is built from one
 * CombinedDocumentDraftExtractor and one MultipleDocumentsDraftExtractor. The constructor passes
 * the Java handles of both extractors to the Java constructor. Extract sends a SnappingDraft to
 * the Java extract method and returns its DocumentDraft array as managed objects. Which inner
 * extractor handles a draft, and how their results combine, is decided in Java, not here.
 */
using System;
using Android.Runtime;
using Net.Lanmeno.Snap.Entity;
using Net.Lanmeno.Snap.Process.Util;

namespace Net.Lanmeno.Snap.Process.Draft {
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/draft/CompositeDraftExtractor", DoNotGenerateAcw=true)]
	public class CompositeDraftExtractor : global::Java.Lang.Object, IDocumentDraftExtractor {
		/// <summary>
		/// Holds the JNI class reference and the method and constructor lookups for this Java type,
		/// shared by all instances.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/draft/CompositeDraftExtractor", typeof (CompositeDraftExtractor));

		/// <summary>
		/// Lazily created callback delegate. It stays null until Java first needs to dispatch
		/// extract to a managed override.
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
		/// The runtime uses this to wrap a Java instance that already exists, instead of creating a
		/// new one.
		/// </summary>
		protected CompositeDraftExtractor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

				[global::Android.Runtime.RegisterAttribute (".ctor", "(Lnet/lanmeno/snap/process/draft/CombinedDocumentDraftExtractor;Lnet/lanmeno/snap/process/draft/MultipleDocumentsDraftExtractor;)V", "")]
		public unsafe CompositeDraftExtractor (Net.Lanmeno.Snap.Process.Draft.CombinedDocumentDraftExtractor combinedDocumentDraftExtractor, Net.Lanmeno.Snap.Process.Draft.MultipleDocumentsDraftExtractor multipleDocumentsDraftExtractor)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a Java peer is already attached, as happens when a managed
			// subclass is activated from Java.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lnet/lanmeno/snap/process/draft/CombinedDocumentDraftExtractor;Lnet/lanmeno/snap/process/draft/MultipleDocumentsDraftExtractor;)V";
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			// A null extractor is sent as a zero handle, so Java receives null for that parameter.
			__args [0] = new Java.Interop.JniArgumentValue ((combinedDocumentDraftExtractor == null) ? IntPtr.Zero : combinedDocumentDraftExtractor.Handle);
			__args [1] = new Java.Interop.JniArgumentValue ((multipleDocumentsDraftExtractor == null) ? IntPtr.Zero : multipleDocumentsDraftExtractor.Handle);
			// StartCreateInstance allocates the Java object and returns a local reference.
			// SetHandle takes that reference over, and FinishCreateInstance then runs the Java
			// constructor with the same arguments.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance (__id, GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps both extractor wrappers alive until the Java constructor has returned, so
			// their handles stay valid for the whole call.
			GC.KeepAlive (combinedDocumentDraftExtractor);
			GC.KeepAlive (multipleDocumentsDraftExtractor);
		}

		static Delegate GetExtract_Lnet_lanmeno_snap_entity_SnappingDraft_Handler ()
		{
			if (cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_ == null)
				cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Extract_Lnet_lanmeno_snap_entity_SnappingDraft_));
			return cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_;
		}

		/// <summary>
		/// Entry point from Java into a managed override. It maps both raw handles to managed peers
		/// without owning them, calls Extract, and copies the result into a new Java array for the
		/// caller.
		/// </summary>
		static IntPtr n_Extract_Lnet_lanmeno_snap_entity_SnappingDraft_ (IntPtr jnienv, IntPtr native__this, IntPtr native_draft)
		{
			var __this = global::Java.Lang.Object.GetObject<CompositeDraftExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var draft = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.SnappingDraft> (native_draft, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Extract (draft));
		}

		[global::Android.Runtime.RegisterAttribute ("extract", "(Lnet/lanmeno/snap/entity/SnappingDraft;)[Lnet/lanmeno/snap/process/util/DocumentDraft;", "GetExtract_Lnet_lanmeno_snap_entity_SnappingDraft_Handler")]
		public unsafe virtual Net.Lanmeno.Snap.Process.Util.DocumentDraft [] Extract (Net.Lanmeno.Snap.Entity.SnappingDraft draft)
		{
			const string __id = "extract.(Lnet/lanmeno/snap/entity/SnappingDraft;)[Lnet/lanmeno/snap/process/util/DocumentDraft;";
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue ((draft == null) ? IntPtr.Zero : draft.Handle);
			// Dispatches virtually, so a Java subclass's extract runs if the object is one.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Copies the returned Java array into a managed DocumentDraft array and frees the
			// local reference.
			var __ret = (Net.Lanmeno.Snap.Process.Util.DocumentDraft []) Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Net.Lanmeno.Snap.Process.Util.DocumentDraft));
			GC.KeepAlive (draft);
			return __ret;
		}
	}
}
