/*
 * Lets managed code create and call the Java class
 * net.lanmeno.snap.process.draft.CombinedDocumentDraftExtractor, which turns a SnappingDraft into
 * an array of DocumentDraft through the IDocumentDraftExtractor contract. The public constructor
 * passes a document store strategy and shared preferences to the Java constructor. Extract
 * forwards each call over JNI and converts the returned Java array into managed DocumentDraft
 * objects. The static callback pair lets Java reach an Extract override in a managed subclass. The
 * extraction itself runs in Java; this class only marshals arguments and results.
 */
using System;
using Android.Content;
using Android.Runtime;
using Net.Lanmeno.Snap.Entity;
using Net.Lanmeno.Snap.Persistence;
using Net.Lanmeno.Snap.Process.Util;

namespace Net.Lanmeno.Snap.Process.Draft {
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/draft/CombinedDocumentDraftExtractor", DoNotGenerateAcw=true)]
	public class CombinedDocumentDraftExtractor : global::Java.Lang.Object, IDocumentDraftExtractor {
		/// <summary>
		/// Caches the JNI class and member lookups for this Java type. Every property, constructor
		/// call and Extract invocation below resolves through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/draft/CombinedDocumentDraftExtractor", typeof (CombinedDocumentDraftExtractor));

		/// <summary>
		/// Set on first use by the handler getter and reused afterwards, so the native-to-managed
		/// delegate is built once per type.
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
		/// The runtime uses this to wrap an existing Java instance. The transfer flag decides
		/// whether the wrapper takes over the reference it is given.
		/// </summary>
		protected CombinedDocumentDraftExtractor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Landroid/content/SharedPreferences;)V", "")]
		public unsafe CombinedDocumentDraftExtractor (Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy documentStoreStrategy, Android.Content.ISharedPreferences sharedPreferences)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists, for example when Java
			// created a managed subclass. In that case the wrapper must not create a second
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Landroid/content/SharedPreferences;)V";
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			// A null argument is sent as a zero handle, which Java receives as null.
			__args [0] = new Java.Interop.JniArgumentValue ((documentStoreStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) documentStoreStrategy).Handle);
			__args [1] = new Java.Interop.JniArgumentValue ((sharedPreferences == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sharedPreferences).Handle);
			SetHandle (
					_members.InstanceMethods.StartCreateInstance (__id, GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps both managed arguments reachable until the JNI constructor call has returned,
			// so their Java references are not released during the call.
			global::System.GC.KeepAlive (documentStoreStrategy);
			global::System.GC.KeepAlive (sharedPreferences);
		}

		static Delegate GetExtract_Lnet_lanmeno_snap_entity_SnappingDraft_Handler ()
		{
			if (cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_ == null)
				cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Extract_Lnet_lanmeno_snap_entity_SnappingDraft_));
			return cb_extract_Lnet_lanmeno_snap_entity_SnappingDraft_;
		}

		/// <summary>
		/// Runs when Java calls extract on an instance backed by a managed subclass. It looks up
		/// the managed peers for this and for the draft without taking ownership of either
		/// reference. It then calls the virtual Extract and copies the result into a new Java
		/// array.
		/// </summary>
		static IntPtr n_Extract_Lnet_lanmeno_snap_entity_SnappingDraft_ (IntPtr jnienv, IntPtr native__this, IntPtr native_draft)
		{
			var __this = global::Java.Lang.Object.GetObject<CombinedDocumentDraftExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			// With TransferLocalRef, the conversion frees the returned local reference after
			// copying its elements into the managed array.
			var __ret = (Net.Lanmeno.Snap.Process.Util.DocumentDraft []) Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Net.Lanmeno.Snap.Process.Util.DocumentDraft));
			global::System.GC.KeepAlive (draft);
			return __ret;
		}
	}
}
