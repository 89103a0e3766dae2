/*
 * Wraps one Java SDK entry class so .NET code on Android can create it and reach its services. The
 * four constructors each build the Java object from an Activity, Application, Service or Context.
 * Every property and method then calls one parameterless Java method on that object and turns the
 * returned JNI reference into a managed wrapper. All calls go through the single static `_members`
 * cache and are looked up by a "name.signature" string. The instance holds no state besides its
 * Java handle, so each accessor call crosses into Java again. An instance must be built by a
 * constructor, or wrapped by the runtime, before any accessor runs, because every accessor passes
 * `this` as the Java receiver.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/LorvovoSDK", DoNotGenerateAcw=true)]
	public sealed class LorvovoSDK : global::Java.Lang.Object {
		/// <summary>
		/// Entry object bound to the Java class io/lorvovo/sdk/LorvovoSDK. The peer-member cache
		/// is keyed on that JNI class name and this managed type. Every signature below is resolved
		/// against it on first use, so a wrong name or signature fails only when that member is
		/// first called.
		/// </summary>
		static readonly Android.Runtime.XAPeerMembers _members = new Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/LorvovoSDK", typeof (global::IO.Lorvovo.Sdk.LorvovoSDK));
		/// <summary>
		/// Gives the JNI class handle from the shared member cache rather than looking the class up
		/// again. It hides the base member of the same name, so code in this assembly that asks
		/// this type for its class reference gets the SDK class and not java/lang/Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this class's member cache. Without this
		/// override, lookups made through the base type would be resolved against the base class
		/// instead of the SDK class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold pair tells the runtime which Java class and managed type this binding
		/// stands for. Both values come from the same `_members` cache, so they always describe one
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The class is sealed, so the runtime type of any instance is exactly this threshold type
		/// and never a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java instance that already exists, for example when
		/// GetObject is asked for a LorvovoSDK. The transfer argument says whether this wrapper
		/// takes over a local reference or only duplicates it.
		/// </summary>
		internal LorvovoSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/constructor[@name='LorvovoSDK' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public unsafe LorvovoSDK (global::Android.App.Activity activity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This JNI constructor signature picks the Java overload that takes an Activity.
			// StartCreateInstance and FinishCreateInstance must both get the same string, or they
			// would refer to different Java constructors.
			const string __id = "(Landroid/app/Activity;)V";

			// A non-zero Handle means a Java peer is already attached, so the constructor stops
			// here. Going on would create a second Java object for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// One argument slot on the stack is enough for this one-parameter constructor. It
			// lives only for the length of this call, which is why the constructor is marked
			// unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null activity is passed to Java as a null reference (IntPtr.Zero) instead of being
			// read through a null wrapper. Otherwise the activity's own JNI handle is used.
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			// Allocates the Java object for the runtime type of `this`. Because the class is
			// sealed, that type is always LorvovoSDK.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The wrapper takes over the local reference returned by creation, so the local
			// reference is not left behind. The handle is set before FinishCreateInstance, so the
			// peer is already attached when the Java constructor body runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor chosen by `__id` with the argument prepared above, on the
			// object that now belongs to this wrapper.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the managed activity wrapper alive until the Java call has returned. Without
			// it, the collector could finalize the wrapper while Java is still using the handle
			// taken from it.
			GC.KeepAlive (activity);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/constructor[@name='LorvovoSDK' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register (".ctor", "(Landroid/app/Application;)V", "")]
		public unsafe LorvovoSDK (global::Android.App.Application application) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// C# picks the constructor from the argument's static type. For example, an
			// Application held in an Application variable reaches this overload, while the same
			// object held in a Context variable reaches the Context overload.
			const string __id = "(Landroid/app/Application;)V";

			// Same guard as the other constructors: an already-attached peer stops a second Java
			// allocation.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The argument is converted the same way as in the other constructors: null becomes
			// IntPtr.Zero, and anything else passes its JNI handle.
			__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the application wrapper reachable until the JNI constructor call has finished.
			GC.KeepAlive (application);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/constructor[@name='LorvovoSDK' and count(parameter)=1 and parameter[1][@type='android.app.Service']]"
		[Register (".ctor", "(Landroid/app/Service;)V", "")]
		public unsafe LorvovoSDK (global::Android.App.Service service) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Selects the Java overload that takes a Service. Only the signature string and the
			// argument differ from the other constructors; the create, set-handle and finish order
			// is the same.
			const string __id = "(Landroid/app/Service;)V";

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null service is sent to Java as a null reference; what the Java constructor does
			// with it is decided on the Java side.
			__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (service);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/constructor[@name='LorvovoSDK' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe LorvovoSDK (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This is the most general overload. It accepts any Context, such as a
			// receiver-supplied or wrapped context that matches none of the three more specific
			// types.
			const string __id = "(Landroid/content/Context;)V";

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same null-or-handle conversion as the other constructors, so a null context reaches
			// Java as a null reference.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='isLicenseActive' and count(parameter)=0]"
		public unsafe bool IsLicenseActive {
			// The Register attribute sits on the getter, because the Java method isLicenseActive
			// (returning Z, a boolean) is what this read-only property calls.
			[Register ("isLicenseActive", "()Z", "")]
			get {
				// The cache key joins the Java method name and its JNI signature with a dot. Both
				// parts must match the Java class, or the lookup fails at the first call.
				const string __id = "isLicenseActive.()Z";
				// The call is nonvirtual, so the SDK class's own implementation runs directly. The
				// null argument pointer matches the empty parameter list.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='isLicenseValid' and count(parameter)=0]"
		public unsafe bool IsLicenseValid {
			[Register ("isLicenseValid", "()Z", "")]
			get {
				// This is a separate Java method from isLicenseActive. The two booleans are
				// fetched by independent calls and may be read at different moments.
				const string __id = "isLicenseValid.()Z";
				// Each read of this property makes a new JNI call; the value is never cached on
				// the managed side.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='getLicenseInfo' and count(parameter)=0]"
		public unsafe global::IO.Lorvovo.Sap.SdkLicenseInfo LicenseInfo {
			// A Java getter named getLicenseInfo appears here as a property, and its return type
			// comes from a different Java package.
			[Register ("getLicenseInfo", "()Lio/lorvovo/sap/SdkLicenseInfo;", "")]
			get {
				const string __id = "getLicenseInfo.()Lio/lorvovo/sap/SdkLicenseInfo;";
				// The Java method returns a local reference. GetObject takes it over through
				// TransferLocalRef, so the reference is handed to the managed wrapper instead of
				// leaking.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkLicenseInfo> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='getPageFileStorage' and count(parameter)=0]"
		public unsafe global::IO.Lorvovo.Sdk.Persistence.PageFileStorage PageFileStorage {
			[Register ("getPageFileStorage", "()Lio/lorvovo/sdk/persistence/PageFileStorage;", "")]
			get {
				const string __id = "getPageFileStorage.()Lio/lorvovo/sdk/persistence/PageFileStorage;";
				// This property calls getPageFileStorage. InvokePageFileStorage below calls a
				// different Java method, pageFileStorage, with the same return type.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.PageFileStorage> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='getSdkComponent' and count(parameter)=0]"
		public unsafe global::Net.Lanmeno.Snap.Injection.ISdkComponent SdkComponent {
			[Register ("getSdkComponent", "()Lnet/lanmeno/snap/injection/SdkComponent;", "")]
			get {
				const string __id = "getSdkComponent.()Lnet/lanmeno/snap/injection/SdkComponent;";
				// Because the target is an interface, GetObject gives back an object typed as the
				// managed interface, and callers see only the interface members.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Injection.ISdkComponent> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='barcodeDetector' and count(parameter)=0]"
		[Register ("barcodeDetector", "()Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector BarcodeDetector ()
		{
			// The same pattern repeats in every method from here on: a "name.signature" key, a
			// nonvirtual call with no arguments, and the result wrapped with the local reference
			// transferred.
			const string __id = "barcodeDetector.()Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;";
			// These accessors are methods and not properties because the Java names carry no get
			// or is prefix. Every call repeats the JNI transition, so storing the result in a
			// local avoids repeated calls in loops.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='barcodeFileStorage' and count(parameter)=0]"
		[Register ("barcodeFileStorage", "()Lio/lorvovo/sdk/persistence/BarcodeFileStorage;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Persistence.BarcodeFileStorage BarcodeFileStorage ()
		{
			const string __id = "barcodeFileStorage.()Lio/lorvovo/sdk/persistence/BarcodeFileStorage;";
			// Returns a class binding, not an interface, so the result is typed as the concrete
			// BarcodeFileStorage wrapper.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.BarcodeFileStorage> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='blobFactory' and count(parameter)=0]"
		[Register ("blobFactory", "()Lnet/lanmeno/snap/blob/BlobFactory;", "")]
		unsafe public global::Net.Lanmeno.Snap.Blob.BlobFactory BlobFactory ()
		{
			const string __id = "blobFactory.()Lnet/lanmeno/snap/blob/BlobFactory;";
			// Whether repeated calls return the same Java object is decided by the Java method.
			// The wrapper only converts whatever reference comes back.
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobFactory> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='blobManager' and count(parameter)=0]"
		[Register ("blobManager", "()Lnet/lanmeno/snap/blob/BlobManager;", "")]
		unsafe public global::Net.Lanmeno.Snap.Blob.BlobManager BlobManager ()
		{
			const string __id = "blobManager.()Lnet/lanmeno/snap/blob/BlobManager;";
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Blob.BlobManager> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='blurEstimator' and count(parameter)=0]"
		[Register ("blurEstimator", "()Lio/lorvovo/sdk/process/BlurEstimator;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Process.IBlurEstimator BlurEstimator ()
		{
			const string __id = "blurEstimator.()Lio/lorvovo/sdk/process/BlurEstimator;";
			// The interface return type means the result is wrapped as an IBlurEstimator; code
			// that needs the concrete Java type must not assume a particular managed class.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.IBlurEstimator> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='businessCardsImageProcessor' and count(parameter)=0]"
		[Register ("businessCardsImageProcessor", "()Lio/lorvovo/sdk/businesscard/BusinessCardsImageProcessor;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Businesscard.IBusinessCardsImageProcessor BusinessCardsImageProcessor ()
		{
			const string __id = "businessCardsImageProcessor.()Lio/lorvovo/sdk/businesscard/BusinessCardsImageProcessor;";
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Businesscard.IBusinessCardsImageProcessor> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='chequeScanner' and count(parameter)=0]"
		[Register ("chequeScanner", "()Lnet/lanmeno/snap/chequescanner/ChequeScanner;", "")]
		unsafe public global::Net.Lanmeno.Snap.Chequescanner.IChequeScanner ChequeScanner ()
		{
			const string __id = "chequeScanner.()Lnet/lanmeno/snap/chequescanner/ChequeScanner;";
			// The signature names net/lanmeno/snap/chequescanner/ChequeScanner, so renaming or
			// moving that Java type breaks this call only when it is first invoked, not when the
			// class loads.
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.IChequeScanner> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='cleaner' and count(parameter)=0]"
		[Register ("cleaner", "()Lnet/lanmeno/snap/persistence/cleanup/Cleaner;", "")]
		unsafe public global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner Cleaner ()
		{
			const string __id = "cleaner.()Lnet/lanmeno/snap/persistence/cleanup/Cleaner;";
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='contourDetector' and count(parameter)=0]"
		[Register ("contourDetector", "()Lnet/lanmeno/snap/lib/detector/ContourDetector;", "")]
		unsafe public global::Net.Lanmeno.Snap.Lib.Detector.ContourDetector ContourDetector ()
		{
			const string __id = "contourDetector.()Lnet/lanmeno/snap/lib/detector/ContourDetector;";
			// ContourDetector is bound as a class, unlike most scanners here, so callers can use
			// its class members directly.
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.ContourDetector> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='dcScanner' and count(parameter)=0]"
		[Register ("dcScanner", "()Lnet/lanmeno/snap/dcscanner/DCScanner;", "")]
		unsafe public global::Net.Lanmeno.Snap.Dcscanner.IDCScanner DcScanner ()
		{
			const string __id = "dcScanner.()Lnet/lanmeno/snap/dcscanner/DCScanner;";
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Dcscanner.IDCScanner> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='documentDraftExtractor' and count(parameter)=0]"
		[Register ("documentDraftExtractor", "()Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;", "")]
		unsafe public global::Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor DocumentDraftExtractor ()
		{
			const string __id = "documentDraftExtractor.()Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;";
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='documentProcessor' and count(parameter)=0]"
		[Register ("documentProcessor", "()Lnet/lanmeno/snap/process/DocumentProcessor;", "")]
		unsafe public global::Net.Lanmeno.Snap.Process.DocumentProcessor DocumentProcessor ()
		{
			const string __id = "documentProcessor.()Lnet/lanmeno/snap/process/DocumentProcessor;";
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.DocumentProcessor> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='filterPredictor' and count(parameter)=0]"
		[Register ("filterPredictor", "()Lio/lorvovo/sdk/filterpredictor/FilterPredictor;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Filterpredictor.IFilterPredictor FilterPredictor ()
		{
			const string __id = "filterPredictor.()Lio/lorvovo/sdk/filterpredictor/FilterPredictor;";
			// Returns the filter predictor as an interface wrapper; the call takes no arguments,
			// so its result depends only on the state of this SDK instance.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Filterpredictor.IFilterPredictor> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='healthInsuranceCardScanner' and count(parameter)=0]"
		[Register ("healthInsuranceCardScanner", "()Lio/lorvovo/sdk/hicscanner/HealthInsuranceCardScanner;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner HealthInsuranceCardScanner ()
		{
			const string __id = "healthInsuranceCardScanner.()Lio/lorvovo/sdk/hicscanner/HealthInsuranceCardScanner;";
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='imageProcessor' and count(parameter)=0]"
		[Register ("imageProcessor", "()Lio/lorvovo/sdk/process/ImageProcessor;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Process.ImageProcessor ImageProcessor ()
		{
			const string __id = "imageProcessor.()Lio/lorvovo/sdk/process/ImageProcessor;";
			// Differs from PageProcessor and DocumentProcessor only in the Java method it names
			// and the wrapper type it returns.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageProcessor> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='mrzScanner' and count(parameter)=0]"
		[Register ("mrzScanner", "()Lnet/lanmeno/snap/mrzscanner/MRZScanner;", "")]
		unsafe public global::Net.Lanmeno.Snap.Mrzscanner.IMRZScanner MrzScanner ()
		{
			const string __id = "mrzScanner.()Lnet/lanmeno/snap/mrzscanner/MRZScanner;";
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.IMRZScanner> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='multipleObjectsDetector' and count(parameter)=0]"
		[Register ("multipleObjectsDetector", "()Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;", "")]
		unsafe public global::IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetector MultipleObjectsDetector ()
		{
			const string __id = "multipleObjectsDetector.()Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;";
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetector> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='ocrRecognizer' and count(parameter)=0]"
		[Register ("ocrRecognizer", "()Lio/lorvovo/sdk/ocr/OpticalCharacterRecognizer;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer OcrRecognizer ()
		{
			const string __id = "ocrRecognizer.()Lio/lorvovo/sdk/ocr/OpticalCharacterRecognizer;";
			// The Java method is ocrRecognizer, and its JNI return type is
			// OpticalCharacterRecognizer, bound here as the interface IOpticalCharacterRecognizer.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='pageFactory' and count(parameter)=0]"
		[Register ("pageFactory", "()Lnet/lanmeno/snap/persistence/PageFactory;", "")]
		unsafe public global::Net.Lanmeno.Snap.Persistence.PageFactory PageFactory ()
		{
			const string __id = "pageFactory.()Lnet/lanmeno/snap/persistence/PageFactory;";
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='pageFileStorage' and count(parameter)=0]"
		[Register ("pageFileStorage", "()Lio/lorvovo/sdk/persistence/PageFileStorage;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Persistence.PageFileStorage InvokePageFileStorage ()
		{
			// The Invoke prefix keeps this method from clashing with the PageFileStorage property,
			// since a C# class cannot have a property and a method with the same name.
			const string __id = "pageFileStorage.()Lio/lorvovo/sdk/persistence/PageFileStorage;";
			// It calls pageFileStorage, not getPageFileStorage, so the two accessors can behave
			// differently if the Java methods do.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.PageFileStorage> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='pageProcessor' and count(parameter)=0]"
		[Register ("pageProcessor", "()Lio/lorvovo/sdk/process/PageProcessor;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Process.PageProcessor PageProcessor ()
		{
			const string __id = "pageProcessor.()Lio/lorvovo/sdk/process/PageProcessor;";
			// The key carries the package io/lorvovo/sdk/process, which differs from the
			// net/lanmeno/snap/process package used by DocumentProcessor above.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PageProcessor> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='payFormScanner' and count(parameter)=0]"
		[Register ("payFormScanner", "()Lnet/lanmeno/snap/payformscanner/PayFormScanner;", "")]
		unsafe public global::Net.Lanmeno.Snap.Payformscanner.IPayFormScanner PayFormScanner ()
		{
			const string __id = "payFormScanner.()Lnet/lanmeno/snap/payformscanner/PayFormScanner;";
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.IPayFormScanner> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='pdfRenderer' and count(parameter)=0]"
		[Register ("pdfRenderer", "()Lio/lorvovo/sdk/process/PDFRenderer;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Process.IPDFRenderer PdfRenderer ()
		{
			const string __id = "pdfRenderer.()Lio/lorvovo/sdk/process/PDFRenderer;";
			// PDFRenderer is a Java interface, so the result is typed as IPDFRenderer.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.IPDFRenderer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='textOrientationScanner' and count(parameter)=0]"
		[Register ("textOrientationScanner", "()Lio/lorvovo/sdk/textorientation/TextOrientationScanner;", "")]
		unsafe public global::IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner TextOrientationScanner ()
		{
			const string __id = "textOrientationScanner.()Lio/lorvovo/sdk/textorientation/TextOrientationScanner;";
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='textRecognition' and count(parameter)=0]"
		[Register ("textRecognition", "()Lnet/lanmeno/snap/process/TextRecognition;", "")]
		unsafe public global::Net.Lanmeno.Snap.Process.ITextRecognition TextRecognition ()
		{
			const string __id = "textRecognition.()Lnet/lanmeno/snap/process/TextRecognition;";
			// TextRecognition comes from the net/lanmeno/snap/process package and is bound as an
			// interface, like DocumentDraftExtractor.
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.ITextRecognition> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='LorvovoSDK']/method[@name='tiffWriter' and count(parameter)=0]"
		[Register ("tiffWriter", "()Lio/lorvovo/tiffwriter/TIFFWriter;", "")]
		unsafe public global::IO.Lorvovo.Tiffwriter.TIFFWriter TiffWriter ()
		{
			const string __id = "tiffWriter.()Lio/lorvovo/tiffwriter/TIFFWriter;";
			// The return type comes from the io/lorvovo/tiffwriter package outside the sdk tree;
			// its wrapper is a class, so the result is typed as TIFFWriter directly.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Tiffwriter.TIFFWriter> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
