/*
 * Exposes a Java class to managed code through JNI. Each public method sends its call to the Java
 * method with the same JNI name and signature, then wraps the returned object, collection or
 * boolean as a managed value. The constructor creates the Java instance from three arguments and
 * binds this wrapper to it. Each method also has a static callback path (handler getter, cached
 * delegate, n_ method) so Java can reach a managed override and get its result back as a JNI local
 * reference. Every path goes through the shared _members table, which looks up members by the
 * name-and-signature strings, so those strings must match the Java class exactly.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Blob {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is emitted for this type itself,
	/// because the Java class already exists; the Register name is the JNI class path that _members
	/// resolves.
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/blob/BlobFactory", DoNotGenerateAcw=true)]
	public class BlobFactory : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance and static member here; method IDs are looked up through it by
		/// the "name.signature" strings used in each method, and typeof(BlobFactory) tells it which
		/// managed type declares these members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/blob/BlobFactory", typeof (BlobFactory));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer type held in _members rather than
		/// looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table lets the Java.Lang.Object base class and the JNI helpers find
		/// this class's members for any instance, including instances of managed subclasses.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks the Java class and managed type that own these
		/// bindings, so the runtime can tell whether an instance is this exact type or a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper; transfer states
		/// whether the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected BlobFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/constructor[@name='BlobFactory' and count(parameter)=3 and parameter[1][@type='net.lanmeno.snap.persistence.BlobStoreStrategy'] and parameter[2][@type='net.lanmeno.snap.connectivity.BlobsStorage'] and parameter[3][@type='android.content.res.AssetManager']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/persistence/BlobStoreStrategy;Lnet/lanmeno/snap/connectivity/BlobsStorage;Landroid/content/res/AssetManager;)V", "")]
		public unsafe BlobFactory (global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy blobStoreStrategy, global::Net.Lanmeno.Snap.Connectivity.BlobsStorage blobsStorage, global::Android.Content.Res.AssetManager assetManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means the Java object already exists, for example when Java
			// created it and the runtime is activating the managed peer, so creating a second Java
			// instance must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// JNI constructor signature taking the strategy, storage and asset manager in that
			// order; it must match both the Register attribute and the Java constructor, or the
			// lookup fails at run time.
			const string __id = "(Lnet/lanmeno/snap/persistence/BlobStoreStrategy;Lnet/lanmeno/snap/connectivity/BlobsStorage;Landroid/content/res/AssetManager;)V";
			try {
				// Three stack slots, one per constructor parameter, live only for this call, so no
				// heap allocation is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument is passed to Java as a null reference (IntPtr.Zero) instead of
				// throwing, so any null checks belong to the Java constructor; the cast to
				// Java.Lang.Object is what exposes the Handle.
				__args [0] = new JniArgumentValue ((blobStoreStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blobStoreStrategy).Handle);
				__args [1] = new JniArgumentValue ((blobsStorage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blobsStorage).Handle);
				__args [2] = new JniArgumentValue ((assetManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) assetManager).Handle);
				// Allocates the Java object first; passing GetType() lets a managed subclass be
				// created against its own Java type rather than the base class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The wrapper takes over the local reference returned by the allocation, so no
				// separate delete is needed; this must happen before FinishCreateInstance, which
				// needs a valid Handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the already-allocated object with the same
				// arguments; if it throws, the finally block still runs.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the three argument wrappers alive until the Java call returns; otherwise
				// the collector could finalize them mid-call and release the handles placed in
				// __args.
				GC.KeepAlive (blobStoreStrategy);
				GC.KeepAlive (blobsStorage);
				GC.KeepAlive (assetManager);
			}
		}

		/// <summary>
		/// Holds the marshalling delegate after its first creation so the runtime reuses one
		/// instance; keeping it in a static field also stops it from being collected while Java can
		/// still call it.
		/// </summary>
		static Delegate cb_bankDataBlob;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on BankDataBlob; the runtime calls
		/// it when a managed subclass overrides that method, so Java calls get routed to
		/// n_BankDataBlob.
		/// </summary>
		static Delegate GetBankDataBlobHandler ()
		{
			if (cb_bankDataBlob == null)
				cb_bankDataBlob = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BankDataBlob);
			return cb_bankDataBlob;
		}

		/// <summary>
		/// Entry point for Java calls into a managed override; jnienv is the calling thread's JNI
		/// environment and native__this is the Java object that received the call.
		/// </summary>
		static IntPtr n_BankDataBlob (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to this is owned by the Java caller; the wrapper
			// found or created here must not delete it.
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed method through virtual dispatch, so an override is what Java sees,
			// and hands the result back as a new local reference that Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.BankDataBlob ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='bankDataBlob' and count(parameter)=0]"
		[Register ("bankDataBlob", "()Lnet/lanmeno/snap/entity/Blob;", "GetBankDataBlobHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Entity.Blob BankDataBlob ()
		{
			// Key for the method lookup in _members: Java method name, a dot, then its JNI
			// signature with no parameters and a Blob return.
			const string __id = "bankDataBlob.()Lnet/lanmeno/snap/entity/Blob;";
			try {
				// Virtual invocation runs the Java override when the Java object is a subclass;
				// when the managed instance is a managed subclass, the library calls the Java
				// implementation nonvirtually, so base.BankDataBlob() from an override does not
				// loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the returned wrapper take over the local reference from
				// the call, so the reference is not leaked on each call.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Same pattern as the bank-data callback: caches the delegate for the
		/// barcodeScannerModelBlob callback.
		/// </summary>
		static Delegate cb_barcodeScannerModelBlob;
#pragma warning disable 0169
		static Delegate GetBarcodeScannerModelBlobHandler ()
		{
			if (cb_barcodeScannerModelBlob == null)
				cb_barcodeScannerModelBlob = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BarcodeScannerModelBlob);
			return cb_barcodeScannerModelBlob;
		}

		static IntPtr n_BarcodeScannerModelBlob (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BarcodeScannerModelBlob ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='barcodeScannerModelBlob' and count(parameter)=0]"
		[Register ("barcodeScannerModelBlob", "()Lnet/lanmeno/snap/entity/Blob;", "GetBarcodeScannerModelBlobHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Entity.Blob BarcodeScannerModelBlob ()
		{
			const string __id = "barcodeScannerModelBlob.()Lnet/lanmeno/snap/entity/Blob;";
			try {
				// Nonvirtual or virtual dispatch is chosen the same way as in BankDataBlob; only
				// the method key differs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate that lets Java call a managed override of
		/// ChequeDigitRecognitionModelBlob.
		/// </summary>
		static Delegate cb_chequeDigitRecognitionModelBlob;
#pragma warning disable 0169
		static Delegate GetChequeDigitRecognitionModelBlobHandler ()
		{
			if (cb_chequeDigitRecognitionModelBlob == null)
				cb_chequeDigitRecognitionModelBlob = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ChequeDigitRecognitionModelBlob);
			return cb_chequeDigitRecognitionModelBlob;
		}

		static IntPtr n_ChequeDigitRecognitionModelBlob (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ChequeDigitRecognitionModelBlob ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='chequeDigitRecognitionModelBlob' and count(parameter)=0]"
		[Register ("chequeDigitRecognitionModelBlob", "()Lnet/lanmeno/snap/entity/Blob;", "GetChequeDigitRecognitionModelBlobHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Entity.Blob ChequeDigitRecognitionModelBlob ()
		{
			const string __id = "chequeDigitRecognitionModelBlob.()Lnet/lanmeno/snap/entity/Blob;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java Blob is wrapped with ownership of the local reference, as in the other
				// single-Blob methods.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for the collection-returning DcFormModelsBlobs; its signature is still
		/// IntPtr-to-IntPtr because a collection travels as one Java object reference.
		/// </summary>
		static Delegate cb_dcFormModelsBlobs;
#pragma warning disable 0169
		static Delegate GetDcFormModelsBlobsHandler ()
		{
			if (cb_dcFormModelsBlobs == null)
				cb_dcFormModelsBlobs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DcFormModelsBlobs);
			return cb_dcFormModelsBlobs;
		}

		static IntPtr n_DcFormModelsBlobs (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaCollection<Blob>.ToLocalJniHandle turns whatever ICollection the override
			// returns into a Java Collection reference, so a plain managed list is also accepted.
			return JavaCollection<global::Net.Lanmeno.Snap.Entity.Blob>.ToLocalJniHandle (__this.DcFormModelsBlobs ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='dcFormModelsBlobs' and count(parameter)=0]"
		[Register ("dcFormModelsBlobs", "()Ljava/util/Collection;", "GetDcFormModelsBlobsHandler")]
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Blob> DcFormModelsBlobs ()
		{
			// The signature returns java.util.Collection; the element type Blob is not part of the
			// JNI signature and only shows up in the managed wrapper.
			const string __id = "dcFormModelsBlobs.()Ljava/util/Collection;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the Java Collection as an ICollection<Blob> whose elements
				// are converted to Blob wrappers, and the wrapper takes ownership of the returned
				// local reference.
				return JavaCollection<global::Net.Lanmeno.Snap.Entity.Blob>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the boolean callback; its Func type returns bool instead of a
		/// handle, because a primitive needs no reference conversion.
		/// </summary>
		static Delegate cb_docDetectorModelsAvailable;
#pragma warning disable 0169
		static Delegate GetDocDetectorModelsAvailableHandler ()
		{
			if (cb_docDetectorModelsAvailable == null)
				cb_docDetectorModelsAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DocDetectorModelsAvailable);
			return cb_docDetectorModelsAvailable;
		}

		static bool n_DocDetectorModelsAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The bool goes straight back to Java as a primitive; no local reference is created,
			// unlike the Blob and collection callbacks.
			return __this.DocDetectorModelsAvailable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='docDetectorModelsAvailable' and count(parameter)=0]"
		[Register ("docDetectorModelsAvailable", "()Z", "GetDocDetectorModelsAvailableHandler")]
		public virtual unsafe bool DocDetectorModelsAvailable ()
		{
			const string __id = "docDetectorModelsAvailable.()Z";
			try {
				// Calls a method with signature ()Z; the primitive result needs no wrapping or
				// reference ownership.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the DocDetectorModelsBlobs callback, another collection-returning
		/// method.
		/// </summary>
		static Delegate cb_docDetectorModelsBlobs;
#pragma warning disable 0169
		static Delegate GetDocDetectorModelsBlobsHandler ()
		{
			if (cb_docDetectorModelsBlobs == null)
				cb_docDetectorModelsBlobs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DocDetectorModelsBlobs);
			return cb_docDetectorModelsBlobs;
		}

		static IntPtr n_DocDetectorModelsBlobs (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed override's collection is converted into a Java Collection local
			// reference for the Java caller.
			return JavaCollection<global::Net.Lanmeno.Snap.Entity.Blob>.ToLocalJniHandle (__this.DocDetectorModelsBlobs ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='docDetectorModelsBlobs' and count(parameter)=0]"
		[Register ("docDetectorModelsBlobs", "()Ljava/util/Collection;", "GetDocDetectorModelsBlobsHandler")]
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Blob> DocDetectorModelsBlobs ()
		{
			const string __id = "docDetectorModelsBlobs.()Ljava/util/Collection;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper owns the returned Collection reference, as in DcFormModelsBlobs.
				return JavaCollection<global::Net.Lanmeno.Snap.Entity.Blob>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for FilterPredictionModelBlob; it follows the single-Blob pattern.
		/// </summary>
		static Delegate cb_filterPredictionModelBlob;
#pragma warning disable 0169
		static Delegate GetFilterPredictionModelBlobHandler ()
		{
			if (cb_filterPredictionModelBlob == null)
				cb_filterPredictionModelBlob = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FilterPredictionModelBlob);
			return cb_filterPredictionModelBlob;
		}

		static IntPtr n_FilterPredictionModelBlob (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FilterPredictionModelBlob ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='filterPredictionModelBlob' and count(parameter)=0]"
		[Register ("filterPredictionModelBlob", "()Lnet/lanmeno/snap/entity/Blob;", "GetFilterPredictionModelBlobHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Entity.Blob FilterPredictionModelBlob ()
		{
			const string __id = "filterPredictionModelBlob.()Lnet/lanmeno/snap/entity/Blob;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java Blob and takes ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the MrzCascadeBlob callback.
		/// </summary>
		static Delegate cb_mrzCascadeBlob;
#pragma warning disable 0169
		static Delegate GetMrzCascadeBlobHandler ()
		{
			if (cb_mrzCascadeBlob == null)
				cb_mrzCascadeBlob = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MrzCascadeBlob);
			return cb_mrzCascadeBlob;
		}

		static IntPtr n_MrzCascadeBlob (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MrzCascadeBlob ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='mrzCascadeBlob' and count(parameter)=0]"
		[Register ("mrzCascadeBlob", "()Lnet/lanmeno/snap/entity/Blob;", "GetMrzCascadeBlobHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Entity.Blob MrzCascadeBlob ()
		{
			const string __id = "mrzCascadeBlob.()Lnet/lanmeno/snap/entity/Blob;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same lookup, dispatch and wrapping as the other single-Blob getters, keyed by
				// mrzCascadeBlob.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the MrzTraineddataBlob callback.
		/// </summary>
		static Delegate cb_mrzTraineddataBlob;
#pragma warning disable 0169
		static Delegate GetMrzTraineddataBlobHandler ()
		{
			if (cb_mrzTraineddataBlob == null)
				cb_mrzTraineddataBlob = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MrzTraineddataBlob);
			return cb_mrzTraineddataBlob;
		}

		static IntPtr n_MrzTraineddataBlob (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MrzTraineddataBlob ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='mrzTraineddataBlob' and count(parameter)=0]"
		[Register ("mrzTraineddataBlob", "()Lnet/lanmeno/snap/entity/Blob;", "GetMrzTraineddataBlobHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Entity.Blob MrzTraineddataBlob ()
		{
			const string __id = "mrzTraineddataBlob.()Lnet/lanmeno/snap/entity/Blob;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned Blob reference is taken over by its wrapper, so nothing is left for
				// the caller to release.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for OcrLanguageBlobs, which returns a collection of Blob objects.
		/// </summary>
		static Delegate cb_ocrLanguageBlobs;
#pragma warning disable 0169
		static Delegate GetOcrLanguageBlobsHandler ()
		{
			if (cb_ocrLanguageBlobs == null)
				cb_ocrLanguageBlobs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_OcrLanguageBlobs);
			return cb_ocrLanguageBlobs;
		}

		static IntPtr n_OcrLanguageBlobs (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the override's managed collection into a Java Collection reference for Java.
			return JavaCollection<global::Net.Lanmeno.Snap.Entity.Blob>.ToLocalJniHandle (__this.OcrLanguageBlobs ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='ocrLanguageBlobs' and count(parameter)=0]"
		[Register ("ocrLanguageBlobs", "()Ljava/util/Collection;", "GetOcrLanguageBlobsHandler")]
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Blob> OcrLanguageBlobs ()
		{
			const string __id = "ocrLanguageBlobs.()Ljava/util/Collection;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java Collection as ICollection<Blob> and takes over its local
				// reference.
				return JavaCollection<global::Net.Lanmeno.Snap.Entity.Blob>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for PrepareBlurEstimatorBlob, the last of the single-Blob getters.
		/// </summary>
		static Delegate cb_prepareBlurEstimatorBlob;
#pragma warning disable 0169
		static Delegate GetPrepareBlurEstimatorBlobHandler ()
		{
			if (cb_prepareBlurEstimatorBlob == null)
				cb_prepareBlurEstimatorBlob = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PrepareBlurEstimatorBlob);
			return cb_prepareBlurEstimatorBlob;
		}

		static IntPtr n_PrepareBlurEstimatorBlob (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PrepareBlurEstimatorBlob ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobFactory']/method[@name='prepareBlurEstimatorBlob' and count(parameter)=0]"
		[Register ("prepareBlurEstimatorBlob", "()Lnet/lanmeno/snap/entity/Blob;", "GetPrepareBlurEstimatorBlobHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Entity.Blob PrepareBlurEstimatorBlob ()
		{
			const string __id = "prepareBlurEstimatorBlob.()Lnet/lanmeno/snap/entity/Blob;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// As in the other getters, the wrapper takes ownership of the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
