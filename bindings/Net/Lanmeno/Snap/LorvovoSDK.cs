/*
 * Wraps a Java SDK entry object for .NET. The constructors create the Java instance from an
 * Activity, Application, Service or Context. Each property and method forwards through the
 * _members peer table as a JNI call and converts the returned reference into a managed wrapper.
 * Each member also has a cached static delegate and an n_ callback, named in its Register
 * attribute, so Java calls on a managed subclass reach the C# override. The static property at the
 * end reads and writes a Java static field directly, with no instance involved.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap {

	[global::Android.Runtime.Register ("net/lanmeno/snap/LorvovoSDK", DoNotGenerateAcw=true)]
	public class LorvovoSDK : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the wrapped Java class, taken from _members; the new modifier hides the
		/// base class's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared peer table, so calls made by the base Java.Lang.Object resolve
		/// against this Java class and not a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type mark
		/// this binding's level in a subclass chain.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer decides whether this
		/// wrapper owns the incoming reference.
		/// </summary>
		protected LorvovoSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/constructor[@name='LorvovoSDK' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public unsafe LorvovoSDK (global::Android.App.Activity activity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature key selecting the Java constructor that takes an Activity.
			const string __id = "(Landroid/app/Activity;)V";

			// A handle is already set when the runtime is wrapping a Java-created instance, and
			// returning here avoids building a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// One argument slot on the stack; it only has to live for the duration of the two
			// create calls below.
			var __args = stackalloc JniArgumentValue [1];
			// A null activity is passed as a null JNI reference instead of failing here; how Java
			// treats that is decided on the Java side.
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			// StartCreateInstance allocates the Java object, and SetHandle takes ownership of its
			// local reference before FinishCreateInstance runs the constructor body.
			SetHandle (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the activity wrapper reachable until the JNI calls have returned, so its
			// handle cannot be collected while Java is still using it.
			GC.KeepAlive (activity);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/constructor[@name='LorvovoSDK' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register (".ctor", "(Landroid/app/Application;)V", "")]
		public unsafe LorvovoSDK (global::Android.App.Application application) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation sequence as the Activity overload, keyed to the Java constructor that
			// takes an Application.
			const string __id = "(Landroid/app/Application;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null application becomes a null JNI reference.
			__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			SetHandle (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the application wrapper alive past the native calls that read its handle.
			GC.KeepAlive (application);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/constructor[@name='LorvovoSDK' and count(parameter)=1 and parameter[1][@type='android.app.Service']]"
		[Register (".ctor", "(Landroid/app/Service;)V", "")]
		public unsafe LorvovoSDK (global::Android.App.Service service) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Selects the Java constructor overload that takes a Service.
			const string __id = "(Landroid/app/Service;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null service is passed on as a null JNI reference.
			__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
			SetHandle (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the service wrapper alive until the Java constructor has run.
			GC.KeepAlive (service);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/constructor[@name='LorvovoSDK' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		protected unsafe LorvovoSDK (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This overload is protected, so only subclasses can pass an arbitrary Context; other
			// callers must use one of the three typed public overloads above.
			const string __id = "(Landroid/content/Context;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null context is forwarded as a null JNI reference.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			SetHandle (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the context wrapper alive until the JNI calls that read its handle have
			// returned.
			GC.KeepAlive (context);
		}
		/// <summary>
		/// Cached callback for isLicenseActive; it stays null until the runtime first asks for the
		/// handler.
		/// </summary>
		static Delegate cb_isLicenseActive;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the IsLicenseActive getter; the runtime calls it when
		/// it binds native methods for a managed subclass, and the delegate is built on the first
		/// call and reused afterwards.
		/// </summary>
		static Delegate GetIsLicenseActiveHandler ()
		{
			if (cb_isLicenseActive == null)
				cb_isLicenseActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLicenseActive);
			return cb_isLicenseActive;
		}

		/// <summary>
		/// Entry point when Java calls isLicenseActive on a managed subclass; it finds the existing
		/// wrapper without taking over the reference, then reads the virtual property so a C#
		/// override runs.
		/// </summary>
		static bool n_IsLicenseActive (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLicenseActive;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='isLicenseActive' and count(parameter)=0]"
		public virtual unsafe bool IsLicenseActive {
			// Maps the getter to Java isLicenseActive with signature ()Z, which means no arguments
			// and a boolean result.
			[Register ("isLicenseActive", "()Z", "GetIsLicenseActiveHandler")]
			get {
				const string __id = "isLicenseActive.()Z";

				try {
					// For an instance of a managed subclass the call is made non-virtually, so an
					// override that reads base.IsLicenseActive reaches the Java code instead of
					// looping back through n_IsLicenseActive.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for isLicenseValid; it follows the same lazy pattern as
		/// cb_isLicenseActive.
		/// </summary>
		static Delegate cb_isLicenseValid;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the third argument of the Register attribute on
		/// IsLicenseValid.
		/// </summary>
		static Delegate GetIsLicenseValidHandler ()
		{
			if (cb_isLicenseValid == null)
				cb_isLicenseValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLicenseValid);
			return cb_isLicenseValid;
		}

		/// <summary>
		/// Java-to-managed bridge: it resolves the wrapper for native__this and returns the
		/// property value, which may come from a C# override.
		/// </summary>
		static bool n_IsLicenseValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLicenseValid;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='isLicenseValid' and count(parameter)=0]"
		public virtual unsafe bool IsLicenseValid {
			// Binds the getter to Java isLicenseValid, ()Z.
			[Register ("isLicenseValid", "()Z", "GetIsLicenseValidHandler")]
			get {
				const string __id = "isLicenseValid.()Z";

				try {
					// Calls the Java boolean method through _members; the result is returned
					// unchanged and nothing needs releasing.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached callback for getSdkComponent, created on first request.
		/// </summary>
		static Delegate cb_getSdkComponent;
#pragma warning disable 0169
		static Delegate GetGetSdkComponentHandler ()
		{
			if (cb_getSdkComponent == null)
				cb_getSdkComponent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSdkComponent);
			return cb_getSdkComponent;
		}

		/// <summary>
		/// Bridge for Java calls to getSdkComponent on a managed subclass.
		/// </summary>
		static IntPtr n_GetSdkComponent (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the managed result as its
			// return value; a null result becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.SdkComponent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='getSdkComponent' and count(parameter)=0]"
		public virtual unsafe global::Net.Lanmeno.Snap.Injection.ISdkComponent SdkComponent {
			// The Java method returns the SdkComponent type, which this binding exposes as the
			// interface ISdkComponent.
			[Register ("getSdkComponent", "()Lnet/lanmeno/snap/injection/SdkComponent;", "GetGetSdkComponentHandler")]
			get {
				const string __id = "getSdkComponent.()Lnet/lanmeno/snap/injection/SdkComponent;";

				try {
					// Makes an object-returning virtual call; __rm holds a local reference that
					// must be handed off or released.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef passes that local reference to the returned wrapper, so it
					// is not leaked; a null Java result comes back as null, because the ! only
					// silences the nullability warning.
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Injection.ISdkComponent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for blobFactory; each method below follows the same cache, bridge and
		/// invoke pattern.
		/// </summary>
		static Delegate cb_blobFactory;
#pragma warning disable 0169
		static Delegate GetBlobFactoryHandler ()
		{
			if (cb_blobFactory == null)
				cb_blobFactory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BlobFactory);
			return cb_blobFactory;
		}

		/// <summary>
		/// Bridge for Java calls to blobFactory: it runs the managed method, which may be
		/// overridden, and returns a local reference to the result.
		/// </summary>
		static IntPtr n_BlobFactory (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BlobFactory ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='blobFactory' and count(parameter)=0]"
		[Register ("blobFactory", "()Lnet/lanmeno/snap/blob/BlobFactory;", "GetBlobFactoryHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Blob.BlobFactory BlobFactory ()
		{
			// JNI lookup key; the name and return signature must match the Java method exactly, or
			// the lookup fails when the method is first called.
			const string __id = "blobFactory.()Lnet/lanmeno/snap/blob/BlobFactory;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as a BlobFactory and takes ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for blobManager.
		/// </summary>
		static Delegate cb_blobManager;
#pragma warning disable 0169
		static Delegate GetBlobManagerHandler ()
		{
			if (cb_blobManager == null)
				cb_blobManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BlobManager);
			return cb_blobManager;
		}

		static IntPtr n_BlobManager (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual BlobManager, so a managed override supplies the object returned to
			// Java.
			return JNIEnv.ToLocalJniHandle (__this.BlobManager ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='blobManager' and count(parameter)=0]"
		[Register ("blobManager", "()Lnet/lanmeno/snap/blob/BlobManager;", "GetBlobManagerHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Blob.BlobManager BlobManager ()
		{
			const string __id = "blobManager.()Lnet/lanmeno/snap/blob/BlobManager;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the wrapper, and a null result comes
				// back as null.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for blurEstimator.
		/// </summary>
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
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BlurEstimator ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='blurEstimator' and count(parameter)=0]"
		[Register ("blurEstimator", "()Lio/lorvovo/sdk/process/BlurEstimator;", "GetBlurEstimatorHandler")]
		public virtual unsafe global::IO.Lorvovo.Sdk.Process.IBlurEstimator BlurEstimator ()
		{
			// The return type is in a different Java package from this class, and the signature
			// has to name it exactly for method lookup to succeed.
			const string __id = "blurEstimator.()Lio/lorvovo/sdk/process/BlurEstimator;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is requested as the interface IBlurEstimator, not as a concrete
				// class.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.IBlurEstimator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for cleaner.
		/// </summary>
		static Delegate cb_cleaner;
#pragma warning disable 0169
		static Delegate GetCleanerHandler ()
		{
			if (cb_cleaner == null)
				cb_cleaner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Cleaner);
			return cb_cleaner;
		}

		static IntPtr n_Cleaner (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed Cleaner result becomes a fresh local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.Cleaner ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='cleaner' and count(parameter)=0]"
		[Register ("cleaner", "()Lnet/lanmeno/snap/persistence/cleanup/Cleaner;", "GetCleanerHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner Cleaner ()
		{
			const string __id = "cleaner.()Lnet/lanmeno/snap/persistence/cleanup/Cleaner;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned object as a Cleaner and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for dcScanner.
		/// </summary>
		static Delegate cb_dcScanner;
#pragma warning disable 0169
		static Delegate GetDcScannerHandler ()
		{
			if (cb_dcScanner == null)
				cb_dcScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DcScanner);
			return cb_dcScanner;
		}

		static IntPtr n_DcScanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the IDCScanner returned by the managed method into a JNI reference for the
			// Java caller.
			return JNIEnv.ToLocalJniHandle (__this.DcScanner ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='dcScanner' and count(parameter)=0]"
		[Register ("dcScanner", "()Lnet/lanmeno/snap/dcscanner/DCScanner;", "GetDcScannerHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Dcscanner.IDCScanner DcScanner ()
		{
			const string __id = "dcScanner.()Lnet/lanmeno/snap/dcscanner/DCScanner;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is typed as the interface IDCScanner; ownership of the local
				// reference passes to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Dcscanner.IDCScanner> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for documentDraftExtractor.
		/// </summary>
		static Delegate cb_documentDraftExtractor;
#pragma warning disable 0169
		static Delegate GetDocumentDraftExtractorHandler ()
		{
			if (cb_documentDraftExtractor == null)
				cb_documentDraftExtractor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DocumentDraftExtractor);
			return cb_documentDraftExtractor;
		}

		static IntPtr n_DocumentDraftExtractor (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Bridge for Java calls to documentDraftExtractor on a managed subclass.
			return JNIEnv.ToLocalJniHandle (__this.DocumentDraftExtractor ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='documentDraftExtractor' and count(parameter)=0]"
		[Register ("documentDraftExtractor", "()Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;", "GetDocumentDraftExtractorHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor DocumentDraftExtractor ()
		{
			const string __id = "documentDraftExtractor.()Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as IDocumentDraftExtractor.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for documentProcessor.
		/// </summary>
		static Delegate cb_documentProcessor;
#pragma warning disable 0169
		static Delegate GetDocumentProcessorHandler ()
		{
			if (cb_documentProcessor == null)
				cb_documentProcessor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DocumentProcessor);
			return cb_documentProcessor;
		}

		static IntPtr n_DocumentProcessor (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed DocumentProcessor to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.DocumentProcessor ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='documentProcessor' and count(parameter)=0]"
		[Register ("documentProcessor", "()Lnet/lanmeno/snap/process/DocumentProcessor;", "GetDocumentProcessorHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Process.DocumentProcessor DocumentProcessor ()
		{
			const string __id = "documentProcessor.()Lnet/lanmeno/snap/process/DocumentProcessor;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes the returned local reference and wraps it as a DocumentProcessor class
				// instance.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.DocumentProcessor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for mrzScanner.
		/// </summary>
		static Delegate cb_mrzScanner;
#pragma warning disable 0169
		static Delegate GetMrzScannerHandler ()
		{
			if (cb_mrzScanner == null)
				cb_mrzScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MrzScanner);
			return cb_mrzScanner;
		}

		static IntPtr n_MrzScanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Bridge for Java calls to mrzScanner.
			return JNIEnv.ToLocalJniHandle (__this.MrzScanner ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='mrzScanner' and count(parameter)=0]"
		[Register ("mrzScanner", "()Lnet/lanmeno/snap/mrzscanner/MRZScanner;", "GetMrzScannerHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Mrzscanner.IMRZScanner MrzScanner ()
		{
			const string __id = "mrzScanner.()Lnet/lanmeno/snap/mrzscanner/MRZScanner;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is typed as the interface IMRZScanner.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.IMRZScanner> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for pageFactory.
		/// </summary>
		static Delegate cb_pageFactory;
#pragma warning disable 0169
		static Delegate GetPageFactoryHandler ()
		{
			if (cb_pageFactory == null)
				cb_pageFactory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PageFactory);
			return cb_pageFactory;
		}

		static IntPtr n_PageFactory (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed PageFactory into a local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.PageFactory ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='pageFactory' and count(parameter)=0]"
		[Register ("pageFactory", "()Lnet/lanmeno/snap/persistence/PageFactory;", "GetPageFactoryHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Persistence.PageFactory PageFactory ()
		{
			const string __id = "pageFactory.()Lnet/lanmeno/snap/persistence/PageFactory;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the result as a PageFactory and takes ownership of the reference.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for payFormScanner.
		/// </summary>
		static Delegate cb_payFormScanner;
#pragma warning disable 0169
		static Delegate GetPayFormScannerHandler ()
		{
			if (cb_payFormScanner == null)
				cb_payFormScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PayFormScanner);
			return cb_payFormScanner;
		}

		static IntPtr n_PayFormScanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Bridge for Java calls to payFormScanner on a managed subclass.
			return JNIEnv.ToLocalJniHandle (__this.PayFormScanner ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='payFormScanner' and count(parameter)=0]"
		[Register ("payFormScanner", "()Lnet/lanmeno/snap/payformscanner/PayFormScanner;", "GetPayFormScannerHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Payformscanner.IPayFormScanner PayFormScanner ()
		{
			const string __id = "payFormScanner.()Lnet/lanmeno/snap/payformscanner/PayFormScanner;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is returned as the interface IPayFormScanner.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.IPayFormScanner> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for textRecognition.
		/// </summary>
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
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the managed ITextRecognition result back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.TextRecognition ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='textRecognition' and count(parameter)=0]"
		[Register ("textRecognition", "()Lnet/lanmeno/snap/process/TextRecognition;", "GetTextRecognitionHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Process.ITextRecognition TextRecognition ()
		{
			const string __id = "textRecognition.()Lnet/lanmeno/snap/process/TextRecognition;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as ITextRecognition.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.ITextRecognition> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for tiffWriter.
		/// </summary>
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
			global::Net.Lanmeno.Snap.LorvovoSDK __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.LorvovoSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Bridge for Java calls to tiffWriter.
			return JNIEnv.ToLocalJniHandle (__this.TiffWriter ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/method[@name='tiffWriter' and count(parameter)=0]"
		[Register ("tiffWriter", "()Lio/lorvovo/tiffwriter/TIFFWriter;", "GetTiffWriterHandler")]
		public virtual unsafe global::IO.Lorvovo.Tiffwriter.TIFFWriter TiffWriter ()
		{
			// This return type is in another Java package as well; the key has to match it
			// exactly.
			const string __id = "tiffWriter.()Lio/lorvovo/tiffwriter/TIFFWriter;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the result as a TIFFWriter and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='LorvovoSDK']/field[@name='a']"
		[Register ("a")]
		protected static unsafe global::Net.Lanmeno.Snap.Injection.ISdkComponent StaticSdkComponent {
			// Reads the Java static field by the name and type in __id; there is no instance, so
			// it works before any object exists.
			get {
				const string __id = "a.Lnet/lanmeno/snap/injection/SdkComponent;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The field value arrives as a local reference that the returned wrapper takes
				// over; an unset field yields null.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Injection.ISdkComponent> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// Uses the same name and type key as the getter, so both accessors refer to the
				// same field.
				const string __id = "a.Lnet/lanmeno/snap/injection/SdkComponent;";
				// Creates a temporary local reference for the value; a null value gives a null
				// handle, which clears the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Java stores its own reference in the field, so the temporary local one is no
					// longer needed after this call.
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					// Releases the temporary reference even if SetValue throws, so repeated sets
					// do not use up the local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	
		/// <summary>
		/// Per-class JNI lookup table; every constructor, method, callback and field accessor above
		/// reads through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/LorvovoSDK", typeof (LorvovoSDK));
	}
}
