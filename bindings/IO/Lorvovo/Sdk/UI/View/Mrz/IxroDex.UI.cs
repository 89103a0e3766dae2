/*
 * Lets C# code drive the Java classes of an Android scanning SDK through JNI. It wraps two scanner
 * activities, a camera presenter and the presenter's nested holder of snapped pages. Each type
 * keeps one static JniPeerMembers table tied to its Java class name, and every method looks up its
 * Java counterpart by a name-and-signature string. Arguments are packed into a stack-allocated JNI
 * argument array, with null references passed as a zero handle, and any returned Java reference is
 * wrapped in a managed peer. Managed arguments are held with GC.KeepAlive until the Java call
 * returns, because only their raw handles cross the boundary. The activities' static NewIntent
 * methods build launch intents from configuration objects, and
 * DocumentScannerActivity.CloseSnapping consumes a CameraPresenter.CloseSnapping.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace IO.Lorvovo.Sdk.UI.View.Mrz
{
	[Android.Runtime.Register("io/lorvovo/sdk/ui/view/mrz/MRZScannerActivity", DoNotGenerateAcw=true)]
	public sealed partial class MRZScannerActivity : BaseMRZScannerActivity, IO.Lorvovo.Sdk.UI.DI.IHasComponent
	{
		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// given reference or leaves it to the caller.
		/// </summary>
		internal MRZScannerActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}


		/// <summary>
		/// Mirrors the Java constant registered under this name. Java code compares extras by
		/// string value, so this literal must stay equal to the Java side's value.
		/// </summary>
		[Android.Runtime.Register("EXTRACTED_FIELDS_EXTRA")]
		public const string ExtractedFieldsExtra = "extractedFields";

		/// <summary>
		/// Differs from DocumentScannerActivity.ResultLicenseInvalid (502), so one result handler
		/// can tell by value which activity reported the failure.
		/// </summary>
		[Android.Runtime.Register("RESULT_LICENSE_INVALID")]
		public const int ResultLicenseInvalid = 501;

		/// <summary>
		/// Hides the base class's class_ref so code that uses this type's class handle gets this
		/// Java class rather than the base activity's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class calls resolve methods through this table, so returning this type's members
		/// makes them act on this Java class.
		/// </summary>
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The dispatch threshold reports this exact Java class and managed type, so runtime checks
		/// compare against this peer and not against the base activity.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// The parameterless constructor is mapped to the Java no-argument constructor "()V".
		/// </summary>
		[Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe MRZScannerActivity () : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and this peer is being
			// attached to it, so creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Allocation, handle adoption and the Java constructor run in this order. The handle
			// must be set before FinishCreateInstance, so that the Java object is already tied to
			// this peer when its constructor runs.
			var __ret = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__ret.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Android.Runtime.Register("createFragment", "()Lio/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment;", "")]
		public override unsafe BaseMRZCameraFragment CreateFragment ()
		{
			// Uses virtual dispatch on the Java side, so whichever Java override exists builds the
			// fragment. The returned local reference is handed to the wrapper, and a null result
			// yields null.
			return Java.Lang.Object.GetObject<BaseMRZCameraFragment> (_members.InstanceMethods.InvokeAbstractObjectMethod ("createFragment.()Lio/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[Android.Runtime.Register("newIntent", "(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/mrz/configuration/MRZScannerConfiguration;)Landroid/content/Intent;", "")]
		public static unsafe Android.Content.Intent NewIntent (Android.Content.Context context, IO.Lorvovo.Sdk.UI.View.Mrz.Configuration.MRZScannerConfiguration scannerConfiguration)
		{
			// This key must match the Java method's name and JNI signature exactly; otherwise the
			// lookup fails at call time.
			const string __id = "newIntent.(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/mrz/configuration/MRZScannerConfiguration;)Landroid/content/Intent;";
			var __args = stackalloc Java.Interop.JniArgumentValue [2];
			// A null context or configuration becomes a zero handle, which Java receives as null.
			// Any null check is then left to the Java method.
			__args [0] = new Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
			__args [1] = new Java.Interop.JniArgumentValue ((scannerConfiguration == null) ? IntPtr.Zero : ((Java.Lang.Object) scannerConfiguration).Handle);
			// Static methods need no instance, so only the argument array is passed.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = Java.Lang.Object.GetObject<Android.Content.Intent> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Keeps both managed peers reachable until the call has returned, so their Java
			// references cannot be released while Java still reads the raw handles.
			GC.KeepAlive (context);
			GC.KeepAlive (scannerConfiguration);
			return __r;
		}

		/// <summary>
		/// The Java class name must match the Register attribute on this class, because every
		/// method lookup above goes through this table.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/ui/view/mrz/MRZScannerActivity", typeof (MRZScannerActivity));
	}
}

namespace IO.Lorvovo.Sdk.UI.View.Camera
{
	[Android.Runtime.Register("io/lorvovo/sdk/ui/view/camera/DocumentScannerActivity", DoNotGenerateAcw=true)]
	public sealed partial class DocumentScannerActivity : IO.Lorvovo.Sdk.UI.View.Base.BaseActivity, IO.Lorvovo.Sdk.UI.DI.IHasComponent
	{
		/// <summary>
		/// Used when a Java reference to this activity has to surface as a managed object.
		/// </summary>
		internal DocumentScannerActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}


		/// <summary>
		/// 502 keeps this activity's license failure distinct from the MRZ scanner's 501.
		/// </summary>
		[Android.Runtime.Register("RESULT_LICENSE_INVALID")]
		public const int ResultLicenseInvalid = 502;

		/// <summary>
		/// The key's value equals its name; Java code must use the same string to store or read the
		/// snapped page.
		/// </summary>
		[Android.Runtime.Register("SNAPPED_PAGE_EXTRA")]
		public const string SnappedPageExtra = "SNAPPED_PAGE_EXTRA";

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Same attach-or-create sequence as the MRZ activity constructor, against this Java class.
		/// </summary>
		[Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe DocumentScannerActivity () : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer is being attached to a Java object that already exists.
			if (Handle != IntPtr.Zero)
				return;

			var __ret = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__ret.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The result holder is passed to Java as a handle.
		/// </summary>
		[Android.Runtime.Register("closeSnapping", "(Lio/lorvovo/sdk/ui/view/camera/CameraPresenter$CloseSnapping;)V", "")]
		public unsafe void CloseSnapping (CameraPresenter.CloseSnapping closeSnapping)
		{
			const string __id = "closeSnapping.(Lio/lorvovo/sdk/ui/view/camera/CameraPresenter$CloseSnapping;)V";
			var __args = stackalloc Java.Interop.JniArgumentValue [1];
			// A null closeSnapping becomes Java null.
			__args [0] = new Java.Interop.JniArgumentValue ((closeSnapping == null) ? IntPtr.Zero : closeSnapping.Handle);
			// Nonvirtual invocation runs exactly this Java class's implementation, bypassing any
			// override.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			// Keeps the holder alive until Java has finished reading its handle.
			GC.KeepAlive (closeSnapping);
		}

		[Android.Runtime.Register("newIntent", "(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/camera/configuration/DocumentScannerConfiguration;)Landroid/content/Intent;", "")]
		public static unsafe Android.Content.Intent NewIntent (Android.Content.Context context, IO.Lorvovo.Sdk.UI.View.Camera.Configuration.DocumentScannerConfiguration documentScannerConfiguration)
		{
			const string __id = "newIntent.(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/camera/configuration/DocumentScannerConfiguration;)Landroid/content/Intent;";
			var __args = stackalloc Java.Interop.JniArgumentValue [2];
			__args [0] = new Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
			// Unlike the MRZ variant, this reads Handle directly from the configuration without
			// casting to Java.Lang.Object.
			__args [1] = new Java.Interop.JniArgumentValue ((documentScannerConfiguration == null) ? IntPtr.Zero : documentScannerConfiguration.Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = Java.Lang.Object.GetObject<Android.Content.Intent> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (context);
			GC.KeepAlive (documentScannerConfiguration);
			return __r;
		}

		[Android.Runtime.Register("onCancelSnapping", "()V", "")]
		public unsafe void OnCancelSnapping ()
		{
			const string __id = "onCancelSnapping.()V";
			// A nonvirtual call with no arguments, so null is passed for the argument array.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register("onCancelSnappingLicenseInvalid", "()V", "")]
		public unsafe void OnCancelSnappingLicenseInvalid ()
		{
			const string __id = "onCancelSnappingLicenseInvalid.()V";
			// Same nonvirtual, argument-free pattern as OnCancelSnapping, aimed at the
			// license-failure Java method.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register("requestCameraPermission", "()V", "")]
		public unsafe void RequestCameraPermission ()
		{
			const string __id = "requestCameraPermission.()V";
			// Starts the Java permission request flow; anything the activity does afterwards
			// happens on the Java side.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/ui/view/camera/DocumentScannerActivity", typeof (DocumentScannerActivity));
	}

	/// <summary>
	/// Presenter peer for the camera screen. It implements ICameraViewListener, so camera views can
	/// report events to it.
	/// </summary>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/camera/CameraPresenter", DoNotGenerateAcw=true)]
	public sealed class CameraPresenter : global::IO.Lorvovo.Sdk.UI.Utils.CrossViewStatePresenter, global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListener {

		internal CameraPresenter (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		/// <summary>
		/// Java code compares navigation keys by string value, and each key's value equals its
		/// name.
		/// </summary>
		[Android.Runtime.Register("NAVIGATE_CAMERA_PERMISSION_SETTINGS")]
		public const string NavigateCameraPermissionSettings = "NAVIGATE_CAMERA_PERMISSION_SETTINGS";

		[Android.Runtime.Register("NAVIGATE_CANCEL_LICENSE_INVALID")]
		public const string NavigateCancelLicenseInvalid = "NAVIGATE_CANCEL_LICENSE_INVALID";

		[Android.Runtime.Register("NAVIGATE_CANCEL_SNAPPING")]
		public const string NavigateCancelSnapping = "NAVIGATE_CANCEL_SNAPPING";

		[Android.Runtime.Register("NAVIGATE_CLOSE_SNAPPING")]
		public const string NavigateCloseSnapping = "NAVIGATE_CLOSE_SNAPPING";

		[Android.Runtime.Register("NAVIGATE_REQUEST_CAMERA_PERMISSION")]
		public const string NavigateRequestCameraPermission = "NAVIGATE_REQUEST_CAMERA_PERMISSION";

		/// <summary>
		/// Mirrors the Java long constant; the unit of the value 5 is not stated in the managed
		/// code.
		/// </summary>
		[Android.Runtime.Register("STARTUP_MASSAGE_INTERVAL")]
		public const long StartupMassageInterval = (long) 5;

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The getter and setter map to the Java getCheckCameraPermissionUseCase and
		/// setCheckCameraPermissionUseCase pair, so every access crosses into Java.
		/// </summary>
		public unsafe global::IO.Lorvovo.Sdk.UI.View.Interactor.CheckCameraPermissionUseCase CheckCameraPermissionUseCase {
			[Android.Runtime.Register ("getCheckCameraPermissionUseCase", "()Lio/lorvovo/sdk/ui/view/interactor/CheckCameraPermissionUseCase;", "")]
			get {
				const string __id = "getCheckCameraPermissionUseCase.()Lio/lorvovo/sdk/ui/view/interactor/CheckCameraPermissionUseCase;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wraps the returned reference in a peer of the use-case type; a null Java
					// field yields null.
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Interactor.CheckCameraPermissionUseCase> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Android.Runtime.Register ("setCheckCameraPermissionUseCase", "(Lio/lorvovo/sdk/ui/view/interactor/CheckCameraPermissionUseCase;)V", "")]
			set {
				const string __id = "setCheckCameraPermissionUseCase.(Lio/lorvovo/sdk/ui/view/interactor/CheckCameraPermissionUseCase;)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Assigning null clears the Java field, since the zero handle arrives as Java
				// null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				GC.KeepAlive (value);
			}
		}

		[Android.Runtime.Register ("cameraPermissionDenied", "()V", "")]
		public unsafe void CameraPermissionDenied ()
		{
			const string __id = "cameraPermissionDenied.()V";
			// Unlike the setters below, the listener callbacks use virtual dispatch, so an
			// overriding Java implementation handles the event.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register ("cameraPermissionGranted", "()V", "")]
		public unsafe void CameraPermissionGranted ()
		{
			const string __id = "cameraPermissionGranted.()V";
			// Same virtual, argument-free callback pattern as CameraPermissionDenied.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register ("onActivateCameraPermission", "()V", "")]
		public unsafe void OnActivateCameraPermission ()
		{
			const string __id = "onActivateCameraPermission.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register ("onAutoSnappingClicked", "()V", "")]
		public unsafe void OnAutoSnappingClicked ()
		{
			const string __id = "onAutoSnappingClicked.()V";
			// The toggle is delegated to Java; no managed state changes here.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register ("onCameraOpened", "()V", "")]
		public unsafe void OnCameraOpened ()
		{
			const string __id = "onCameraOpened.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register ("onCancelClicked", "()V", "")]
		public unsafe void OnCancelClicked ()
		{
			const string __id = "onCancelClicked.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register ("onFlashClicked", "()V", "")]
		public unsafe void OnFlashClicked ()
		{
			const string __id = "onFlashClicked.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register ("onLicenseInvalid", "()V", "")]
		public unsafe void OnLicenseInvalid ()
		{
			const string __id = "onLicenseInvalid.()V";
			// Invokes the Java handler for a license failure.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register ("onMultiPageClicked", "()V", "")]
		public unsafe void OnMultiPageClicked ()
		{
			const string __id = "onMultiPageClicked.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register ("onSavePagesClicked", "()V", "")]
		public unsafe void OnSavePagesClicked ()
		{
			const string __id = "onSavePagesClicked.()V";
			// Invokes the Java handler for saving pages.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Maps to Java pageSnapped(byte[], int); the orientation is passed as a plain int with no
		/// range check here.
		/// </summary>
		[Android.Runtime.Register ("pageSnapped", "([BI)V", "")]
		public unsafe void PageSnapped (byte[] image, int imageOrientation)
		{
			const string __id = "pageSnapped.([BI)V";
			// NewArray copies the managed bytes into a new Java byte array. A 1000-byte image is
			// copied once on the way in and once more on the way back.
			IntPtr native_image = global::Android.Runtime.JNIEnv.NewArray (image);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_image);
				__args [1] = new global::Java.Interop.JniArgumentValue (imageOrientation);
				// Virtual dispatch, so the Java implementation registered for this presenter
				// receives the image.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The copy-back and release are skipped for a null image.
				if (image != null) {
					// Copies any changes Java made to the array back into the caller's managed
					// array, then frees the local reference so repeated snaps do not build up
					// references.
					global::Android.Runtime.JNIEnv.CopyArray (native_image, image);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_image);
				}
				// Holds the managed array until the copy-back has finished.
				GC.KeepAlive (image);
			}
		}

		[Android.Runtime.Register ("resume", "(Lio/lorvovo/sdk/ui/view/camera/ICameraView;)V", "")]
		public unsafe void Resume (global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView view)
		{
			const string __id = "resume.(Lio/lorvovo/sdk/ui/view/camera/ICameraView;)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			// The view is passed by handle, so it is kept alive until the call returns.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (view);
		}

		[Android.Runtime.Register ("setAutoSnappingEnabled", "(Z)V", "")]
		public unsafe void SetAutoSnappingEnabled (bool autoSnappingEnabled)
		{
			const string __id = "setAutoSnappingEnabled.(Z)V";
			// The empty finally does no cleanup, because a primitive argument needs none.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The bool is converted to a JNI boolean, with no handle to manage.
				__args [0] = new global::Java.Interop.JniArgumentValue (autoSnappingEnabled);
				// The setters use nonvirtual dispatch, so this class's own Java setter runs even
				// if a subclass overrides it.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Android.Runtime.Register ("setFlashEnabled", "(Z)V", "")]
		public unsafe void SetFlashEnabled (bool flashEnabled)
		{
			const string __id = "setFlashEnabled.(Z)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (flashEnabled);
				// Same nonvirtual primitive-setter pattern as SetAutoSnappingEnabled.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Android.Runtime.Register ("setMaxNumberOfPages", "(I)V", "")]
		public unsafe void SetMaxNumberOfPages (int maxNumberOfPages)
		{
			const string __id = "setMaxNumberOfPages.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The page limit is passed unchanged; zero or negative values are not rejected on
				// the managed side.
				__args [0] = new global::Java.Interop.JniArgumentValue (maxNumberOfPages);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Android.Runtime.Register ("setMultiPageEnabled", "(Z)V", "")]
		public unsafe void SetMultiPageEnabled (bool multiPageEnabled)
		{
			const string __id = "setMultiPageEnabled.(Z)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (multiPageEnabled);
				// Same nonvirtual primitive-setter pattern, applied to the multi-page switch.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Android.Runtime.Register ("setShutterSoundEnabled", "(Z)V", "")]
		public unsafe void SetShutterSoundEnabled (bool shutterSoundEnabled)
		{
			const string __id = "setShutterSoundEnabled.(Z)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (shutterSoundEnabled);
				// Same pattern, applied to the shutter sound switch.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The table's Java class name must match the Register attribute on CameraPresenter.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/ui/view/camera/CameraPresenter", typeof (CameraPresenter));
		
		/// <summary>
		/// The nested Java class name uses the $ separator. This holder wraps the list of snapped
		/// pages that DocumentScannerActivity.CloseSnapping accepts.
		/// </summary>
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/camera/CameraPresenter$CloseSnapping", DoNotGenerateAcw=true)]
		public sealed class CloseSnapping : global::Java.Lang.Object {

			internal CloseSnapping (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			/// <summary>
			/// The no-argument constructor creates a holder without passing a page list.
			/// </summary>
			[Android.Runtime.Register(".ctor", "()V", "")]
			public unsafe CloseSnapping () : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// The handle is set before FinishCreateInstance, as in the activity constructors.
				var __ret = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__ret.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// The list constructor passes the pages to Java's (List) constructor.
			/// </summary>
			[Android.Runtime.Register(".ctor", "(Ljava/util/List;)V", "")]
			public unsafe CloseSnapping (System.Collections.Generic.IList<IO.Lorvovo.Sdk.Persistence.Page> snappedPages) : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// An existing Java object means this peer is only being attached, so the list is
				// not converted.
				if (Handle != IntPtr.Zero)
					return;

				// Converts the managed list into a Java List local reference, which must be
				// released afterwards.
				IntPtr native_snappedPages = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.ToLocalJniHandle (snappedPages);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_snappedPages);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
					// The same argument array goes to both creation steps, so the Java constructor
					// receives the converted list.
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
				} finally {
					// Runs whether creation succeeds or throws, so the temporary list reference is
					// never left behind.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_snappedPages);
					GC.KeepAlive (snappedPages);
				}
			}

			/// <summary>
			/// Each read calls Java's getSnappedPages and wraps the returned Java List.
			/// </summary>
			public unsafe global::System.Collections.Generic.IList<IO.Lorvovo.Sdk.Persistence.Page> SnappedPages {
				[Android.Runtime.Register ("getSnappedPages", "()Ljava/util/List;", "")]
				get {
					const string __id = "getSnappedPages.()Ljava/util/List;";
					try {
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						// The wrapper takes over the returned local reference.
						return global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.FromJniHandle (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Reads the list through Java's component1 method, wrapping the result in the same way
			/// as SnappedPages.
			/// </summary>
			[Android.Runtime.Register ("component1", "()Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<IO.Lorvovo.Sdk.Persistence.Page> Component1 ()
			{
				const string __id = "component1.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.FromJniHandle (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Asks Java for a holder built from the given pages; this managed code does not modify
			/// the current holder.
			/// </summary>
			[Android.Runtime.Register ("copy", "(Ljava/util/List;)Lio/lorvovo/sdk/ui/view/camera/CameraPresenter$CloseSnapping;", "")]
			public unsafe global::IO.Lorvovo.Sdk.UI.View.Camera.CameraPresenter.CloseSnapping Copy (global::System.Collections.Generic.IList<IO.Lorvovo.Sdk.Persistence.Page> snappedPages)
			{
				const string __id = "copy.(Ljava/util/List;)Lio/lorvovo/sdk/ui/view/camera/CameraPresenter$CloseSnapping;";
				// The page list is converted with the same temporary-reference handling as the
				// list constructor.
				IntPtr native_snappedPages = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.ToLocalJniHandle (snappedPages);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_snappedPages);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Wraps the returned reference as a CloseSnapping peer, taking over the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Camera.CameraPresenter.CloseSnapping> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary list reference even if the copy throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_snappedPages);
					GC.KeepAlive (snappedPages);
				}
			}

			/// <summary>
			/// The table's Java class name must match this nested class's Register attribute.
			/// </summary>
			static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/ui/view/camera/CameraPresenter$CloseSnapping", typeof (CloseSnapping));
		}
	}
}
