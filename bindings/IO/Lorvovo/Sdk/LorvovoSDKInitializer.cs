/*
 * Exposes a Java SDK setup class to .NET code through JNI, so callers configure it with a chain of
 * calls and then call Initialize. Each wrapper method looks up its Java method in the shared
 * _members table by a "name.signature" id. It packs its arguments into a stack-allocated JNI
 * argument array and calls the Java method nonvirtually on this object's handle. Where the Java
 * method returns an object, the returned local reference is wrapped with
 * Java.Lang.Object.GetObject. The nested Companion and PrepareBlobsTask types repeat the same
 * pattern for their own Java classes, each with its own member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/LorvovoSDKInitializer", DoNotGenerateAcw=true)]
	public sealed class LorvovoSDKInitializer : global::Java.Lang.Object {
		/// <summary>
		/// Caches JNI lookups for the Java class named here; every instance and static call in this
		/// class resolves its method id through this table using the "name.signature" strings
		/// below, so a string that does not match the Java signature fails only when that member is
		/// first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/LorvovoSDKInitializer", typeof (LorvovoSDKInitializer));

		/// <summary>
		/// This hides the base class_ref so that code asking this type for its Java class gets
		/// LorvovoSDKInitializer and not java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The class handle comes from the peer type held by _members, so it refers to the
				// Java class named in the _members string and not to any class looked up
				// separately.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object routes its own JNI work through this table, so returning the
		/// shared static table makes base-class calls on this object resolve against this Java
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Supplies this type's Java class handle to the base class, so lookups done by the base
		/// for this type use this class rather than java.lang.Object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pairs with ThresholdClass: the managed type reported here is the one tied to the Java
		/// class handle above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a Java method; the
		/// ownership value tells the base whether to take over, copy or leave the incoming
		/// reference.
		/// </summary>
		internal LorvovoSDKInitializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/constructor[@name='LorvovoSDKInitializer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LorvovoSDKInitializer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given a zero handle, so a non-zero Handle here means a
			// handle was already attached before this body ran; creating a second Java object
			// would then orphan one of them, so the body stops.
			if (Handle != IntPtr.Zero)
				return;

			// Starts construction with the object's runtime type and the no-argument signature
			// "()V"; no arguments are passed, so the argument pointer is null.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle must be attached before FinishCreateInstance runs, because that call
			// receives this wrapper and acts on its handle; TransferLocalRef hands the local
			// reference to the wrapper so it is not leaked.
			SetHandle (
					__r.Handle,
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object that was just attached,
			// completing the two-step creation.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer.Companion']/method[@name='isInitialized' and count(parameter)=0]"
		public static unsafe bool IsInitialized {
			// Static read with no arguments: it calls the Java static boolean method isInitialized
			// on this class and returns its result unchanged, without needing any instance.
			[Register ("isInitialized", "()Z", "")]
			get { return _members.StaticMethods.InvokeBooleanMethod ("isInitialized.()Z", null); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='getLogger' and count(parameter)=0]"
		unsafe global::Net.Lanmeno.Snap.Util.Log.ILogger Logger {
			// Private property: the getter wraps the returned Java reference with GetObject,
			// taking over the local reference, so a Java null comes back as a null ILogger.
			[Register ("getLogger", "()Lnet/lanmeno/snap/util/log/Logger;", "")]
			get { return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Log.ILogger>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLogger.()Lnet/lanmeno/snap/util/log/Logger;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='setLogger' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.util.log.Logger']]"
			[Register ("setLogger", "(Lnet/lanmeno/snap/util/log/Logger;)V", "")]
			set {
				// Id string for the Java setter; the part after the dot must match the Java
				// signature exactly or the lookup fails.
				const string __id = "setLogger.(Lnet/lanmeno/snap/util/log/Logger;)V";
				// One slot, for the single logger argument; stackalloc keeps the array on the
				// stack for the length of this call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is passed as a zero handle, which Java receives as null; a non-null
				// value is cast to Java.Lang.Object, so an ILogger that is not backed by a Java
				// object would throw InvalidCastException here.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					// Nonvirtual call: the Java setLogger declared on this class runs even if the
					// Java object belongs to a subclass that overrides it.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper alive until the Java call has returned, so its
					// handle cannot be released while Java is still using the raw handle copied
					// into the argument array.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='getUseLog' and count(parameter)=0]"
		unsafe bool UseLog {
			// Reads the Java boolean through its nonvirtual getter; a bool crosses JNI as a value,
			// so no reference handling is involved.
			[Register ("getUseLog", "()Z", "")]
			get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getUseLog.()Z", this, null); }
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='setUseLog' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUseLog", "(Z)V", "")]
			set {
				const string __id = "setUseLog.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A bool is stored directly in the argument slot, so unlike the object setters
				// there is no handle to guard and no KeepAlive is needed.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='contourDetectorType' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.lib.detector.ContourDetector.Type']]"
		[Register ("contourDetectorType", "(Lnet/lanmeno/snap/lib/detector/ContourDetector$Type;)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer ContourDetectorType (global::Net.Lanmeno.Snap.Lib.Detector.ContourDetector.Type type)
		{
			// Returns the Java initializer so calls can be chained; the same pattern of id string,
			// argument slot, nonvirtual call, GetObject wrap and KeepAlive is repeated by every
			// object-taking builder method below.
			const string __id = "contourDetectorType.(Lnet/lanmeno/snap/lib/detector/ContourDetector$Type;)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The detector type is an object on the Java side, so a null value is sent as a zero
			// handle and a non-null one as its handle.
			__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			try {
				// The Java method returns an object reference; GetObject wraps it as an
				// initializer and takes over the local reference, so the caller keeps chaining on
				// the returned value.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether the Java call returns or throws, so the argument stays reachable
				// for the whole call in both cases.
				GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='documentDraftExtractor' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.process.draft.DocumentDraftExtractor']]"
		[Register ("documentDraftExtractor", "(Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer DocumentDraftExtractor (global::Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor extractor)
		{
			// Takes an interface-typed extractor; as with the logger, a non-null argument must be
			// backed by a Java.Lang.Object for the cast below to succeed.
			const string __id = "documentDraftExtractor.(Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((extractor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extractor).Handle);
			try {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (extractor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register ("initialize", "(Landroid/app/Application;)Lio/lorvovo/sap/SdkLicenseInfo;", "")]
		public unsafe global::IO.Lorvovo.Sap.SdkLicenseInfo Initialize (global::Android.App.Application application)
		{
			// The one call in this file that returns license information instead of the
			// initializer, so it ends a configuration chain rather than continuing one.
			const string __id = "initialize.(Landroid/app/Application;)Lio/lorvovo/sap/SdkLicenseInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			try {
				// The Java result is wrapped as SdkLicenseInfo; a Java null gives a null result
				// rather than an exception.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkLicenseInfo>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (application);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='licenceErrorHandler' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sap.ILorvovoSDKLicenseErrorHandler']]"
		[Register ("licenceErrorHandler", "(Lio/lorvovo/sap/ILorvovoSDKLicenseErrorHandler;)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer LicenceErrorHandler (global::IO.Lorvovo.Sap.ILorvovoSDKLicenseErrorHandler licenseErrorHandler)
		{
			// Registers the license error handler; the handler is passed by handle, so it must be
			// a Java-backed object, and a null handler reaches Java as null.
			const string __id = "licenceErrorHandler.(Lio/lorvovo/sap/ILorvovoSDKLicenseErrorHandler;)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((licenseErrorHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) licenseErrorHandler).Handle);
			try {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (licenseErrorHandler);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='license' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String']]"
		[Register ("license", "(Landroid/app/Application;Ljava/lang/String;)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer License (global::Android.App.Application application, string license)
		{
			const string __id = "license.(Landroid/app/Application;Ljava/lang/String;)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			// The .NET string is copied into a new Java string whose local reference this method
			// owns; it is created before the try so the finally only frees a reference that
			// exists.
			IntPtr native_license = global::Android.Runtime.JNIEnv.NewString (license);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// The Java string handle goes in the second slot, matching the second parameter
				// type in the signature.
				__args [1] = new JniArgumentValue (native_license);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java string's local reference even if the Java call throws; JNI local
				// references are limited, and repeated calls would otherwise hold on to them.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_license);
				GC.KeepAlive (application);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='logger' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.util.log.Logger']]"
		[Register ("logger", "(Lnet/lanmeno/snap/util/log/Logger;)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer InvokeLogger (global::Net.Lanmeno.Snap.Util.Log.ILogger logger)
		{
			// Named InvokeLogger so it does not clash with the private Logger property; it calls
			// the Java builder method logger and returns the initializer for chaining.
			const string __id = "logger.(Lnet/lanmeno/snap/util/log/Logger;)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((logger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logger).Handle);
			try {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (logger);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='ocrBlobsPath' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String']]"
		[Register ("ocrBlobsPath", "(Landroid/app/Application;Ljava/lang/String;)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer OcrBlobsPath (global::Android.App.Application application, string ocrBlobsPath)
		{
			// Same shape as License: an Application handle plus a path that is copied into a
			// temporary Java string.
			const string __id = "ocrBlobsPath.(Landroid/app/Application;Ljava/lang/String;)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			IntPtr native_ocrBlobsPath = global::Android.Runtime.JNIEnv.NewString (ocrBlobsPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (native_ocrBlobsPath);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the temporary path string before KeepAlive on the application; the
				// string is a raw JNI reference, so it is freed here rather than left for the
				// garbage collector.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ocrBlobsPath);
				GC.KeepAlive (application);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='prepareBarcodeScannerBlobs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("prepareBarcodeScannerBlobs", "(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer PrepareBarcodeScannerBlobs (bool prepareBarcodeScannerBlobs)
		{
			// Each Prepare method passes one bool and returns the initializer; no managed object
			// is handed to Java, so these methods have no try/finally.
			const string __id = "prepareBarcodeScannerBlobs.(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (prepareBarcodeScannerBlobs);
			// Any Java exception propagates straight out, since there is no local reference or
			// managed argument that needs cleanup.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='prepareBlurEstimatorBlobs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("prepareBlurEstimatorBlobs", "(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer PrepareBlurEstimatorBlobs (bool prepareBlurEstimatorBlobs)
		{
			const string __id = "prepareBlurEstimatorBlobs.(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (prepareBlurEstimatorBlobs);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='prepareChequeBlobs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("prepareChequeBlobs", "(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer PrepareChequeBlobs (bool prepareChequeBlobs)
		{
			const string __id = "prepareChequeBlobs.(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (prepareChequeBlobs);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='prepareDcBlobs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("prepareDcBlobs", "(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer PrepareDcBlobs (bool prepareDcScannerBlobs)
		{
			// The parameter name differs from the method name, but only the bool value is sent,
			// under the prepareDcBlobs signature.
			const string __id = "prepareDcBlobs.(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (prepareDcScannerBlobs);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='prepareFilterPredictionBlobs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("prepareFilterPredictionBlobs", "(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer PrepareFilterPredictionBlobs (bool prepareFilterPredictionBlobs)
		{
			const string __id = "prepareFilterPredictionBlobs.(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (prepareFilterPredictionBlobs);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='prepareMRZBlobs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("prepareMRZBlobs", "(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer PrepareMRZBlobs (bool prepareMRZBlobs)
		{
			const string __id = "prepareMRZBlobs.(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (prepareMRZBlobs);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='prepareOCRLanguagesBlobs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("prepareOCRLanguagesBlobs", "(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer PrepareOCRLanguagesBlobs (bool prepareOCRLanguagesBlobs)
		{
			const string __id = "prepareOCRLanguagesBlobs.(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (prepareOCRLanguagesBlobs);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='preparePayFormBlobs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("preparePayFormBlobs", "(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer PreparePayFormBlobs (bool preparePayFormBlobs)
		{
			const string __id = "preparePayFormBlobs.(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (preparePayFormBlobs);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='sdkFilesDirectory' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.io.File']]"
		[Register ("sdkFilesDirectory", "(Landroid/app/Application;Ljava/io/File;)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer SdkFilesDirectory (global::Android.App.Application application, global::Java.IO.File sdkFilesDirectory)
		{
			// Two object arguments, the Application and a java.io.File, fill slots 0 and 1 in the
			// order of the signature.
			const string __id = "sdkFilesDirectory.(Landroid/app/Application;Ljava/io/File;)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			__args [1] = new JniArgumentValue ((sdkFilesDirectory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkFilesDirectory).Handle);
			try {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both managed arguments are kept alive because both of their raw handles were
				// copied into the argument array.
				GC.KeepAlive (application);
				GC.KeepAlive (sdkFilesDirectory);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='unreferencedSourcesProvider' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.persistence.cleanup.UnreferencedSourcesProvider']]"
		[Register ("unreferencedSourcesProvider", "(Lnet/lanmeno/snap/persistence/cleanup/UnreferencedSourcesProvider;)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer UnreferencedSourcesProvider (global::Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProvider provider)
		{
			// The provider parameter is an interface type, so it goes through the Java.Lang.Object
			// cast like the other interface arguments.
			const string __id = "unreferencedSourcesProvider.(Lnet/lanmeno/snap/persistence/cleanup/UnreferencedSourcesProvider;)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			try {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (provider);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='useOcrSettings' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.intelligence.OcrSettings']]"
		[Register ("useOcrSettings", "(Lnet/lanmeno/snap/intelligence/OcrSettings;)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer UseOcrSettings (global::Net.Lanmeno.Snap.Intelligence.OcrSettings ocrSettings)
		{
			// The OCR settings are sent by handle; a null value reaches the Java method as null.
			const string __id = "useOcrSettings.(Lnet/lanmeno/snap/intelligence/OcrSettings;)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((ocrSettings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ocrSettings).Handle);
			try {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (ocrSettings);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='usePageStorageSettings' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.persistence.PageStorageSettings']]"
		[Register ("usePageStorageSettings", "(Lio/lorvovo/sdk/persistence/PageStorageSettings;)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer UsePageStorageSettings (global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings pageStorageSettings)
		{
			const string __id = "usePageStorageSettings.(Lio/lorvovo/sdk/persistence/PageStorageSettings;)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// PageStorageSettings is used as a class type, so its Handle is read directly without
			// the cast that the interface-typed parameters need.
			__args [0] = new JniArgumentValue ((pageStorageSettings == null) ? IntPtr.Zero : pageStorageSettings.Handle);
			try {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (pageStorageSettings);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer']/method[@name='withLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("withLogging", "(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;", "")]
		public unsafe global::IO.Lorvovo.Sdk.LorvovoSDKInitializer WithLogging (bool useLog)
		{
			// WithLogging sends the bool to Java's withLogging and returns the initializer; it
			// does not touch the private UseLog property.
			const string __id = "withLogging.(Z)Lio/lorvovo/sdk/LorvovoSDKInitializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (useLog);
			// As with the Prepare methods, only a value is passed, so the call needs no KeepAlive.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.LorvovoSDKInitializer>   (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer.Companion']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/LorvovoSDKInitializer$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Separate member table for the nested Java class named here; its method ids resolve
			/// against that class and not against the outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/LorvovoSDKInitializer$Companion", typeof (Companion));

			/// <summary>
			/// Hides the outer class's class_ref as well as the base's, so code asking this nested
			/// type for its Java class gets the nested class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// As in the outer class, returning this table makes base-class JNI work on a Companion
			/// resolve against the nested Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold values for Companion refer to the nested class, keeping them separate from
			/// the outer class's values.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor is internal and wraps an existing reference, so a Companion can
			/// come only from an existing Java object and not be created by callers.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer.Companion']/method[@name='isInitialized' and count(parameter)=0]"
			public unsafe bool IsInitialized {
				// Instance form of the check: it calls isInitialized nonvirtually on this
				// Companion object rather than as a static method on the outer class.
				[Register ("isInitialized", "()Z", "")]
				get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isInitialized.()Z", this, null); }
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDKInitializer.PrepareBlobsTask']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/LorvovoSDKInitializer$PrepareBlobsTask", DoNotGenerateAcw=true)]
		public class PrepareBlobsTask : global::Java.Lang.Object {
			/// <summary>
			/// Member table for the nested task class; it exposes no methods here, so the table
			/// serves only the class handle and the base-class overrides.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/LorvovoSDKInitializer$PrepareBlobsTask", typeof (PrepareBlobsTask));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Same threshold pairing as the other classes, pointing at the nested task class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Protected rather than internal, and the class is not sealed, so derived wrappers can
			/// pass an existing Java reference through this constructor; callers outside the
			/// hierarchy cannot construct it.
			/// </summary>
			protected PrepareBlobsTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}
}
