/*
 * Gives managed code access to a Java object that reports the files and directories of stored
 * blobs and checks or fetches single blobs. The public constructor creates the Java object from a
 * store strategy, an AssetManager and a blob factory. After that, each property and method
 * forwards to the Java member with the same JNI name through the shared _members table. Each
 * member also has a cached cb_ delegate, a handler getter and an n_ callback, which let Java calls
 * reach a managed override when a subclass replaces the member. Values cross the boundary as JNI
 * references whose ownership is set at each call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Blob {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/blob/BlobManager", DoNotGenerateAcw=true)]
	public class BlobManager : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class and method IDs by JNI name and signature on first use and caches
		/// them for all instances; every Java call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/blob/BlobManager", typeof (BlobManager));

		/// <summary>
		/// Raw JNI handle of the Java class, for other code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime as the Java class and managed type this wrapper declares, even when
		/// the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance without running a Java constructor. The runtime uses it
		/// when it hands a Java reference to managed code, and transfer says whether the wrapper
		/// takes over that reference.
		/// </summary>
		protected BlobManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/constructor[@name='BlobManager' and count(parameter)=3 and parameter[1][@type='net.lanmeno.snap.persistence.BlobStoreStrategy'] and parameter[2][@type='android.content.res.AssetManager'] and parameter[3][@type='net.lanmeno.snap.blob.BlobFactory']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/persistence/BlobStoreStrategy;Landroid/content/res/AssetManager;Lnet/lanmeno/snap/blob/BlobFactory;)V", "")]
		public unsafe BlobManager (global::Net.Lanmeno.Snap.Persistence.BlobStoreStrategy blobStoreStrategy, global::Android.Content.Res.AssetManager assetManager, global::Net.Lanmeno.Snap.Blob.BlobFactory blobFactory) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this object already has its Java instance; creating another
			// would leave two Java objects for one managed wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// This JNI signature selects the three-argument Java constructor and must match the
			// Register attribute above.
			const string __id = "(Lnet/lanmeno/snap/persistence/BlobStoreStrategy;Landroid/content/res/AssetManager;Lnet/lanmeno/snap/blob/BlobFactory;)V";
			try {
				// Three slots, in the same order as the signature's parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument is passed as a zero handle, which Java receives as null; whether
				// the constructor accepts that is decided on the Java side.
				__args [0] = new JniArgumentValue ((blobStoreStrategy == null) ? IntPtr.Zero : blobStoreStrategy.Handle);
				__args [1] = new JniArgumentValue ((assetManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) assetManager).Handle);
				__args [2] = new JniArgumentValue ((blobFactory == null) ? IntPtr.Zero : blobFactory.Handle);
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// peer class instead of a plain BlobManager.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The wrapper takes over the returned local reference, so the reference must not
				// be deleted here.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Must follow SetHandle: it completes the two-step creation on an object that
				// already has its Java handle.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed argument wrappers alive until the JNI call has returned, so
				// their Java references cannot be released while the raw handles in __args are
				// still in use.
				GC.KeepAlive (blobStoreStrategy);
				GC.KeepAlive (assetManager);
				GC.KeepAlive (blobFactory);
			}
		}

		/// <summary>
		/// Filled on first request, so the wrapper delegate is created once and shared by all
		/// instances.
		/// </summary>
		static Delegate cb_getAllLanguagesWithAvailableOcrBlobs;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the getter below. The runtime calls it to get the
		/// callback when a managed subclass overrides AllLanguagesWithAvailableOcrBlobs, so that
		/// Java calls to the method reach the override.
		/// </summary>
		static Delegate GetGetAllLanguagesWithAvailableOcrBlobsHandler ()
		{
			// JNINativeWrapper wraps the n_ method so that an exception thrown in managed code is
			// handled at the JNI boundary instead of passing through native frames.
			if (cb_getAllLanguagesWithAvailableOcrBlobs == null)
				cb_getAllLanguagesWithAvailableOcrBlobs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllLanguagesWithAvailableOcrBlobs);
			return cb_getAllLanguagesWithAvailableOcrBlobs;
		}

		/// <summary>
		/// Entry point from Java: JNI supplies jnienv and native__this, and the return value is a
		/// JNI reference.
		/// </summary>
		static IntPtr n_GetAllLanguagesWithAvailableOcrBlobs (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to this belongs to the calling JNI frame; the
			// wrapper found for it must not release it.
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property virtually, so a managed override runs, then converts the
			// resulting collection into a local reference to a Java set for the caller.
			return global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (__this.AllLanguagesWithAvailableOcrBlobs);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getAllLanguagesWithAvailableOcrBlobs' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> AllLanguagesWithAvailableOcrBlobs {
			// The third argument names the handler getter above; the attribute sits on the getter
			// because Java sees a method, not a property.
			[Register ("getAllLanguagesWithAvailableOcrBlobs", "()Ljava/util/Set;", "GetGetAllLanguagesWithAvailableOcrBlobsHandler")]
			get {
				const string __id = "getAllLanguagesWithAvailableOcrBlobs.()Ljava/util/Set;";
				try {
					// For a managed subclass, the call is bound to BlobManager's Java method
					// rather than dispatched virtually. Calling base from an override therefore
					// reaches the Java code instead of looping back into the override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the JavaSet wrapper,
					// which then owns it.
					return global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBanksDataFile;
#pragma warning disable 0169
		static Delegate GetGetBanksDataFileHandler ()
		{
			if (cb_getBanksDataFile == null)
				cb_getBanksDataFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBanksDataFile);
			return cb_getBanksDataFile;
		}

		static IntPtr n_GetBanksDataFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle gives Java a new local reference to the File; a null
			// property value becomes a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.BanksDataFile);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getBanksDataFile' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File BanksDataFile {
			[Register ("getBanksDataFile", "()Ljava/io/File;", "GetGetBanksDataFileHandler")]
			get {
				const string __id = "getBanksDataFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject takes over the local reference; a zero handle, meaning Java
					// returned null, yields null.
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBarcodeScannerModelFile;
#pragma warning disable 0169
		static Delegate GetGetBarcodeScannerModelFileHandler ()
		{
			if (cb_getBarcodeScannerModelFile == null)
				cb_getBarcodeScannerModelFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBarcodeScannerModelFile);
			return cb_getBarcodeScannerModelFile;
		}

		static IntPtr n_GetBarcodeScannerModelFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BarcodeScannerModelFile);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getBarcodeScannerModelFile' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File BarcodeScannerModelFile {
			[Register ("getBarcodeScannerModelFile", "()Ljava/io/File;", "GetGetBarcodeScannerModelFileHandler")]
			get {
				const string __id = "getBarcodeScannerModelFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Each read asks Java again; nothing is cached in this class, so the result
					// always reflects the Java side at the time of the call.
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBlurEstimatorModelFile;
#pragma warning disable 0169
		static Delegate GetGetBlurEstimatorModelFileHandler ()
		{
			if (cb_getBlurEstimatorModelFile == null)
				cb_getBlurEstimatorModelFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBlurEstimatorModelFile);
			return cb_getBlurEstimatorModelFile;
		}

		static IntPtr n_GetBlurEstimatorModelFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BlurEstimatorModelFile);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getBlurEstimatorModelFile' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File BlurEstimatorModelFile {
			[Register ("getBlurEstimatorModelFile", "()Ljava/io/File;", "GetGetBlurEstimatorModelFileHandler")]
			get {
				const string __id = "getBlurEstimatorModelFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getChequeDigitPredictionModelFile;
#pragma warning disable 0169
		static Delegate GetGetChequeDigitPredictionModelFileHandler ()
		{
			if (cb_getChequeDigitPredictionModelFile == null)
				cb_getChequeDigitPredictionModelFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChequeDigitPredictionModelFile);
			return cb_getChequeDigitPredictionModelFile;
		}

		static IntPtr n_GetChequeDigitPredictionModelFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ChequeDigitPredictionModelFile);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getChequeDigitPredictionModelFile' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File ChequeDigitPredictionModelFile {
			[Register ("getChequeDigitPredictionModelFile", "()Ljava/io/File;", "GetGetChequeDigitPredictionModelFileHandler")]
			get {
				const string __id = "getChequeDigitPredictionModelFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDcModelsFolderFile;
#pragma warning disable 0169
		static Delegate GetGetDcModelsFolderFileHandler ()
		{
			if (cb_getDcModelsFolderFile == null)
				cb_getDcModelsFolderFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDcModelsFolderFile);
			return cb_getDcModelsFolderFile;
		}

		static IntPtr n_GetDcModelsFolderFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DcModelsFolderFile);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getDcModelsFolderFile' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File DcModelsFolderFile {
			[Register ("getDcModelsFolderFile", "()Ljava/io/File;", "GetGetDcModelsFolderFileHandler")]
			get {
				// The method ID for this name and signature is looked up once through _members and
				// reused on later calls.
				const string __id = "getDcModelsFolderFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDocumentDetectorModelsFolderFile;
#pragma warning disable 0169
		static Delegate GetGetDocumentDetectorModelsFolderFileHandler ()
		{
			if (cb_getDocumentDetectorModelsFolderFile == null)
				cb_getDocumentDetectorModelsFolderFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDocumentDetectorModelsFolderFile);
			return cb_getDocumentDetectorModelsFolderFile;
		}

		static IntPtr n_GetDocumentDetectorModelsFolderFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DocumentDetectorModelsFolderFile);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getDocumentDetectorModelsFolderFile' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File DocumentDetectorModelsFolderFile {
			[Register ("getDocumentDetectorModelsFolderFile", "()Ljava/io/File;", "GetGetDocumentDetectorModelsFolderFileHandler")]
			get {
				const string __id = "getDocumentDetectorModelsFolderFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getFilterPredictionModelFile;
#pragma warning disable 0169
		static Delegate GetGetFilterPredictionModelFileHandler ()
		{
			if (cb_getFilterPredictionModelFile == null)
				cb_getFilterPredictionModelFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilterPredictionModelFile);
			return cb_getFilterPredictionModelFile;
		}

		static IntPtr n_GetFilterPredictionModelFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FilterPredictionModelFile);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getFilterPredictionModelFile' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File FilterPredictionModelFile {
			[Register ("getFilterPredictionModelFile", "()Ljava/io/File;", "GetGetFilterPredictionModelFileHandler")]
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
#pragma warning disable 0169
		static Delegate GetGetMRZCascadeFileHandler ()
		{
			if (cb_getMRZCascadeFile == null)
				cb_getMRZCascadeFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMRZCascadeFile);
			return cb_getMRZCascadeFile;
		}

		static IntPtr n_GetMRZCascadeFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MRZCascadeFile);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getMRZCascadeFile' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File MRZCascadeFile {
			[Register ("getMRZCascadeFile", "()Ljava/io/File;", "GetGetMRZCascadeFileHandler")]
			get {
				const string __id = "getMRZCascadeFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMRZTraineddataFile;
#pragma warning disable 0169
		static Delegate GetGetMRZTraineddataFileHandler ()
		{
			if (cb_getMRZTraineddataFile == null)
				cb_getMRZTraineddataFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMRZTraineddataFile);
			return cb_getMRZTraineddataFile;
		}

		static IntPtr n_GetMRZTraineddataFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MRZTraineddataFile);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getMRZTraineddataFile' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File MRZTraineddataFile {
			[Register ("getMRZTraineddataFile", "()Ljava/io/File;", "GetGetMRZTraineddataFileHandler")]
			get {
				const string __id = "getMRZTraineddataFile.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getOCRBlobsDirectory;
#pragma warning disable 0169
		static Delegate GetGetOCRBlobsDirectoryHandler ()
		{
			if (cb_getOCRBlobsDirectory == null)
				cb_getOCRBlobsDirectory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOCRBlobsDirectory);
			return cb_getOCRBlobsDirectory;
		}

		static IntPtr n_GetOCRBlobsDirectory (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OCRBlobsDirectory);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='getOCRBlobsDirectory' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File OCRBlobsDirectory {
			// Although the name says directory, the Java getter returns a java.io.File like the
			// other getters, and nothing here checks that it is a directory.
			[Register ("getOCRBlobsDirectory", "()Ljava/io/File;", "GetGetOCRBlobsDirectoryHandler")]
			get {
				const string __id = "getOCRBlobsDirectory.()Ljava/io/File;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_allBlobsAvailable_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetAllBlobsAvailable_Ljava_util_Collection_Handler ()
		{
			if (cb_allBlobsAvailable_Ljava_util_Collection_ == null)
				cb_allBlobsAvailable_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AllBlobsAvailable_Ljava_util_Collection_);
			return cb_allBlobsAvailable_Ljava_util_Collection_;
		}

		static bool n_AllBlobsAvailable_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_blobs)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java collection argument without taking ownership, because JNI frees the
			// argument's reference when the native call returns.
			global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Blob> blobs = global::Android.Runtime.JavaCollection<global::Net.Lanmeno.Snap.Entity.Blob>.FromJniHandle (native_blobs, JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual method, so a managed override decides the answer Java
			// receives.
			bool __ret = __this.AllBlobsAvailable (blobs);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='allBlobsAvailable' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;net.lanmeno.snap.entity.Blob&gt;']]"
		[Register ("allBlobsAvailable", "(Ljava/util/Collection;)Z", "GetAllBlobsAvailable_Ljava_util_Collection_Handler")]
		public virtual unsafe bool AllBlobsAvailable (global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Blob> blobs)
		{
			const string __id = "allBlobsAvailable.(Ljava/util/Collection;)Z";
			// Converted before the try, so the finally can always delete the local reference made
			// here, whether the Java call returns or throws.
			IntPtr native_blobs = global::Android.Runtime.JavaCollection<global::Net.Lanmeno.Snap.Entity.Blob>.ToLocalJniHandle (blobs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_blobs);
				// The Z signature means the Java boolean comes back directly as a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// The converted collection is a local reference owned by this method; deleting it
				// keeps repeated calls from filling the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_blobs);
				// Keeps the managed collection alive until the call is over.
				GC.KeepAlive (blobs);
			}
		}

		/// <summary>
		/// Callback delegate for fetch, whose Java result is a long (J).
		/// </summary>
		static Delegate cb_fetch_Lnet_lanmeno_snap_entity_Blob_;
#pragma warning disable 0169
		static Delegate GetFetch_Lnet_lanmeno_snap_entity_Blob_Handler ()
		{
			if (cb_fetch_Lnet_lanmeno_snap_entity_Blob_ == null)
				cb_fetch_Lnet_lanmeno_snap_entity_Blob_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_Fetch_Lnet_lanmeno_snap_entity_Blob_);
			return cb_fetch_Lnet_lanmeno_snap_entity_Blob_;
		}

		static long n_Fetch_Lnet_lanmeno_snap_entity_Blob_ (IntPtr jnienv, IntPtr native__this, IntPtr native_blob)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The blob argument is wrapped without taking ownership; a null Java argument gives
			// null here, which is passed on to Fetch unchanged.
			global::Net.Lanmeno.Snap.Entity.Blob blob = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (native_blob, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.Fetch (blob);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='fetch' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Blob']]"
		[Register ("fetch", "(Lnet/lanmeno/snap/entity/Blob;)J", "GetFetch_Lnet_lanmeno_snap_entity_Blob_Handler")]
		public virtual unsafe long Fetch (global::Net.Lanmeno.Snap.Entity.Blob blob)
		{
			const string __id = "fetch.(Lnet/lanmeno/snap/entity/Blob;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null blob is sent to Java as a zero handle; how fetch treats null is decided
				// by the Java code.
				__args [0] = new JniArgumentValue ((blob == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blob).Handle);
				// InvokeVirtualInt64Method returns the Java long as a value, so no reference has
				// to be released for the result.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps blob and its Java reference alive while the raw handle in __args is in
				// use.
				GC.KeepAlive (blob);
			}
		}

		static Delegate cb_isBlobAvailable_Lnet_lanmeno_snap_entity_Blob_;
#pragma warning disable 0169
		static Delegate GetIsBlobAvailable_Lnet_lanmeno_snap_entity_Blob_Handler ()
		{
			if (cb_isBlobAvailable_Lnet_lanmeno_snap_entity_Blob_ == null)
				cb_isBlobAvailable_Lnet_lanmeno_snap_entity_Blob_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsBlobAvailable_Lnet_lanmeno_snap_entity_Blob_);
			return cb_isBlobAvailable_Lnet_lanmeno_snap_entity_Blob_;
		}

		/// <summary>
		/// Same path as n_Fetch_Lnet_lanmeno_snap_entity_Blob_, but the result is the bool from
		/// IsBlobAvailable.
		/// </summary>
		static bool n_IsBlobAvailable_Lnet_lanmeno_snap_entity_Blob_ (IntPtr jnienv, IntPtr native__this, IntPtr native_blob)
		{
			global::Net.Lanmeno.Snap.Blob.BlobManager __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Blob blob = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (native_blob, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsBlobAvailable (blob);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.blob']/class[@name='BlobManager']/method[@name='isBlobAvailable' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Blob']]"
		[Register ("isBlobAvailable", "(Lnet/lanmeno/snap/entity/Blob;)Z", "GetIsBlobAvailable_Lnet_lanmeno_snap_entity_Blob_Handler")]
		public virtual unsafe bool IsBlobAvailable (global::Net.Lanmeno.Snap.Entity.Blob blob)
		{
			const string __id = "isBlobAvailable.(Lnet/lanmeno/snap/entity/Blob;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((blob == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blob).Handle);
				// Each call goes to Java, and the answer is not stored on the managed side.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Released only after the Java call has returned, in the same order as the other
				// methods.
				GC.KeepAlive (blob);
			}
		}

	}
}
