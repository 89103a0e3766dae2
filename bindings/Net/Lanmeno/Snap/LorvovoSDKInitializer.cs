/*
 * Wraps a Java initializer object so .NET code can configure and start the SDK through JNI. Each
 * configuration method packs its arguments into a JniArgumentValue buffer and calls the Java
 * method with the matching signature through the shared _members table. It then wraps the returned
 * Java reference as a managed initializer, so calls can be chained as in the usage sample. Paired
 * static n_ callbacks, whose delegates the Get…Handler methods build lazily, let Java dispatch
 * into managed overrides of these virtual methods. Initialize ends a chain with no return value,
 * and the static IsInitialized property asks the Java side whether setup has already run.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap {
	/// <summary>
	///  Primary initializer class to setup Lorvovo SDK.
	///  Usage:
	///  <pre>
	///  LorvovoSDKInitializer()
	///      .withLogging(BuildConfig.DEBUG)
	///      .license(this, /* your license Key here */"")
	///      .initialize(this);
	///  </pre>
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/LorvovoSDKInitializer", DoNotGenerateAcw=true)]
	public class LorvovoSDKInitializer : global::Java.Lang.Object {
		/// <summary>
		/// Exposes the Java class handle held by _members to other code in this assembly, so it
		/// does not have to look the class up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members makes the base type resolve methods and fields against
		/// this Java class's tables rather than those of java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports this binding's own Java class, which lets the
		/// base type tell when the runtime object belongs to a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass, taken from the same _members instance so the
		/// two always describe the same class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// now owns the handle and must release it.
		/// </summary>
		protected LorvovoSDKInitializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LorvovoSDKInitializer ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java instance already backs this wrapper, for example when
			// Java created it first; creating another here would leave two Java objects for one
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than a fixed type means a managed subclass gets a Java
			// object of its own registered class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance runs the "()V" constructor, so
			// that any callback from that constructor into managed code can find this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

			/// <summary>
			/// Cached marshalling delegate: it is created on the first request and reused for every
			/// later registration.
			/// </summary>
			static Delegate cb_documentDraftExtractor_Lnet_lanmeno_snap_process_draft_DocumentDraftExtractor_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime locates this method by the name given as the third argument of the Register
		/// attribute on DocumentDraftExtractor, so renaming one requires renaming the other.
		/// </summary>
		static Delegate GetDocumentDraftExtractor_Lnet_lanmeno_snap_process_draft_DocumentDraftExtractor_Handler ()
		{
			if (cb_documentDraftExtractor_Lnet_lanmeno_snap_process_draft_DocumentDraftExtractor_ == null)
				cb_documentDraftExtractor_Lnet_lanmeno_snap_process_draft_DocumentDraftExtractor_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DocumentDraftExtractor_Lnet_lanmeno_snap_process_draft_DocumentDraftExtractor_);
			return cb_documentDraftExtractor_Lnet_lanmeno_snap_process_draft_DocumentDraftExtractor_;
		}

		/// <summary>
		/// Runs when Java calls documentDraftExtractor on an object whose managed type overrides
		/// it. Both handles are wrapped with DoNotTransfer because the Java caller still owns them.
		/// </summary>
		static IntPtr n_DocumentDraftExtractor_Lnet_lanmeno_snap_process_draft_DocumentDraftExtractor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extractor)
		{
			global::Net.Lanmeno.Snap.LorvovoSDKInitializer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor? extractor = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor> (native_extractor, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands Java a fresh local reference to the result, which Java then
			// owns; a null result is returned to Java as null.
			return JNIEnv.ToLocalJniHandle (__this.DocumentDraftExtractor (extractor));
		}
#pragma warning restore 0169

		/// <summary>
		/// Builder-style setter: it returns whatever the Java method returns, which per the chained
		/// usage sample is meant to be this initializer.
		/// </summary>
		[global::Android.Runtime.Register ("documentDraftExtractor", "(Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;)Lnet/lanmeno/snap/LorvovoSDKInitializer;", "GetDocumentDraftExtractor_Lnet_lanmeno_snap_process_draft_DocumentDraftExtractor_Handler")]
		public virtual unsafe global::Net.Lanmeno.Snap.LorvovoSDKInitializer? DocumentDraftExtractor (global::Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor? extractor)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null extractor is sent as IntPtr.Zero, which Java sees as null. A non-null one is
			// cast to Java.Lang.Object, so the implementation must be a Java peer.
			__args [0] = new JniArgumentValue ((extractor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extractor).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("documentDraftExtractor.(Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;)Lnet/lanmeno/snap/LorvovoSDKInitializer;", this, __args);
			// TransferLocalRef gives the local reference returned by the call to the new wrapper,
			// so it is released by the wrapper and not leaked.
			var __r = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			// Keeps the managed extractor, and so its handle, valid until the Java call has
			// returned; otherwise the GC could collect it while only its raw handle was in use.
			GC.KeepAlive (extractor);
			return __r;
		}

		static Delegate cb_initialize_Landroid_app_Application_;
#pragma warning disable 0169
		static Delegate GetInitialize_Landroid_app_Application_Handler ()
		{
			if (cb_initialize_Landroid_app_Application_ == null)
				cb_initialize_Landroid_app_Application_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Initialize_Landroid_app_Application_);
			return cb_initialize_Landroid_app_Application_;
		}

		/// <summary>
		/// Void counterpart of the other n_ callbacks: it unwraps the receiver and the application,
		/// calls the managed Initialize, and has nothing to hand back.
		/// </summary>
		static void n_Initialize_Landroid_app_Application_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application)
		{
			global::Net.Lanmeno.Snap.LorvovoSDKInitializer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Application? application = global::Java.Lang.Object.GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer)!;
			__this.Initialize (application);
		}
#pragma warning restore 0169

		/// <summary>
		///  Initializes the SDK with the provided <paramref name="application" />.
		/// </summary>
		/// <param name="application">Your android application</param>
		[global::Android.Runtime.Register ("initialize", "(Landroid/app/Application;)V", "GetInitialize_Landroid_app_Application_Handler")]
		public virtual unsafe void Initialize (global::Android.App.Application? application)
		{
			// A single slot suffices because the Java method takes only the Application.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			// Nothing comes back, so this call ends a builder chain; it is the call the usage
			// sample places last.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("initialize.(Landroid/app/Application;)V", this, __args);
			// Keeps the application wrapper alive until the Java call has finished with its
			// handle.
			GC.KeepAlive (application);
		}

		/// <summary>
		/// Cached delegate for the two-argument license callback, created once on first request.
		/// </summary>
		static Delegate cb_license_Landroid_app_Application_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLicense_Landroid_app_Application_Ljava_lang_String_Handler ()
		{
			if (cb_license_Landroid_app_Application_Ljava_lang_String_ == null)
				cb_license_Landroid_app_Application_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_License_Landroid_app_Application_Ljava_lang_String_);
			return cb_license_Landroid_app_Application_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for license. The Java string is copied into a .NET string with
		/// DoNotTransfer, so the caller's reference stays valid and owned by Java.
		/// </summary>
		static IntPtr n_License_Landroid_app_Application_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application, IntPtr native_license)
		{
			global::Net.Lanmeno.Snap.LorvovoSDKInitializer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Application? application = global::Java.Lang.Object.GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer)!;
			string? license = JNIEnv.GetString (native_license, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.License (application, license));
		}
#pragma warning restore 0169

		/// <summary>
		///  Validates the license for the provided application.
		/// </summary>
		/// <param name="application">Your android application</param>
		/// <param name="license">License key</param>
		/// <returns>Reference to this initializer instance.</returns>
		[global::Android.Runtime.Register ("license", "(Landroid/app/Application;Ljava/lang/String;)Lnet/lanmeno/snap/LorvovoSDKInitializer;", "GetLicense_Landroid_app_Application_Ljava_lang_String_Handler")]
		public virtual unsafe global::Net.Lanmeno.Snap.LorvovoSDKInitializer? License (global::Android.App.Application? application, string? license)
		{
			// Creates a Java string as a local reference. The finally block below must free it on
			// every path, including when the Java call throws.
			IntPtr native_license = JNIEnv.NewString (license);
			global::Net.Lanmeno.Snap.LorvovoSDKInitializer? __r;
			// The try covers only the call and the wrapping of the result, the two steps that can
			// throw after the string reference exists.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// The second slot carries the string reference created above, not the .NET string.
				__args [1] = new JniArgumentValue (native_license);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("license.(Landroid/app/Application;Ljava/lang/String;)Lnet/lanmeno/snap/LorvovoSDKInitializer;", this, __args);
				__r = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the string's local reference. Skipping it in a loop could fill the JNI
				// local reference table.
				JNIEnv.DeleteLocalRef (native_license);
			}
			// Only the application needs KeepAlive; the string's lifetime was handled by the
			// explicit delete above.
			GC.KeepAlive (application);
			return __r;
		}

		/// <summary>
		/// Cached delegate for the logger callback, built on first use.
		/// </summary>
		static Delegate cb_logger_Lnet_lanmeno_snap_util_log_Logger_;
#pragma warning disable 0169
		static Delegate GetLogger_Lnet_lanmeno_snap_util_log_Logger_Handler ()
		{
			if (cb_logger_Lnet_lanmeno_snap_util_log_Logger_ == null)
				cb_logger_Lnet_lanmeno_snap_util_log_Logger_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Logger_Lnet_lanmeno_snap_util_log_Logger_);
			return cb_logger_Lnet_lanmeno_snap_util_log_Logger_;
		}

		/// <summary>
		/// Receives Java's call to logger on a managed override and wraps the Logger argument
		/// without taking ownership of it.
		/// </summary>
		static IntPtr n_Logger_Lnet_lanmeno_snap_util_log_Logger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_logger)
		{
			global::Net.Lanmeno.Snap.LorvovoSDKInitializer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Lanmeno.Snap.Util.Log.ILogger? logger = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Log.ILogger> (native_logger, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Logger (logger));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sets Logger instance for SDK output.
		/// <para> Use <see cref="M:Net.Lanmeno.Snap.LorvovoSDKInitializer.WithLogging(System.Boolean)" /> to set whether the SDK will log at all.</para>
		/// </summary>
		/// <param name="logger">Logger instance; may be null</param>
		/// <returns>Reference to this initializer instance.</returns>
		[global::Android.Runtime.Register ("logger", "(Lnet/lanmeno/snap/util/log/Logger;)Lnet/lanmeno/snap/LorvovoSDKInitializer;", "GetLogger_Lnet_lanmeno_snap_util_log_Logger_Handler")]
		public virtual unsafe global::Net.Lanmeno.Snap.LorvovoSDKInitializer? Logger (global::Net.Lanmeno.Snap.Util.Log.ILogger? logger)
		{
			// Per the summary, logging is enabled or disabled separately through WithLogging; this
			// call only supplies the sink.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null logger is passed as IntPtr.Zero, which the summary allows.
			__args [0] = new JniArgumentValue ((logger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logger).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("logger.(Lnet/lanmeno/snap/util/log/Logger;)Lnet/lanmeno/snap/LorvovoSDKInitializer;", this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			// Holds the logger wrapper until Java has finished reading its handle.
			GC.KeepAlive (logger);
			return __r;
		}

		/// <summary>
		/// Cached delegate for the ocrBlobsPath callback.
		/// </summary>
		static Delegate cb_ocrBlobsPath_Landroid_app_Application_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOcrBlobsPath_Landroid_app_Application_Ljava_lang_String_Handler ()
		{
			if (cb_ocrBlobsPath_Landroid_app_Application_Ljava_lang_String_ == null)
				cb_ocrBlobsPath_Landroid_app_Application_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OcrBlobsPath_Landroid_app_Application_Ljava_lang_String_);
			return cb_ocrBlobsPath_Landroid_app_Application_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the application and copies the path string from Java before calling the managed
		/// override.
		/// </summary>
		static IntPtr n_OcrBlobsPath_Landroid_app_Application_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application, IntPtr native_ocrBlobsPath)
		{
			global::Net.Lanmeno.Snap.LorvovoSDKInitializer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Application? application = global::Java.Lang.Object.GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer)!;
			string? ocrBlobsPath = JNIEnv.GetString (native_ocrBlobsPath, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OcrBlobsPath (application, ocrBlobsPath));
		}
#pragma warning restore 0169

		/// <summary>
		///  Path where OCR language blobs are located.
		/// </summary>
		/// <param name="application">Your android application</param>
		/// <param name="ocrBlobsPath">OCRBlobs root path string</param>
		[global::Android.Runtime.Register ("ocrBlobsPath", "(Landroid/app/Application;Ljava/lang/String;)Lnet/lanmeno/snap/LorvovoSDKInitializer;", "GetOcrBlobsPath_Landroid_app_Application_Ljava_lang_String_Handler")]
		public virtual unsafe global::Net.Lanmeno.Snap.LorvovoSDKInitializer? OcrBlobsPath (global::Android.App.Application? application, string? ocrBlobsPath)
		{
			// Same string-handling pattern as License: the path becomes a Java local reference
			// that the finally block frees.
			IntPtr native_ocrBlobsPath = JNIEnv.NewString (ocrBlobsPath);
			global::Net.Lanmeno.Snap.LorvovoSDKInitializer? __r;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (native_ocrBlobsPath);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("ocrBlobsPath.(Landroid/app/Application;Ljava/lang/String;)Lnet/lanmeno/snap/LorvovoSDKInitializer;", this, __args);
				__r = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Released even if the Java method throws, which keeps local references from
				// building up.
				JNIEnv.DeleteLocalRef (native_ocrBlobsPath);
			}
			// As in License, only the application wrapper needs to be kept alive past the call.
			GC.KeepAlive (application);
			return __r;
		}

		/// <summary>
		/// Cached delegate for the unreferencedSourcesProvider callback.
		/// </summary>
		static Delegate cb_unreferencedSourcesProvider_Lnet_lanmeno_snap_persistence_cleanup_UnreferencedSourcesProvider_;
#pragma warning disable 0169
		static Delegate GetUnreferencedSourcesProvider_Lnet_lanmeno_snap_persistence_cleanup_UnreferencedSourcesProvider_Handler ()
		{
			if (cb_unreferencedSourcesProvider_Lnet_lanmeno_snap_persistence_cleanup_UnreferencedSourcesProvider_ == null)
				cb_unreferencedSourcesProvider_Lnet_lanmeno_snap_persistence_cleanup_UnreferencedSourcesProvider_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_UnreferencedSourcesProvider_Lnet_lanmeno_snap_persistence_cleanup_UnreferencedSourcesProvider_);
			return cb_unreferencedSourcesProvider_Lnet_lanmeno_snap_persistence_cleanup_UnreferencedSourcesProvider_;
		}

		/// <summary>
		/// Java entry point for a managed override of UnreferencedSourcesProvider; the provider
		/// handle is borrowed, not owned.
		/// </summary>
		static IntPtr n_UnreferencedSourcesProvider_Lnet_lanmeno_snap_persistence_cleanup_UnreferencedSourcesProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Net.Lanmeno.Snap.LorvovoSDKInitializer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProvider? provider = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProvider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.UnreferencedSourcesProvider (provider));
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the same single-argument pattern as DocumentDraftExtractor: null becomes
		/// IntPtr.Zero, the result is wrapped with ownership, and the argument is kept alive.
		/// </summary>
		[global::Android.Runtime.Register ("unreferencedSourcesProvider", "(Lnet/lanmeno/snap/persistence/cleanup/UnreferencedSourcesProvider;)Lnet/lanmeno/snap/LorvovoSDKInitializer;", "GetUnreferencedSourcesProvider_Lnet_lanmeno_snap_persistence_cleanup_UnreferencedSourcesProvider_Handler")]
		public virtual unsafe global::Net.Lanmeno.Snap.LorvovoSDKInitializer? UnreferencedSourcesProvider (global::Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProvider? provider)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("unreferencedSourcesProvider.(Lnet/lanmeno/snap/persistence/cleanup/UnreferencedSourcesProvider;)Lnet/lanmeno/snap/LorvovoSDKInitializer;", this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			GC.KeepAlive (provider);
			return __r;
		}

		/// <summary>
		/// Reads and writes the Java boolean instance field "a" directly, using the field signature
		/// "a.Z". No Java method runs, so any checks in Java setters are bypassed.
		/// </summary>
		[global::Android.Runtime.Register ("a")]
		protected bool InstanceFlag {
			get {
				return _members.InstanceFields.GetBooleanValue ("a.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("a.Z", this, value);
			}
		}

		/// <summary>
		/// Accesses the Java object field "b", which has the Logger type, directly on this
		/// instance.
		/// </summary>
		[global::Android.Runtime.Register ("b")]
		protected global::Net.Lanmeno.Snap.Util.Log.ILogger LoggerField {
			get {
				const string __id = "b.Lnet/lanmeno/snap/util/log/Logger;";
				// The field read yields a local reference, and TransferLocalRef makes the wrapper
				// responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Log.ILogger> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "b.Lnet/lanmeno/snap/util/log/Logger;";
				// A temporary local reference is made only to pass the value; the Java field keeps
				// its own reference once set.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Freed in finally so a failed store still releases the temporary reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static Java boolean field "c": it is read and written without an instance, so one value
		/// is shared by every initializer.
		/// </summary>
		[global::Android.Runtime.Register ("c")]
		protected static bool StaticFlag {
			get {
				return _members.StaticFields.GetBooleanValue ("c.Z");
			}
			set {
				_members.StaticFields.SetValue ("c.Z", value);
			}
		}

		/// <summary>
		/// Cached delegate for the withLogging callback, whose bool parameter needs no unwrapping.
		/// </summary>
		static Delegate cb_withLogging_Z;
#pragma warning disable 0169
		static Delegate GetWithLogging_ZHandler ()
		{
			if (cb_withLogging_Z == null)
				cb_withLogging_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_WithLogging_Z);
			return cb_withLogging_Z;
		}

		/// <summary>
		/// The bool arrives by value from JNI, so only the receiver has to be resolved before
		/// calling the override.
		/// </summary>
		static IntPtr n_WithLogging_Z (IntPtr jnienv, IntPtr native__this, bool useLog)
		{
			global::Net.Lanmeno.Snap.LorvovoSDKInitializer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithLogging (useLog));
		}
#pragma warning restore 0169

		/// <summary>
		/// If true, the SDK will log internal debug information.
		/// </summary>
		/// <param name="useLog">true if output is to be enabled, false otherwise</param>
		/// <returns>Reference to this initializer instance.</returns>
		[global::Android.Runtime.Register ("withLogging", "(Z)Lnet/lanmeno/snap/LorvovoSDKInitializer;", "GetWithLogging_ZHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.LorvovoSDKInitializer? WithLogging (bool useLog)
		{
			// There is no GC.KeepAlive in this method because its only argument is a bool, not an
			// object with a handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (useLog);
			// Called with the "(Z)" signature, so the flag reaches Java as a primitive boolean.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withLogging.(Z)Lnet/lanmeno/snap/LorvovoSDKInitializer;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDKInitializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Returns true if the SDK has been initialized, false otherwise.
		/// </summary>
		public static unsafe bool IsInitialized
		{
			// Registered on the getter because the Java side is the static method isInitialized,
			// not a field.
			[global::Android.Runtime.Register ("isInitialized", "()Z", "")]
			get {
				const string __id = "isInitialized.()Z";
				// Static call with a null receiver, so the answer comes from Java-side state
				// shared by every initializer instance.
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		/// <summary>
		/// Maps the Java class name to this managed type, and every member above resolves its
		/// methods and fields through it. It is declared last, but the static initializer still
		/// sets it before any member runs, because the cached delegate fields have no initializers
		/// that depend on it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/LorvovoSDKInitializer", typeof (LorvovoSDKInitializer));
	}
}
