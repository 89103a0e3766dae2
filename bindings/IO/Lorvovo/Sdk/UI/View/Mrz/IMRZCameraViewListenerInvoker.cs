/*
 * Wraps a Java object that implements the camera view listener so C# code can call it. It also
 * holds the static handlers through which Java reaches a managed implementation. For outgoing
 * calls, each method ID is looked up once per wrapper against the object's own Java class, kept as
 * a global reference in class_ref, and invoked with virtual dispatch. For incoming calls, n_
 * methods find the managed implementor and call the matching interface method. class_ref is
 * created in the constructor and released in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Mrz {
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/mrz/IMRZCameraView$Listener", DoNotGenerateAcw=true)]
	internal class IMRZCameraViewListenerInvoker : global::Java.Lang.Object, IMRZCameraViewListener {

		/// <summary>
		/// The interface's Java class, used for the type check in Validate. class_ref below holds
		/// the wrapped object's concrete class instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps a handle as the listener interface, reusing an existing managed peer where the
		/// runtime has one.
		/// </summary>
		public new static IMRZCameraViewListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMRZCameraViewListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor binds the handle. A Java object that does not implement
		/// the listener is rejected with an InvalidCastException naming its class, and no wrapper
		/// is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.ui.view.mrz.IMRZCameraView.Listener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes it, so a second Dispose does not delete it
		/// again. The base class then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. A global reference is needed
		/// because it outlives the constructor's local reference frame.
		/// </summary>
		IntPtr class_ref;

		public IMRZCameraViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one, and the
			// local one is deleted straight away.
			var __typeIntPtr = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (__typeIntPtr);
			JNIEnv.DeleteLocalRef (__typeIntPtr);
		}
		/// <summary>
		/// Each cb_ field caches the marshaling delegate for one Java callback, so its connector
		/// builds the delegate only once.
		/// </summary>
		static Delegate cb_cameraPermissionDenied;
		static Delegate GetCameraPermissionDeniedHandler ()
		{
			if (cb_cameraPermissionDenied == null)
				cb_cameraPermissionDenied = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CameraPermissionDenied);
			return cb_cameraPermissionDenied;
		}

		/// <summary>
		/// Resolves the Java this to the managed implementor without taking ownership of Java's
		/// reference, then runs the interface method.
		/// </summary>
		static void n_CameraPermissionDenied (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CameraPermissionDenied ();
		}

		/// <summary>
		/// Method IDs are instance fields filled on the first call. Each new wrapper therefore
		/// repeats the GetMethodID lookup once.
		/// </summary>
		IntPtr id_cameraPermissionDenied;
		public void CameraPermissionDenied ()
		{
			if (id_cameraPermissionDenied == IntPtr.Zero)
				id_cameraPermissionDenied = JNIEnv.GetMethodID (class_ref, "cameraPermissionDenied", "()V");
			// CallVoidMethod dispatches virtually, reaching the Java object's own implementation.
			JNIEnv.CallVoidMethod (Handle, id_cameraPermissionDenied);
		}

		static Delegate cb_cameraPermissionGranted;
		static Delegate GetCameraPermissionGrantedHandler ()
		{
			if (cb_cameraPermissionGranted == null)
				cb_cameraPermissionGranted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CameraPermissionGranted);
			return cb_cameraPermissionGranted;
		}

		/// <summary>
		/// Same incoming path as cameraPermissionDenied, for the granted case.
		/// </summary>
		static void n_CameraPermissionGranted (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CameraPermissionGranted ();
		}

		IntPtr id_cameraPermissionGranted;
		public void CameraPermissionGranted ()
		{
			if (id_cameraPermissionGranted == IntPtr.Zero)
				id_cameraPermissionGranted = JNIEnv.GetMethodID (class_ref, "cameraPermissionGranted", "()V");
			// Resolved against class_ref, the concrete class, like every other lookup in this
			// wrapper.
			JNIEnv.CallVoidMethod (Handle, id_cameraPermissionGranted);
		}

		static Delegate cb_mrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
		static Delegate GetMrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
		{
			if (cb_mrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
				cb_mrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
			return cb_mrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
		}

		/// <summary>
		/// Both references belong to the Java caller, so the argument is wrapped with
		/// DoNotTransfer. A null result from Java arrives as a null wrapper.
		/// </summary>
		static void n_MrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
			__this.MrzCodeScanned (result);
		}

		IntPtr id_mrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
		public unsafe void MrzCodeScanned (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result)
		{
			if (id_mrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == IntPtr.Zero)
				id_mrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNIEnv.GetMethodID (class_ref, "mrzCodeScanned", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)V");
			// The argument goes in a one-element JValue array on the stack. A null result is
			// passed as Java null, otherwise its existing handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
			JNIEnv.CallVoidMethod (Handle, id_mrzCodeScanned_Lio_lorvovo_sdk_camera_FrameHandlerResult_, __args);
		}

		static Delegate cb_onActivateCameraPermission;
		static Delegate GetOnActivateCameraPermissionHandler ()
		{
			if (cb_onActivateCameraPermission == null)
				cb_onActivateCameraPermission = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnActivateCameraPermission);
			return cb_onActivateCameraPermission;
		}

		/// <summary>
		/// Incoming path for onActivateCameraPermission, with no arguments to convert.
		/// </summary>
		static void n_OnActivateCameraPermission (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnActivateCameraPermission ();
		}

		IntPtr id_onActivateCameraPermission;
		public void OnActivateCameraPermission ()
		{
			if (id_onActivateCameraPermission == IntPtr.Zero)
				id_onActivateCameraPermission = JNIEnv.GetMethodID (class_ref, "onActivateCameraPermission", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onActivateCameraPermission);
		}

		static Delegate cb_onCameraOpened;
		static Delegate GetOnCameraOpenedHandler ()
		{
			if (cb_onCameraOpened == null)
				cb_onCameraOpened = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCameraOpened);
			return cb_onCameraOpened;
		}

		/// <summary>
		/// Incoming path for onCameraOpened.
		/// </summary>
		static void n_OnCameraOpened (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraOpened ();
		}

		IntPtr id_onCameraOpened;
		public void OnCameraOpened ()
		{
			if (id_onCameraOpened == IntPtr.Zero)
				id_onCameraOpened = JNIEnv.GetMethodID (class_ref, "onCameraOpened", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCameraOpened);
		}

		static Delegate cb_onCancelClicked;
		static Delegate GetOnCancelClickedHandler ()
		{
			if (cb_onCancelClicked == null)
				cb_onCancelClicked = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCancelClicked);
			return cb_onCancelClicked;
		}

		/// <summary>
		/// Incoming path for onCancelClicked.
		/// </summary>
		static void n_OnCancelClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCancelClicked ();
		}

		IntPtr id_onCancelClicked;
		public void OnCancelClicked ()
		{
			if (id_onCancelClicked == IntPtr.Zero)
				id_onCancelClicked = JNIEnv.GetMethodID (class_ref, "onCancelClicked", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCancelClicked);
		}

		static Delegate cb_onFlashClicked;
		static Delegate GetOnFlashClickedHandler ()
		{
			if (cb_onFlashClicked == null)
				cb_onFlashClicked = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFlashClicked);
			return cb_onFlashClicked;
		}

		/// <summary>
		/// Incoming path for onFlashClicked, the last of the interface's callbacks.
		/// </summary>
		static void n_OnFlashClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.IMRZCameraViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFlashClicked ();
		}

		IntPtr id_onFlashClicked;
		public void OnFlashClicked ()
		{
			// Looked up by name and "()V" signature on first use, then reused.
			if (id_onFlashClicked == IntPtr.Zero)
				id_onFlashClicked = JNIEnv.GetMethodID (class_ref, "onFlashClicked", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onFlashClicked);
		}

		/// <summary>
		/// Keyed to the interface's Java name, with the invoker as managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/mrz/IMRZCameraView$Listener", typeof (IMRZCameraViewListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class from class_ref instead of the interface class held by
		/// _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
