/*
 * Wraps a Java object, reached over JNI, that is built from an Application and a SharedPreferences
 * and answers file locations. It returns java.io.File values from a series of parameterless
 * getters and from one getter that takes a Blob, and it exposes three string constants. Every
 * getter takes the same route: a fixed JNI name and signature is looked up through the shared
 * _members table and invoked on the Java instance, and the returned local reference is wrapped as
 * a managed File. Each getter also has a cached static callback and an n_ entry point, so a
 * managed subclass that overrides the property can answer calls made from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Persistence {
	/// <java-name>
	/// net/lanmeno/snap/persistence/BlobStoreStrategy
	/// </java-name>
	[global::Android.Runtime.Register ("net/lanmeno/snap/persistence/BlobStoreStrategy", DoNotGenerateAcw=true)]
	public class BlobStoreStrategy : global::Java.Lang.Object {
		/// <java-name>
		/// BINARIES_DIR_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("BINARIES_DIR_NAME")]
		public const string BinariesDirName = "binaries";

		/// <java-name>
		/// BIN_EXTENSION
		/// </java-name>
		[global::Android.Runtime.Register ("BIN_EXTENSION")]
		public const string BinExtension = ".bin";

		/// <java-name>
		/// TRAINEDDATA_EXTENSION
		/// </java-name>
		[global::Android.Runtime.Register ("TRAINEDDATA_EXTENSION")]
		public const string TraineddataExtension = ".traineddata";
		/// <summary>
		/// Raw JNI class handle for this binding, taken from _members on each read.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this type's member table, so the Invoke calls below
		/// resolve names and signatures against the Java class named in _members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base which Java class and managed type mark this
		/// binding, so it can tell a plain instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance that reached managed code without a peer; transfer
		/// decides whether this peer takes over the given reference or only copies it.
		/// </summary>
		protected BlobStoreStrategy (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/app/Application;Landroid/content/SharedPreferences;)V", "")]
		public unsafe BlobStoreStrategy (global::Android.App.Application application, global::Android.Content.ISharedPreferences preferences) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, as when Java-side
			// construction activates this managed peer, so creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/app/Application;Landroid/content/SharedPreferences;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is sent as a null Java reference; otherwise the cast exposes the
				// JNI handle behind the managed wrapper.
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// The explicit cast throws InvalidCastException if the ISharedPreferences
				// implementation is not a Java.Lang.Object, because only those carry a JNI handle.
				__args [1] = new JniArgumentValue ((preferences == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferences).Handle);
				// StartCreateInstance creates the Java object for this.GetType(), which for a
				// managed subclass is its own Java type. SetHandle then takes over the returned
				// local reference, and FinishCreateInstance runs the constructor with both
				// arguments. This order ties the peer to its handle before the Java constructor
				// can call back into overridden members.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps both managed wrappers reachable until the JNI call returns, so a
				// collection cannot release the handles stored in __args while the constructor
				// runs.
				global::System.GC.KeepAlive (application);
				global::System.GC.KeepAlive (preferences);
			}
		}

		/// <summary>
		/// Holds the delegate for n_GetAccountNumberCascadeFile once it is built; the field starts
		/// null and is filled on the first handler request.
		/// </summary>
		static Delegate cb_getAccountNumberCascadeFile;
		static Delegate GetGetAccountNumberCascadeFileHandler ()
		{
			// The Register attribute on the getter names this handler. The runtime asks for it
			// when it registers native methods for a managed subclass, and later requests reuse
			// the cached delegate.
			if (cb_getAccountNumberCascadeFile == null)
				cb_getAccountNumberCascadeFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccountNumberCascadeFile);
			return cb_getAccountNumberCascadeFile;
		}

		static IntPtr n_GetAccountNumberCascadeFile (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this is owned by the calling JNI frame, so it is wrapped with DoNotTransfer
			// and left for JNI to release.
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the property runs any managed override. ToLocalJniHandle turns the returned
			// File into a local reference for the Java caller, and a null File becomes a null
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.AccountNumberCascadeFile);
		}

		/// <java-name>
		/// getAccountNumberCascadeFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File AccountNumberCascadeFile {
			[global::Android.Runtime.Register ("getAccountNumberCascadeFile", "()Ljava/io/File;", "GetGetAccountNumberCascadeFileHandler")]
			get {
				const string __id = "getAccountNumberCascadeFile.()Ljava/io/File;";
				try {
					// Null arguments match the empty parameter list in __id. The call dispatches
					// virtually for an instance of exactly this type. For a managed subclass it
					// calls this class's Java implementation directly, so an override that reads
					// the base property does not loop back into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// frees it; a null result from Java gives null here.
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// One static slot per overridable member, so the delegate for BanksDataFile is kept apart
		/// from the others.
		/// </summary>
		static Delegate cb_getBanksDataFile;
		static Delegate GetGetBanksDataFileHandler ()
		{
			if (cb_getBanksDataFile == null)
				cb_getBanksDataFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBanksDataFile);
			return cb_getBanksDataFile;
		}

		/// <summary>
		/// Entry point for Java calls to getBanksDataFile on an instance whose managed type
		/// overrides BanksDataFile.
		/// </summary>
		static IntPtr n_GetBanksDataFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BanksDataFile);
		}

		/// <java-name>
		/// getBanksDataFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File BanksDataFile {
			[global::Android.Runtime.Register ("getBanksDataFile", "()Ljava/io/File;", "GetGetBanksDataFileHandler")]
			get {
				// The id joins the Java method name to its JNI signature, and _members looks up
				// and caches the method ID under this key on first use.
				const string __id = "getBanksDataFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBarcodeScannerModelFile;
		static Delegate GetGetBarcodeScannerModelFileHandler ()
		{
			if (cb_getBarcodeScannerModelFile == null)
				cb_getBarcodeScannerModelFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBarcodeScannerModelFile);
			return cb_getBarcodeScannerModelFile;
		}

		/// <summary>
		/// Returns a raw IntPtr rather than a File, because values crossing back to Java in a JNI
		/// callback are plain references.
		/// </summary>
		static IntPtr n_GetBarcodeScannerModelFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BarcodeScannerModelFile);
		}

		/// <java-name>
		/// getBarcodeScannerModelFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File BarcodeScannerModelFile {
			[global::Android.Runtime.Register ("getBarcodeScannerModelFile", "()Ljava/io/File;", "GetGetBarcodeScannerModelFileHandler")]
			get {
				const string __id = "getBarcodeScannerModelFile.()Ljava/io/File;";
				try {
					// A Java exception thrown by the getter is raised here as a managed exception,
					// and no File is returned.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBinariesDirectory;
		static Delegate GetGetBinariesDirectoryHandler ()
		{
			if (cb_getBinariesDirectory == null)
				cb_getBinariesDirectory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBinariesDirectory);
			return cb_getBinariesDirectory;
		}

		static IntPtr n_GetBinariesDirectory (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BinariesDirectory);
		}

		/// <java-name>
		/// getBinariesDirectory
		/// </java-name>
		public virtual unsafe global::Java.IO.File BinariesDirectory {
			// BinariesDirName above holds a directory name, but nothing in this getter joins it to
			// the result; the returned path comes wholly from the Java implementation.
			[global::Android.Runtime.Register ("getBinariesDirectory", "()Ljava/io/File;", "GetGetBinariesDirectoryHandler")]
			get {
				const string __id = "getBinariesDirectory.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBlurEstimatorModelFile;
		static Delegate GetGetBlurEstimatorModelFileHandler ()
		{
			if (cb_getBlurEstimatorModelFile == null)
				cb_getBlurEstimatorModelFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBlurEstimatorModelFile);
			return cb_getBlurEstimatorModelFile;
		}

		/// <summary>
		/// Runs on the thread that made the Java call; the managed property is read there before
		/// the reference goes back to Java.
		/// </summary>
		static IntPtr n_GetBlurEstimatorModelFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BlurEstimatorModelFile);
		}

		/// <java-name>
		/// getBlurEstimatorModelFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File BlurEstimatorModelFile {
			[global::Android.Runtime.Register ("getBlurEstimatorModelFile", "()Ljava/io/File;", "GetGetBlurEstimatorModelFileHandler")]
			get {
				const string __id = "getBlurEstimatorModelFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getChequeDigitRecognitionModelFile;
		static Delegate GetGetChequeDigitRecognitionModelFileHandler ()
		{
			if (cb_getChequeDigitRecognitionModelFile == null)
				cb_getChequeDigitRecognitionModelFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChequeDigitRecognitionModelFile);
			return cb_getChequeDigitRecognitionModelFile;
		}

		static IntPtr n_GetChequeDigitRecognitionModelFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ChequeDigitRecognitionModelFile);
		}

		/// <java-name>
		/// getChequeDigitRecognitionModelFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File ChequeDigitRecognitionModelFile {
			// Register links this getter to the Java method and to the handler named in its third
			// argument; the handler is found by that name, so the string and the method name must
			// stay in step.
			[global::Android.Runtime.Register ("getChequeDigitRecognitionModelFile", "()Ljava/io/File;", "GetGetChequeDigitRecognitionModelFileHandler")]
			get {
				const string __id = "getChequeDigitRecognitionModelFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDcFormModelsFile;
		static Delegate GetGetDcFormModelsFileHandler ()
		{
			if (cb_getDcFormModelsFile == null)
				cb_getDcFormModelsFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDcFormModelsFile);
			return cb_getDcFormModelsFile;
		}

		static IntPtr n_GetDcFormModelsFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The File returned by an override must be backed by a Java object, since
			// ToLocalJniHandle passes on that object's JNI handle.
			return JNIEnv.ToLocalJniHandle (__this.DcFormModelsFile);
		}

		/// <java-name>
		/// getDcFormModelsFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File DcFormModelsFile {
			[global::Android.Runtime.Register ("getDcFormModelsFile", "()Ljava/io/File;", "GetGetDcFormModelsFileHandler")]
			get {
				const string __id = "getDcFormModelsFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDocumentDetectorFile;
		static Delegate GetGetDocumentDetectorFileHandler ()
		{
			if (cb_getDocumentDetectorFile == null)
				cb_getDocumentDetectorFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDocumentDetectorFile);
			return cb_getDocumentDetectorFile;
		}

		static IntPtr n_GetDocumentDetectorFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DocumentDetectorFile);
		}

		/// <java-name>
		/// getDocumentDetectorFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File DocumentDetectorFile {
			[global::Android.Runtime.Register ("getDocumentDetectorFile", "()Ljava/io/File;", "GetGetDocumentDetectorFileHandler")]
			get {
				// Each read crosses into Java, and nothing is cached on the managed side, so the
				// value reflects the Java object at the moment of the call.
				const string __id = "getDocumentDetectorFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getFilterPredictionModelFile;
		static Delegate GetGetFilterPredictionModelFileHandler ()
		{
			// The delegate wraps n_GetFilterPredictionModelFile through JNINativeWrapper, whose
			// wrapper handles a managed exception instead of letting it pass straight into Java.
			if (cb_getFilterPredictionModelFile == null)
				cb_getFilterPredictionModelFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilterPredictionModelFile);
			return cb_getFilterPredictionModelFile;
		}

		static IntPtr n_GetFilterPredictionModelFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FilterPredictionModelFile);
		}

		/// <java-name>
		/// getFilterPredictionModelFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File FilterPredictionModelFile {
			[global::Android.Runtime.Register ("getFilterPredictionModelFile", "()Ljava/io/File;", "GetGetFilterPredictionModelFileHandler")]
			get {
				const string __id = "getFilterPredictionModelFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMRZCascadeFile;
		static Delegate GetGetMRZCascadeFileHandler ()
		{
			if (cb_getMRZCascadeFile == null)
				cb_getMRZCascadeFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMRZCascadeFile);
			return cb_getMRZCascadeFile;
		}

		static IntPtr n_GetMRZCascadeFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like the other callbacks, it returns whatever the managed MRZCascadeFile property
			// yields, including an override's value.
			return JNIEnv.ToLocalJniHandle (__this.MRZCascadeFile);
		}

		/// <java-name>
		/// getMRZCascadeFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File MRZCascadeFile {
			[global::Android.Runtime.Register ("getMRZCascadeFile", "()Ljava/io/File;", "GetGetMRZCascadeFileHandler")]
			get {
				const string __id = "getMRZCascadeFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMRZTraindataFile;
		static Delegate GetGetMRZTraindataFileHandler ()
		{
			if (cb_getMRZTraindataFile == null)
				cb_getMRZTraindataFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMRZTraindataFile);
			return cb_getMRZTraindataFile;
		}

		static IntPtr n_GetMRZTraindataFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MRZTraindataFile);
		}

		/// <java-name>
		/// getMRZTraindataFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File MRZTraindataFile {
			[global::Android.Runtime.Register ("getMRZTraindataFile", "()Ljava/io/File;", "GetGetMRZTraindataFileHandler")]
			get {
				// The name part of __id must match the Java method exactly, case included, or the
				// lookup fails with an exception on the first call.
				const string __id = "getMRZTraindataFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getOCRDataDirectory;
		static Delegate GetGetOCRDataDirectoryHandler ()
		{
			if (cb_getOCRDataDirectory == null)
				cb_getOCRDataDirectory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOCRDataDirectory);
			return cb_getOCRDataDirectory;
		}

		static IntPtr n_GetOCRDataDirectory (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OCRDataDirectory);
		}

		/// <java-name>
		/// getOCRDataDirectory
		/// </java-name>
		public virtual unsafe global::Java.IO.File OCRDataDirectory {
			// Returns a directory rather than a single file, but it is bound the same way as the
			// file getters and gives back a plain File.
			[global::Android.Runtime.Register ("getOCRDataDirectory", "()Ljava/io/File;", "GetGetOCRDataDirectoryHandler")]
			get {
				const string __id = "getOCRDataDirectory.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getRoutingNumberCascadeFile;
		static Delegate GetGetRoutingNumberCascadeFileHandler ()
		{
			if (cb_getRoutingNumberCascadeFile == null)
				cb_getRoutingNumberCascadeFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRoutingNumberCascadeFile);
			return cb_getRoutingNumberCascadeFile;
		}

		static IntPtr n_GetRoutingNumberCascadeFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RoutingNumberCascadeFile);
		}

		/// <java-name>
		/// getRoutingNumberCascadeFile
		/// </java-name>
		public virtual unsafe global::Java.IO.File RoutingNumberCascadeFile {
			[global::Android.Runtime.Register ("getRoutingNumberCascadeFile", "()Ljava/io/File;", "GetGetRoutingNumberCascadeFileHandler")]
			get {
				// Signature ()Ljava/io/File; means no arguments and a java.io.File result, which
				// is why the handle is wrapped as Java.IO.File below.
				const string __id = "getRoutingNumberCascadeFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the only callback here that takes an argument besides this.
		/// </summary>
		static Delegate cb_getBlobFile_Lnet_lanmeno_snap_entity_Blob_;
		static Delegate GetGetBlobFile_Lnet_lanmeno_snap_entity_Blob_Handler ()
		{
			if (cb_getBlobFile_Lnet_lanmeno_snap_entity_Blob_ == null)
				cb_getBlobFile_Lnet_lanmeno_snap_entity_Blob_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBlobFile_Lnet_lanmeno_snap_entity_Blob_);
			return cb_getBlobFile_Lnet_lanmeno_snap_entity_Blob_;
		}

		static IntPtr n_GetBlobFile_Lnet_lanmeno_snap_entity_Blob_ (IntPtr jnienv, IntPtr native__this, IntPtr native_blob)
		{
			global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Blob is wrapped without taking ownership, like this. A null Java reference gives
			// a null blob, which is passed to the override as it is.
			global::Net.Lanmeno.Snap.Entity.Blob blob = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (native_blob, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetBlobFile (blob));
		}

		/// <java-name>
		/// getBlobFile
		/// </java-name>
		[global::Android.Runtime.Register ("getBlobFile", "(Lnet/lanmeno/snap/entity/Blob;)Ljava/io/File;", "GetGetBlobFile_Lnet_lanmeno_snap_entity_Blob_Handler")]
		public virtual unsafe global::Java.IO.File GetBlobFile (global::Net.Lanmeno.Snap.Entity.Blob blob)
		{
			const string __id = "getBlobFile.(Lnet/lanmeno/snap/entity/Blob;)Ljava/io/File;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One stack slot for the single Blob parameter; a null blob is sent as a null Java
				// reference, and the Java method decides what that means.
				__args [0] = new JniArgumentValue ((blob == null) ? IntPtr.Zero : blob.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps blob reachable until the call returns, so its handle in __args stays valid
				// for the whole call.
				global::System.GC.KeepAlive (blob);
			}
		}

		/// <summary>
		/// Binds the JNI class name to this managed type. Every member above resolves through it,
		/// and as a static readonly field it is set before any of them can run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/persistence/BlobStoreStrategy", typeof (global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy));
	}
}
