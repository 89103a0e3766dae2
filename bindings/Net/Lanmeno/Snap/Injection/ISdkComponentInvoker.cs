/*
 * Wraps a Java object of the registered component type so managed code can call its accessors,
 * each of which takes no arguments and returns an object. The constructor checks that the handle's
 * object implements the interface and keeps the object's runtime class in a global reference. Each
 * outbound call resolves its method ID on that class once, caches it in a per-instance field, and
 * hands Java's local-reference result to the runtime, which adopts it and returns a managed
 * wrapper. The static n_ methods run the other way: Java reaches them through cached delegates,
 * they find the managed peer, call it, and turn its result back into a JNI handle. Dispose
 * releases the global class reference before the base object is disposed.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Injection {
	/// <summary>
	/// Binds this class to the Java type by its JNI name. DoNotGenerateAcw tells the Android build
	/// to emit no Java callable wrapper for it, because it only wraps instances of a Java type that
	/// already exists.
	/// </summary>
	[Android.Runtime.RegisterAttribute ("net/lanmeno/snap/injection/SdkComponent", DoNotGenerateAcw=true)]
	internal class ISdkComponentInvoker : Java.Lang.Object, Net.Lanmeno.Snap.Injection.ISdkComponent {
		/// <summary>
		/// Keyed by the same JNI name as the attribute, so the two must change together.
		/// ManagedPeerType is typeof(ISdkComponentInvoker) as passed here, and java_class_ref reads
		/// the interface class handle from this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/injection/SdkComponent", typeof (ISdkComponentInvoker));

		/// <summary>
		/// Makes the base class use this table for type lookups instead of the one belonging to
		/// plain Java objects.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the interface class itself, not of the wrapped object's concrete class.
		/// Validate tests instances against it. Dispose never deletes it, unlike class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the wrapped object's own runtime class to the base class. Because it reads
		/// class_ref, it is zero once Dispose has run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Resolves to the invoker type registered in _members, so the base class treats this
		/// wrapper, not the interface, as the managed side of the pair.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete class of the wrapped object, created in the constructor
		/// and deleted in Dispose. Every method ID is resolved on this class rather than on the
		/// interface, so the IDs refer to the implementation Java will actually run.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a handle as the interface type. The runtime gives back an
		/// existing peer for the same Java object or builds a new wrapper. transfer decides whether
		/// the caller's reference is adopted and released or left with the caller.
		/// </summary>
		public static Net.Lanmeno.Snap.Injection.ISdkComponent GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (handle, transfer);
		}

		/// <summary>
		/// Called from the base-constructor initializer, before any peer exists. A handle whose
		/// object does not implement the interface therefore throws InvalidCastException up front,
		/// instead of producing a wrapper whose method lookups fail later. The message names the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.injection.SdkComponent"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once: zeroing the field makes a second
		/// Dispose skip the delete. The base call comes last, so the class reference is released
		/// while the object handle is still valid.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate(handle) runs in the base initializer, so the type check happens before the base
		/// class takes the handle according to transfer.
		/// </summary>
		public ISdkComponentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global one so class_ref outlives this call, and the local
			// copy is deleted at once so building many wrappers does not fill the local reference
			// table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback delegate for barcodeDetector. It is static, so one delegate serves every
		/// instance and is built on the first request.
		/// </summary>
		static Delegate cb_barcodeDetector;
		#pragma warning disable 0169
		/// <summary>
		/// Supplies the runtime with the delegate Java calls for barcodeDetector.
		/// JNINativeWrapper.CreateDelegate wraps n_BarcodeDetector so a managed exception raised
		/// inside is passed to Java instead of crossing the native boundary unhandled. There is no
		/// lock, so two threads may each build a delegate; the last assignment wins and both are
		/// equivalent.
		/// </summary>
		static Delegate GetBarcodeDetectorHandler ()
		{
			if (cb_barcodeDetector == null)
				cb_barcodeDetector = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BarcodeDetector);
			return cb_barcodeDetector;
		}

		/// <summary>
		/// Java-to-managed entry. native__this is borrowed for the length of the JNI call, so
		/// DoNotTransfer leaves it with Java. The peer's BarcodeDetector result becomes a new local
		/// reference that Java receives as its return value. A null result becomes a zero handle,
		/// which Java sees as null.
		/// </summary>
		static IntPtr n_BarcodeDetector (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BarcodeDetector ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means not yet resolved. Each wrapper keeps its own copy, because the ID is looked
		/// up on that wrapper's class_ref.
		/// </summary>
		IntPtr id_barcodeDetector;
		public IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector BarcodeDetector ()
		{
			// The descriptor ()L…; means no parameters and an object return of the named class. If
			// the Java class has no method with exactly that name and descriptor, the lookup
			// throws, the field stays zero, and the next call tries again.
			if (id_barcodeDetector == IntPtr.Zero)
				id_barcodeDetector = JNIEnv.GetMethodID (class_ref, "barcodeDetector", "()Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;");
			// CallObjectMethod returns a local reference. TransferLocalRef hands it to GetObject,
			// which releases it after finding or creating the managed peer. The declared result is
			// an interface type, so a newly created wrapper is an invoker for that interface.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (JNIEnv.CallObjectMethod  (Handle, id_barcodeDetector), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_blobFactory;
		#pragma warning disable 0169
		static Delegate GetBlobFactoryHandler ()
		{
			if (cb_blobFactory == null)
				cb_blobFactory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BlobFactory);
			return cb_blobFactory;
		}

		/// <summary>
		/// Follows the same path as n_BarcodeDetector for blobFactory: borrow the peer, call
		/// BlobFactory, and return a fresh local handle to Java.
		/// </summary>
		static IntPtr n_BlobFactory (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BlobFactory ());
		}
#pragma warning restore 0169

		IntPtr id_blobFactory;
		public Net.Lanmeno.Snap.Blob.BlobFactory BlobFactory ()
		{
			if (id_blobFactory == IntPtr.Zero)
				id_blobFactory = JNIEnv.GetMethodID (class_ref, "blobFactory", "()Lnet/lanmeno/snap/blob/BlobFactory;");
			// The declared result is a bound class rather than an interface, so a newly created
			// wrapper is an instance of that class and not an invoker.
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Blob.BlobFactory> (JNIEnv.CallObjectMethod  (Handle, id_blobFactory), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_blobManger;
		#pragma warning disable 0169
		static Delegate GetBlobMangerHandler ()
		{
			if (cb_blobManger == null)
				cb_blobManger = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BlobManger);
			return cb_blobManger;
		}

		/// <summary>
		/// Resolves native__this through ISdkComponent, so the call dispatches to whichever managed
		/// object is the peer of that Java object, whether this invoker or a managed
		/// implementation.
		/// </summary>
		static IntPtr n_BlobManger (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BlobManger ());
		}
#pragma warning restore 0169

		IntPtr id_blobManger;
		public Net.Lanmeno.Snap.Blob.BlobManager BlobManger ()
		{
			// The string, not the C# method name, selects the Java method. Renaming BlobManger
			// leaves the call target unchanged, while editing the string changes it.
			if (id_blobManger == IntPtr.Zero)
				id_blobManger = JNIEnv.GetMethodID (class_ref, "blobManger", "()Lnet/lanmeno/snap/blob/BlobManager;");
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Blob.BlobManager> (JNIEnv.CallObjectMethod  (Handle, id_blobManger), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_blurEstimator;
		#pragma warning disable 0169
		static Delegate GetBlurEstimatorHandler ()
		{
			if (cb_blurEstimator == null)
				cb_blurEstimator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BlurEstimator);
			return cb_blurEstimator;
		}

		static IntPtr n_BlurEstimator (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BlurEstimator ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Set on the first call to BlurEstimator. After a successful lookup GetMethodID is not
		/// called again for this wrapper.
		/// </summary>
		IntPtr id_blurEstimator;
		public IO.Lorvovo.Sdk.Process.IBlurEstimator BlurEstimator ()
		{
			if (id_blurEstimator == IntPtr.Zero)
				id_blurEstimator = JNIEnv.GetMethodID (class_ref, "blurEstimator", "()Lio/lorvovo/sdk/process/BlurEstimator;");
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Process.IBlurEstimator> (JNIEnv.CallObjectMethod  (Handle, id_blurEstimator), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_businessCardsImageProcessor;
		#pragma warning disable 0169
		static Delegate GetBusinessCardsImageProcessorHandler ()
		{
			if (cb_businessCardsImageProcessor == null)
				cb_businessCardsImageProcessor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BusinessCardsImageProcessor);
			return cb_businessCardsImageProcessor;
		}

		/// <summary>
		/// An exception thrown by the managed BusinessCardsImageProcessor reaches the wrapper that
		/// GetBusinessCardsImageProcessorHandler put around this method.
		/// </summary>
		static IntPtr n_BusinessCardsImageProcessor (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BusinessCardsImageProcessor ());
		}
#pragma warning restore 0169

		IntPtr id_businessCardsImageProcessor;
		public IO.Lorvovo.Sdk.Businesscard.IBusinessCardsImageProcessor BusinessCardsImageProcessor ()
		{
			// Neither the lookup nor the call is locked. Concurrent first calls may both resolve
			// the ID; JNI returns the same ID for the same class and method, so both store one
			// value.
			if (id_businessCardsImageProcessor == IntPtr.Zero)
				id_businessCardsImageProcessor = JNIEnv.GetMethodID (class_ref, "businessCardsImageProcessor", "()Lio/lorvovo/sdk/businesscard/BusinessCardsImageProcessor;");
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Businesscard.IBusinessCardsImageProcessor> (JNIEnv.CallObjectMethod  (Handle, id_businessCardsImageProcessor), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// In this class each Java method is served by five members: a cb_ field, a Get…Handler, an
		/// n_ method, an id_ field and the managed method. chequeScanner follows that set like
		/// every other accessor here.
		/// </summary>
		static Delegate cb_chequeScanner;
		#pragma warning disable 0169
		static Delegate GetChequeScannerHandler ()
		{
			if (cb_chequeScanner == null)
				cb_chequeScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ChequeScanner);
			return cb_chequeScanner;
		}

		static IntPtr n_ChequeScanner (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ChequeScanner ());
		}
#pragma warning restore 0169

		IntPtr id_chequeScanner;
		public Net.Lanmeno.Snap.Chequescanner.IChequeScanner ChequeScanner ()
		{
			if (id_chequeScanner == IntPtr.Zero)
				id_chequeScanner = JNIEnv.GetMethodID (class_ref, "chequeScanner", "()Lnet/lanmeno/snap/chequescanner/ChequeScanner;");
			// A null return from Java arrives as a zero handle, and GetObject turns that into a
			// null result instead of throwing.
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Chequescanner.IChequeScanner> (JNIEnv.CallObjectMethod  (Handle, id_chequeScanner), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_cleaner;
		#pragma warning disable 0169
		static Delegate GetCleanerHandler ()
		{
			if (cb_cleaner == null)
				cb_cleaner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Cleaner);
			return cb_cleaner;
		}

		/// <summary>
		/// The peer lookup here uses no ownership transfer, so the Java reference for native__this
		/// is neither released nor kept past this call.
		/// </summary>
		static IntPtr n_Cleaner (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Cleaner ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Belongs to this wrapper only. Another ISdkComponentInvoker for the same Java object
		/// starts at zero and resolves its own copy.
		/// </summary>
		IntPtr id_cleaner;
		public Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner Cleaner ()
		{
			if (id_cleaner == IntPtr.Zero)
				id_cleaner = JNIEnv.GetMethodID (class_ref, "cleaner", "()Lnet/lanmeno/snap/persistence/cleanup/Cleaner;");
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner> (JNIEnv.CallObjectMethod  (Handle, id_cleaner), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_contourDetector;
		#pragma warning disable 0169
		static Delegate GetContourDetectorHandler ()
		{
			if (cb_contourDetector == null)
				cb_contourDetector = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ContourDetector);
			return cb_contourDetector;
		}

		/// <summary>
		/// Adopting native__this instead of using DoNotTransfer would delete a reference Java still
		/// owns for the rest of the call.
		/// </summary>
		static IntPtr n_ContourDetector (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ContourDetector ());
		}
#pragma warning restore 0169

		IntPtr id_contourDetector;
		public Net.Lanmeno.Snap.Lib.Detector.ContourDetector ContourDetector ()
		{
			if (id_contourDetector == IntPtr.Zero)
				id_contourDetector = JNIEnv.GetMethodID (class_ref, "contourDetector", "()Lnet/lanmeno/snap/lib/detector/ContourDetector;");
			// As a class-typed result, ContourDetector is wrapped as that bound class once the
			// local reference has been handed over.
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Lib.Detector.ContourDetector> (JNIEnv.CallObjectMethod  (Handle, id_contourDetector), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_dcScanner;
		#pragma warning disable 0169
		static Delegate GetDcScannerHandler ()
		{
			if (cb_dcScanner == null)
				cb_dcScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DcScanner);
			return cb_dcScanner;
		}

		/// <summary>
		/// Like every n_ method, this takes only the JNI environment and the receiver, matching the
		/// Func&lt;IntPtr, IntPtr, IntPtr&gt; shape used to build its delegate.
		/// </summary>
		static IntPtr n_DcScanner (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DcScanner ());
		}
#pragma warning restore 0169

		IntPtr id_dcScanner;
		public Net.Lanmeno.Snap.Dcscanner.IDCScanner DcScanner ()
		{
			if (id_dcScanner == IntPtr.Zero)
				id_dcScanner = JNIEnv.GetMethodID (class_ref, "dcScanner", "()Lnet/lanmeno/snap/dcscanner/DCScanner;");
			// The JNI descriptor and the generic argument must name the same Java type. GetObject
			// wraps the returned handle as whatever type the generic argument states.
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Dcscanner.IDCScanner> (JNIEnv.CallObjectMethod  (Handle, id_dcScanner), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_documentDraftExtractor;
		#pragma warning disable 0169
		static Delegate GetDocumentDraftExtractorHandler ()
		{
			if (cb_documentDraftExtractor == null)
				cb_documentDraftExtractor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DocumentDraftExtractor);
			return cb_documentDraftExtractor;
		}

		/// <summary>
		/// Forwards Java's documentDraftExtractor call to the managed peer and returns its result
		/// as a local handle, or a zero handle for null.
		/// </summary>
		static IntPtr n_DocumentDraftExtractor (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DocumentDraftExtractor ());
		}
#pragma warning restore 0169

		IntPtr id_documentDraftExtractor;
		public Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor DocumentDraftExtractor ()
		{
			// A lookup that fails leaves id_documentDraftExtractor at zero, so a later call
			// repeats the lookup rather than using a bad ID.
			if (id_documentDraftExtractor == IntPtr.Zero)
				id_documentDraftExtractor = JNIEnv.GetMethodID (class_ref, "documentDraftExtractor", "()Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;");
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor> (JNIEnv.CallObjectMethod  (Handle, id_documentDraftExtractor), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_documentProcessor;
		#pragma warning disable 0169
		static Delegate GetDocumentProcessorHandler ()
		{
			if (cb_documentProcessor == null)
				cb_documentProcessor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DocumentProcessor);
			return cb_documentProcessor;
		}

		/// <summary>
		/// Same bridge for documentProcessor; the managed return is a class type, and
		/// ToLocalJniHandle takes its handle the same way as for interface results.
		/// </summary>
		static IntPtr n_DocumentProcessor (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DocumentProcessor ());
		}
#pragma warning restore 0169

		IntPtr id_documentProcessor;
		/// <summary>
		/// Calls documentProcessor(). It returns a class from the net/lanmeno/snap/process package,
		/// unlike ImageProcessor and PageProcessor, which come from io/lorvovo/sdk/process.
		/// </summary>
		public Net.Lanmeno.Snap.Process.DocumentProcessor DocumentProcessor ()
		{
			// Resolved on class_ref, so the ID matches the implementation class of the wrapped
			// object rather than the interface declaration.
			if (id_documentProcessor == IntPtr.Zero)
				id_documentProcessor = JNIEnv.GetMethodID (class_ref, "documentProcessor", "()Lnet/lanmeno/snap/process/DocumentProcessor;");
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Process.DocumentProcessor> (JNIEnv.CallObjectMethod  (Handle, id_documentProcessor), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_draftPagesRepository;
		#pragma warning disable 0169
		static Delegate GetDraftPagesRepositoryHandler ()
		{
			if (cb_draftPagesRepository == null)
				cb_draftPagesRepository = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DraftPagesRepository);
			return cb_draftPagesRepository;
		}

		/// <summary>
		/// Entry for Java's draftPagesRepository call; a managed implementer's return value is
		/// handed back without Java taking over the managed object's lifetime.
		/// </summary>
		static IntPtr n_DraftPagesRepository (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DraftPagesRepository ());
		}
#pragma warning restore 0169

		IntPtr id_draftPagesRepository;
		public IO.Lorvovo.Sdk.Persistence.DraftPagesRepository DraftPagesRepository ()
		{
			if (id_draftPagesRepository == IntPtr.Zero)
				id_draftPagesRepository = JNIEnv.GetMethodID (class_ref, "draftPagesRepository", "()Lio/lorvovo/sdk/persistence/DraftPagesRepository;");
			// The local reference from CallObjectMethod is released inside GetObject, so this
			// method leaves no local references behind in the frame.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Persistence.DraftPagesRepository> (JNIEnv.CallObjectMethod  (Handle, id_draftPagesRepository), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_filterPredictor;
		#pragma warning disable 0169
		static Delegate GetFilterPredictorHandler ()
		{
			if (cb_filterPredictor == null)
				cb_filterPredictor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FilterPredictor);
			return cb_filterPredictor;
		}

		/// <summary>
		/// Turns the managed FilterPredictor result into a local reference; Java receives it as the
		/// return value of filterPredictor.
		/// </summary>
		static IntPtr n_FilterPredictor (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FilterPredictor ());
		}
#pragma warning restore 0169

		IntPtr id_filterPredictor;
		public IO.Lorvovo.Sdk.Filterpredictor.IFilterPredictor FilterPredictor ()
		{
			// The descriptor's class name uses slashes and the L…; wrapper; the same type in C# is
			// named through the IFilterPredictor interface.
			if (id_filterPredictor == IntPtr.Zero)
				id_filterPredictor = JNIEnv.GetMethodID (class_ref, "filterPredictor", "()Lio/lorvovo/sdk/filterpredictor/FilterPredictor;");
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Filterpredictor.IFilterPredictor> (JNIEnv.CallObjectMethod  (Handle, id_filterPredictor), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_hicScanner;
		#pragma warning disable 0169
		static Delegate GetHicScannerHandler ()
		{
			if (cb_hicScanner == null)
				cb_hicScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_HicScanner);
			return cb_hicScanner;
		}

		/// <summary>
		/// Bridges Java's hicScanner call to the managed peer's HicScanner, with the same ownership
		/// rules as the other n_ methods.
		/// </summary>
		static IntPtr n_HicScanner (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HicScanner ());
		}
#pragma warning restore 0169

		IntPtr id_hicScanner;
		public IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner HicScanner ()
		{
			if (id_hicScanner == IntPtr.Zero)
				id_hicScanner = JNIEnv.GetMethodID (class_ref, "hicScanner", "()Lio/lorvovo/sdk/hicscanner/HealthInsuranceCardScanner;");
			// The returned handle is wrapped as an interface invoker unless the runtime already
			// has a peer for that Java object.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (JNIEnv.CallObjectMethod  (Handle, id_hicScanner), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_imageProcessor;
		#pragma warning disable 0169
		static Delegate GetImageProcessorHandler ()
		{
			if (cb_imageProcessor == null)
				cb_imageProcessor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ImageProcessor);
			return cb_imageProcessor;
		}

		/// <summary>
		/// Bridges imageProcessor; the delegate for it is built once by GetImageProcessorHandler
		/// and reused for every call.
		/// </summary>
		static IntPtr n_ImageProcessor (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ImageProcessor ());
		}
#pragma warning restore 0169

		IntPtr id_imageProcessor;
		public IO.Lorvovo.Sdk.Process.ImageProcessor ImageProcessor ()
		{
			// Cached after the first success, so repeated ImageProcessor calls on one wrapper cost
			// only the JNI call itself.
			if (id_imageProcessor == IntPtr.Zero)
				id_imageProcessor = JNIEnv.GetMethodID (class_ref, "imageProcessor", "()Lio/lorvovo/sdk/process/ImageProcessor;");
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Process.ImageProcessor> (JNIEnv.CallObjectMethod  (Handle, id_imageProcessor), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_mrzScanner;
		#pragma warning disable 0169
		static Delegate GetMrzScannerHandler ()
		{
			if (cb_mrzScanner == null)
				cb_mrzScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MrzScanner);
			return cb_mrzScanner;
		}

		/// <summary>
		/// Managed-side target of Java's mrzScanner call; the peer is found by handle, not by
		/// creating a new wrapper, when one already exists.
		/// </summary>
		static IntPtr n_MrzScanner (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MrzScanner ());
		}
#pragma warning restore 0169

		IntPtr id_mrzScanner;
		public Net.Lanmeno.Snap.Mrzscanner.IMRZScanner MrzScanner ()
		{
			if (id_mrzScanner == IntPtr.Zero)
				id_mrzScanner = JNIEnv.GetMethodID (class_ref, "mrzScanner", "()Lnet/lanmeno/snap/mrzscanner/MRZScanner;");
			// GetObject adopts the local reference, so callers need not release anything from the
			// returned object's handle.
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Mrzscanner.IMRZScanner> (JNIEnv.CallObjectMethod  (Handle, id_mrzScanner), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_multipleObjectsDetector;
		#pragma warning disable 0169
		static Delegate GetMultipleObjectsDetectorHandler ()
		{
			if (cb_multipleObjectsDetector == null)
				cb_multipleObjectsDetector = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MultipleObjectsDetector);
			return cb_multipleObjectsDetector;
		}

		/// <summary>
		/// Bridges multipleObjectsDetector to the managed peer and returns its result as a local
		/// handle.
		/// </summary>
		static IntPtr n_MultipleObjectsDetector (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MultipleObjectsDetector ());
		}
#pragma warning restore 0169

		IntPtr id_multipleObjectsDetector;
		/// <summary>
		/// Calls multipleObjectsDetector(). This type lives in io/lorvovo/multipleobjectsscanner,
		/// outside the sdk package.
		/// </summary>
		public IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetector MultipleObjectsDetector ()
		{
			// The name in this string must match the Java method exactly, including case; a
			// mismatch makes GetMethodID throw on the first call.
			if (id_multipleObjectsDetector == IntPtr.Zero)
				id_multipleObjectsDetector = JNIEnv.GetMethodID (class_ref, "multipleObjectsDetector", "()Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;");
			return Java.Lang.Object.GetObject<IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetector> (JNIEnv.CallObjectMethod  (Handle, id_multipleObjectsDetector), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_ocrRecogniser;
		#pragma warning disable 0169
		static Delegate GetOcrRecogniserHandler ()
		{
			if (cb_ocrRecogniser == null)
				cb_ocrRecogniser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_OcrRecogniser);
			return cb_ocrRecogniser;
		}

		/// <summary>
		/// Bridges ocrRecogniser; the managed result is converted with ToLocalJniHandle, so Java
		/// owns the new local reference it receives.
		/// </summary>
		static IntPtr n_OcrRecogniser (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OcrRecogniser ());
		}
#pragma warning restore 0169

		IntPtr id_ocrRecogniser;
		public IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer OcrRecogniser ()
		{
			if (id_ocrRecogniser == IntPtr.Zero)
				id_ocrRecogniser = JNIEnv.GetMethodID (class_ref, "ocrRecogniser", "()Lio/lorvovo/sdk/ocr/OpticalCharacterRecognizer;");
			// The generic argument is an interface, so a result without an existing peer comes
			// back as an invoker for that interface.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer> (JNIEnv.CallObjectMethod  (Handle, id_ocrRecogniser), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_pageFactory;
		#pragma warning disable 0169
		static Delegate GetPageFactoryHandler ()
		{
			if (cb_pageFactory == null)
				cb_pageFactory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PageFactory);
			return cb_pageFactory;
		}

		/// <summary>
		/// Bridges pageFactory to the managed peer with no transfer of the receiver's reference.
		/// </summary>
		static IntPtr n_PageFactory (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PageFactory ());
		}
#pragma warning restore 0169

		IntPtr id_pageFactory;
		public Net.Lanmeno.Snap.Persistence.PageFactory PageFactory ()
		{
			if (id_pageFactory == IntPtr.Zero)
				id_pageFactory = JNIEnv.GetMethodID (class_ref, "pageFactory", "()Lnet/lanmeno/snap/persistence/PageFactory;");
			// A class-typed result; GetObject returns the existing peer for that Java object when
			// the runtime has one.
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Persistence.PageFactory> (JNIEnv.CallObjectMethod  (Handle, id_pageFactory), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_pageProcessor;
		#pragma warning disable 0169
		static Delegate GetPageProcessorHandler ()
		{
			if (cb_pageProcessor == null)
				cb_pageProcessor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PageProcessor);
			return cb_pageProcessor;
		}

		/// <summary>
		/// Bridges pageProcessor in the same way as imageProcessor, which returns a type from the
		/// same Java package.
		/// </summary>
		static IntPtr n_PageProcessor (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PageProcessor ());
		}
#pragma warning restore 0169

		IntPtr id_pageProcessor;
		public IO.Lorvovo.Sdk.Process.PageProcessor PageProcessor ()
		{
			if (id_pageProcessor == IntPtr.Zero)
				id_pageProcessor = JNIEnv.GetMethodID (class_ref, "pageProcessor", "()Lio/lorvovo/sdk/process/PageProcessor;");
			// Lookup happens only while id_pageProcessor is zero; once set, the field is never
			// cleared, not even by Dispose.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Process.PageProcessor> (JNIEnv.CallObjectMethod  (Handle, id_pageProcessor), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_payFormScanner;
		#pragma warning disable 0169
		static Delegate GetPayFormScannerHandler ()
		{
			if (cb_payFormScanner == null)
				cb_payFormScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PayFormScanner);
			return cb_payFormScanner;
		}

		/// <summary>
		/// Bridges payFormScanner to the managed peer and returns its result as a local handle.
		/// </summary>
		static IntPtr n_PayFormScanner (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PayFormScanner ());
		}
#pragma warning restore 0169

		IntPtr id_payFormScanner;
		public Net.Lanmeno.Snap.Payformscanner.IPayFormScanner PayFormScanner ()
		{
			if (id_payFormScanner == IntPtr.Zero)
				id_payFormScanner = JNIEnv.GetMethodID (class_ref, "payFormScanner", "()Lnet/lanmeno/snap/payformscanner/PayFormScanner;");
			// Called on Handle, the wrapped object's reference held by the base class, with the ID
			// resolved from that object's class.
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Payformscanner.IPayFormScanner> (JNIEnv.CallObjectMethod  (Handle, id_payFormScanner), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_pdfRenderer;
		#pragma warning disable 0169
		static Delegate GetPdfRendererHandler ()
		{
			if (cb_pdfRenderer == null)
				cb_pdfRenderer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PdfRenderer);
			return cb_pdfRenderer;
		}

		/// <summary>
		/// Bridges pdfRenderer; a null managed result reaches Java as null.
		/// </summary>
		static IntPtr n_PdfRenderer (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PdfRenderer ());
		}
#pragma warning restore 0169

		IntPtr id_pdfRenderer;
		public IO.Lorvovo.Sdk.Process.IPDFRenderer PdfRenderer ()
		{
			if (id_pdfRenderer == IntPtr.Zero)
				id_pdfRenderer = JNIEnv.GetMethodID (class_ref, "pdfRenderer", "()Lio/lorvovo/sdk/process/PDFRenderer;");
			// The result is wrapped through the IPDFRenderer interface type named in the generic
			// argument.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Process.IPDFRenderer> (JNIEnv.CallObjectMethod  (Handle, id_pdfRenderer), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_provideApplication;
		#pragma warning disable 0169
		static Delegate GetProvideApplicationHandler ()
		{
			if (cb_provideApplication == null)
				cb_provideApplication = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProvideApplication);
			return cb_provideApplication;
		}

		/// <summary>
		/// Lets Java ask a managed implementer for its Application; the returned platform object is
		/// passed back by handle.
		/// </summary>
		static IntPtr n_ProvideApplication (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProvideApplication ());
		}
#pragma warning restore 0169

		IntPtr id_provideApplication;
		public global::Android.App.Application ProvideApplication ()
		{
			// Worked reading of the descriptor: () means no parameters, then L, the class name
			// android/app/Application with slashes, and a closing semicolon for an object of that
			// class.
			if (id_provideApplication == IntPtr.Zero)
				id_provideApplication = JNIEnv.GetMethodID (class_ref, "provideApplication", "()Landroid/app/Application;");
			// Wrapped as the platform Application binding; if the runtime already has a peer for
			// that Java object, that same managed instance is returned.
			return Java.Lang.Object.GetObject<Android.App.Application> (JNIEnv.CallObjectMethod  (Handle, id_provideApplication), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_provideBarcodeFileStorage;
		#pragma warning disable 0169
		static Delegate GetProvideBarcodeFileStorageHandler ()
		{
			if (cb_provideBarcodeFileStorage == null)
				cb_provideBarcodeFileStorage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProvideBarcodeFileStorage);
			return cb_provideBarcodeFileStorage;
		}

		/// <summary>
		/// Bridges provideBarcodeFileStorage to the managed peer with the same
		/// borrow-then-return-local-handle steps.
		/// </summary>
		static IntPtr n_ProvideBarcodeFileStorage (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProvideBarcodeFileStorage ());
		}
#pragma warning restore 0169

		IntPtr id_provideBarcodeFileStorage;
		public IO.Lorvovo.Sdk.Persistence.BarcodeFileStorage ProvideBarcodeFileStorage ()
		{
			if (id_provideBarcodeFileStorage == IntPtr.Zero)
				id_provideBarcodeFileStorage = JNIEnv.GetMethodID (class_ref, "provideBarcodeFileStorage", "()Lio/lorvovo/sdk/persistence/BarcodeFileStorage;");
			// The class-typed result is adopted through TransferLocalRef, so no local reference
			// from this call is left open.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Persistence.BarcodeFileStorage> (JNIEnv.CallObjectMethod  (Handle, id_provideBarcodeFileStorage), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_provideContext;
		#pragma warning disable 0169
		static Delegate GetProvideContextHandler ()
		{
			if (cb_provideContext == null)
				cb_provideContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProvideContext);
			return cb_provideContext;
		}

		/// <summary>
		/// Bridges provideContext; the managed Context is converted to a local handle for Java.
		/// </summary>
		static IntPtr n_ProvideContext (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProvideContext ());
		}
#pragma warning restore 0169

		IntPtr id_provideContext;
		public global::Android.Content.Context ProvideContext ()
		{
			// The descriptor names android/content/Context, so the Java method must be declared to
			// return exactly that type for the lookup to succeed.
			if (id_provideContext == IntPtr.Zero)
				id_provideContext = JNIEnv.GetMethodID (class_ref, "provideContext", "()Landroid/content/Context;");
			return Java.Lang.Object.GetObject<Android.Content.Context> (JNIEnv.CallObjectMethod  (Handle, id_provideContext), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_providePageFileStorage;
		#pragma warning disable 0169
		static Delegate GetProvidePageFileStorageHandler ()
		{
			if (cb_providePageFileStorage == null)
				cb_providePageFileStorage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProvidePageFileStorage);
			return cb_providePageFileStorage;
		}

		/// <summary>
		/// Bridges providePageFileStorage to the managed peer.
		/// </summary>
		static IntPtr n_ProvidePageFileStorage (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProvidePageFileStorage ());
		}
#pragma warning restore 0169

		IntPtr id_providePageFileStorage;
		public IO.Lorvovo.Sdk.Persistence.PageFileStorage ProvidePageFileStorage ()
		{
			if (id_providePageFileStorage == IntPtr.Zero)
				id_providePageFileStorage = JNIEnv.GetMethodID (class_ref, "providePageFileStorage", "()Lio/lorvovo/sdk/persistence/PageFileStorage;");
			// As with the other storage accessors, the handle is wrapped as the bound class named
			// in the generic argument.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Persistence.PageFileStorage> (JNIEnv.CallObjectMethod  (Handle, id_providePageFileStorage), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_providePageStorage;
		#pragma warning disable 0169
		static Delegate GetProvidePageStorageHandler ()
		{
			if (cb_providePageStorage == null)
				cb_providePageStorage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProvidePageStorage);
			return cb_providePageStorage;
		}

		/// <summary>
		/// Bridges providePageStorage; its managed result is an interface reference, converted to a
		/// handle like any other Java object.
		/// </summary>
		static IntPtr n_ProvidePageStorage (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProvidePageStorage ());
		}
#pragma warning restore 0169

		IntPtr id_providePageStorage;
		public IO.Lorvovo.Sdk.Persistence.IPageStorage ProvidePageStorage ()
		{
			if (id_providePageStorage == IntPtr.Zero)
				id_providePageStorage = JNIEnv.GetMethodID (class_ref, "providePageStorage", "()Lio/lorvovo/sdk/persistence/PageStorage;");
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Persistence.IPageStorage> (JNIEnv.CallObjectMethod  (Handle, id_providePageStorage), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_providePageStorageSettings;
		#pragma warning disable 0169
		static Delegate GetProvidePageStorageSettingsHandler ()
		{
			if (cb_providePageStorageSettings == null)
				cb_providePageStorageSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProvidePageStorageSettings);
			return cb_providePageStorageSettings;
		}

		/// <summary>
		/// Bridges providePageStorageSettings to the managed peer.
		/// </summary>
		static IntPtr n_ProvidePageStorageSettings (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProvidePageStorageSettings ());
		}
#pragma warning restore 0169

		IntPtr id_providePageStorageSettings;
		public IO.Lorvovo.Sdk.Persistence.PageStorageSettings ProvidePageStorageSettings ()
		{
			if (id_providePageStorageSettings == IntPtr.Zero)
				id_providePageStorageSettings = JNIEnv.GetMethodID (class_ref, "providePageStorageSettings", "()Lio/lorvovo/sdk/persistence/PageStorageSettings;");
			// Resolved once per wrapper on class_ref, then called on Handle with no arguments.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Persistence.PageStorageSettings> (JNIEnv.CallObjectMethod  (Handle, id_providePageStorageSettings), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_sapManager;
		#pragma warning disable 0169
		static Delegate GetSapManagerHandler ()
		{
			if (cb_sapManager == null)
				cb_sapManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SapManager);
			return cb_sapManager;
		}

		/// <summary>
		/// Bridges sapManager to the managed peer and returns the result as a local handle.
		/// </summary>
		static IntPtr n_SapManager (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SapManager ());
		}
#pragma warning restore 0169

		IntPtr id_sapManager;
		/// <summary>
		/// Calls sapManager(). It returns io/lorvovo/sap/SapManager, outside the sdk package.
		/// </summary>
		public IO.Lorvovo.Sap.SapManager SapManager ()
		{
			if (id_sapManager == IntPtr.Zero)
				id_sapManager = JNIEnv.GetMethodID (class_ref, "sapManager", "()Lio/lorvovo/sap/SapManager;");
			// Class-typed result adopted through TransferLocalRef.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sap.SapManager> (JNIEnv.CallObjectMethod  (Handle, id_sapManager), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_textOrientationScanner;
		#pragma warning disable 0169
		static Delegate GetTextOrientationScannerHandler ()
		{
			if (cb_textOrientationScanner == null)
				cb_textOrientationScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TextOrientationScanner);
			return cb_textOrientationScanner;
		}

		/// <summary>
		/// Bridges textOrientationScanner to the managed peer.
		/// </summary>
		static IntPtr n_TextOrientationScanner (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TextOrientationScanner ());
		}
#pragma warning restore 0169

		IntPtr id_textOrientationScanner;
		public IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner TextOrientationScanner ()
		{
			if (id_textOrientationScanner == IntPtr.Zero)
				id_textOrientationScanner = JNIEnv.GetMethodID (class_ref, "textOrientationScanner", "()Lio/lorvovo/sdk/textorientation/TextOrientationScanner;");
			// Interface-typed result; without an existing peer, GetObject builds an invoker for
			// ITextOrientationScanner.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner> (JNIEnv.CallObjectMethod  (Handle, id_textOrientationScanner), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_textRecognition;
		#pragma warning disable 0169
		static Delegate GetTextRecognitionHandler ()
		{
			if (cb_textRecognition == null)
				cb_textRecognition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TextRecognition);
			return cb_textRecognition;
		}

		static IntPtr n_TextRecognition (IntPtr jnienv, IntPtr native__this)
		{
			// Bridges textRecognition; the delegate is cached in cb_textRecognition after the
			// first request.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TextRecognition ());
		}
#pragma warning restore 0169

		IntPtr id_textRecognition;
		/// <summary>
		/// Calls textRecognition(). The result is wrapped as ITextRecognition from
		/// net/lanmeno/snap/process.
		/// </summary>
		public Net.Lanmeno.Snap.Process.ITextRecognition TextRecognition ()
		{
			if (id_textRecognition == IntPtr.Zero)
				id_textRecognition = JNIEnv.GetMethodID (class_ref, "textRecognition", "()Lnet/lanmeno/snap/process/TextRecognition;");
			// The local reference returned by Java is released inside GetObject once the wrapper
			// exists.
			return Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Process.ITextRecognition> (JNIEnv.CallObjectMethod  (Handle, id_textRecognition), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_tiffWriter;
		#pragma warning disable 0169
		static Delegate GetTiffWriterHandler ()
		{
			if (cb_tiffWriter == null)
				cb_tiffWriter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TiffWriter);
			return cb_tiffWriter;
		}

		static IntPtr n_TiffWriter (IntPtr jnienv, IntPtr native__this)
		{
			// Bridges tiffWriter, the last accessor, with the same borrow, call and
			// return-local-handle steps as the rest.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Injection.ISdkComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TiffWriter ());
		}
#pragma warning restore 0169

		IntPtr id_tiffWriter;
		/// <summary>
		/// Calls tiffWriter(). The Java return type is TIFFWriter in upper case, in the
		/// io/lorvovo/tiffwriter package.
		/// </summary>
		public IO.Lorvovo.Tiffwriter.TIFFWriter TiffWriter ()
		{
			if (id_tiffWriter == IntPtr.Zero)
				id_tiffWriter = JNIEnv.GetMethodID (class_ref, "tiffWriter", "()Lio/lorvovo/tiffwriter/TIFFWriter;");
			// Like every accessor here, it keeps its method ID after Dispose. Only class_ref is
			// cleared, so the next ID lookup after disposal has no class to search.
			return Java.Lang.Object.GetObject<IO.Lorvovo.Tiffwriter.TIFFWriter> (JNIEnv.CallObjectMethod  (Handle, id_tiffWriter), JniHandleOwnership.TransferLocalRef);
		}

	}
}
