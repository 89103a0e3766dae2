/*
 * Exposes a Java camera view interface to C# and carries calls across JNI in both directions. The
 * interface declares four setters and inherits UpdateState from IStatelessView. Each Register
 * attribute ties a C# member to a Java method name, its JNI signature and a connector naming a
 * static handler getter on the invoker. The invoker wraps a Java object handle: outbound calls
 * resolve a method ID on that object's class, pack one argument into a JValue and call
 * CallVoidMethod. Inbound calls from Java reach static n_ methods, which rebuild managed peers
 * from raw handles and dispatch through the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Camera {
	public partial interface ICameraView : global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView
	{

		/// <summary>
		/// The third string is the connector: the handler getter's name, then the type and assembly
		/// where it is found when Java calls into a managed implementation. The signature takes one
		/// object reference and returns void (V).
		/// </summary>
		[global::Android.Runtime.Register ("setCameraOrientationMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V", "GetSetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_Handler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewInvoker, IxroDex.UI")]
		void SetCameraOrientationMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode);

		/// <summary>
		/// The parameter's Java class sits in a different package from the view, so the signature
		/// names that package's class.
		/// </summary>
		[global::Android.Runtime.Register ("setCameraPreviewMode", "(Lnet/lanmeno/snap/camera/CameraPreviewMode;)V", "GetSetCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_Handler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewInvoker, IxroDex.UI")]
		void SetCameraPreviewMode (global::Net.Lanmeno.Snap.Camera.CameraPreviewMode cameraPreviewMode);

		/// <summary>
		/// Z is the JNI code for a Java boolean, passed by value with no handle conversion.
		/// </summary>
		[global::Android.Runtime.Register ("setIgnoreBadAspectRatio", "(Z)V", "GetSetIgnoreBadAspectRatio_ZHandler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewInvoker, IxroDex.UI")]
		void SetIgnoreBadAspectRatio (bool ignoreBadAspectRatio);

		/// <summary>
		/// The $ marks Listener as a type nested inside the Java ICameraView interface; here it
		/// maps to ICameraViewListener.
		/// </summary>
		[global::Android.Runtime.Register ("setListener", "(Lio/lorvovo/sdk/ui/view/camera/ICameraView$Listener;)V", "GetSetListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_Handler:IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewInvoker, IxroDex.UI")]
		void SetListener (global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListener listener);
	}

	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type; it only wraps
	/// Java objects that already implement the interface.
	/// </summary>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/camera/ICameraView", DoNotGenerateAcw=true)]
	internal class ICameraViewInvoker : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView, global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView {
		/// <summary>
		/// Handle to the Java interface class, read from the shared _members table; Validate uses
		/// it for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class rather than the interface; all
		/// method IDs are resolved against it. This instance owns it and releases it in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hands the base class the static member table so its lookups target the Java interface.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The wrapped object's concrete class, which the base class uses as its threshold class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns a managed peer for handle; transfer says whether the caller's JNI reference is
		/// handed over or only borrowed.
		/// </summary>
		public static global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView> (handle, transfer);
		}

		/// <summary>
		/// Validate runs inside the base(...) argument, so an object that does not implement the
		/// interface throws InvalidCastException, naming both classes, before the base constructor
		/// takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.ui.view.camera.ICameraView"));
			return handle;
		}
		
		/// <summary>
		/// Deletes the class reference, then zeroes it so a repeated Dispose skips the delete,
		/// before the base class releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference that lives only in the current native frame;
		/// promoting it to a global reference keeps it usable for later calls, and deleting the
		/// local one frees its slot in the local reference table.
		/// </summary>
		public ICameraViewInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object)this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Cached delegate, built on the first request and reused afterwards; CreateDelegate wraps
		/// the n_ method so it can serve as a native callback.
		/// </summary>
		static Delegate cb_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_;
		static Delegate GetSetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_Handler ()
		{
			if (cb_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_ == null)
				cb_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_);
			return cb_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_;
		}

		/// <summary>
		/// Entry point when Java calls setCameraOrientationMode on a managed implementation. Both
		/// handles are borrowed (DoNotTransfer), so the JNI references stay owned by the Java
		/// caller.
		/// </summary>
		static void n_SetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraOrientationMode)
		{
			global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode> (native_cameraOrientationMode, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetCameraOrientationMode (cameraOrientationMode);
		}

		IntPtr id_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_;
		/// <summary>
		/// The method ID starts as IntPtr.Zero and is resolved on the first call, then reused. A
		/// null mode goes to Java as a zero handle. stackalloc puts the single argument slot on the
		/// stack, which is why the method is unsafe.
		/// </summary>
		public unsafe void SetCameraOrientationMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode)
		{
			if (id_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_ == IntPtr.Zero)
				id_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_ = JNIEnv.GetMethodID (class_ref, "setCameraOrientationMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (cameraOrientationMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraOrientationMode).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_, __args);
		}

		/// <summary>
		/// Same caching pattern as the orientation handler, built from the preview-mode n_ method.
		/// </summary>
		static Delegate cb_setCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_;
		static Delegate GetSetCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_Handler ()
		{
			if (cb_setCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_ == null)
				cb_setCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_);
			return cb_setCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_;
		}

		/// <summary>
		/// Resolves the borrowed preview-mode handle to its managed peer before dispatching to the
		/// implementation.
		/// </summary>
		static void n_SetCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraPreviewMode)
		{
			global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Camera.CameraPreviewMode cameraPreviewMode = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.CameraPreviewMode> (native_cameraPreviewMode, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetCameraPreviewMode (cameraPreviewMode);
		}

		IntPtr id_setCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_;
		/// <summary>
		/// Same lazy ID lookup as the orientation setter; a null preview mode is sent as a zero
		/// handle.
		/// </summary>
		public unsafe void SetCameraPreviewMode (global::Net.Lanmeno.Snap.Camera.CameraPreviewMode cameraPreviewMode)
		{
			if (id_setCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_ == IntPtr.Zero)
				id_setCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_ = JNIEnv.GetMethodID (class_ref, "setCameraPreviewMode", "(Lnet/lanmeno/snap/camera/CameraPreviewMode;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (cameraPreviewMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraPreviewMode).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setCameraPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_, __args);
		}

		/// <summary>
		/// The delegate type takes a bool as its third parameter because the Java argument is a
		/// primitive, not an object reference.
		/// </summary>
		static Delegate cb_setIgnoreBadAspectRatio_Z;
		static Delegate GetSetIgnoreBadAspectRatio_ZHandler ()
		{
			if (cb_setIgnoreBadAspectRatio_Z == null)
				cb_setIgnoreBadAspectRatio_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIgnoreBadAspectRatio_Z);
			return cb_setIgnoreBadAspectRatio_Z;
		}

		/// <summary>
		/// The boolean arrives already converted, so only the target object needs a peer lookup.
		/// </summary>
		static void n_SetIgnoreBadAspectRatio_Z (IntPtr jnienv, IntPtr native__this, bool ignoreBadAspectRatio)
		{
			global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetIgnoreBadAspectRatio (ignoreBadAspectRatio);
		}

		IntPtr id_setIgnoreBadAspectRatio_Z;
		/// <summary>
		/// For example, SetIgnoreBadAspectRatio(true) resolves "setIgnoreBadAspectRatio" with
		/// "(Z)V" once, and every call then packs true into the one JValue and invokes it.
		/// </summary>
		public unsafe void SetIgnoreBadAspectRatio (bool ignoreBadAspectRatio)
		{
			if (id_setIgnoreBadAspectRatio_Z == IntPtr.Zero)
				id_setIgnoreBadAspectRatio_Z = JNIEnv.GetMethodID (class_ref, "setIgnoreBadAspectRatio", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (ignoreBadAspectRatio);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setIgnoreBadAspectRatio_Z, __args);
		}

		/// <summary>
		/// Delegate for Java calls to setListener on a managed implementation, built once per type.
		/// </summary>
		static Delegate cb_setListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_;
		static Delegate GetSetListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_Handler ()
		{
			if (cb_setListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_ == null)
				cb_setListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_);
			return cb_setListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_;
		}

		/// <summary>
		/// The listener handle is borrowed, so the managed peer does not take over the Java
		/// caller's reference.
		/// </summary>
		static void n_SetListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListener listener = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}

		IntPtr id_setListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_;
		/// <summary>
		/// Only the listener's handle crosses to Java, so a non-null listener must also be a
		/// Java.Lang.Object; otherwise the cast throws InvalidCastException. A null listener is
		/// sent as a zero handle.
		/// </summary>
		public unsafe void SetListener (global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraViewListener listener)
		{
			if (id_setListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_ == IntPtr.Zero)
				id_setListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lio/lorvovo/sdk/ui/view/camera/ICameraView$Listener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setListener_Lio_ixrodex_ui_view_camera_ICameraView_Listener_, __args);
		}

		/// <summary>
		/// UpdateState belongs to IStatelessView, not ICameraView, but the invoker still routes it
		/// because it wraps the whole Java object.
		/// </summary>
		static Delegate cb_updateState_Ljava_lang_Object_;
		static Delegate GetUpdateState_Ljava_lang_Object_Handler ()
		{
			if (cb_updateState_Ljava_lang_Object_ == null)
				cb_updateState_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateState_Ljava_lang_Object_);
			return cb_updateState_Ljava_lang_Object_;
		}

		/// <summary>
		/// The argument comes in as a plain Java.Lang.Object, since the Java signature takes
		/// java.lang.Object, and the call is made explicitly through IStatelessView.
		/// </summary>
		static void n_UpdateState_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Camera.ICameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			((global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView) __this).UpdateState (p0);
		}

		IntPtr id_updateState_Ljava_lang_Object_;
		/// <summary>
		/// Any Java.Lang.Object peer can be passed; its handle is sent as the java.lang.Object
		/// argument, and null goes as a zero handle.
		/// </summary>
		public unsafe void UpdateState (global::Java.Lang.Object p0)
		{
			if (id_updateState_Ljava_lang_Object_ == IntPtr.Zero)
				id_updateState_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "updateState", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_updateState_Ljava_lang_Object_, __args);
		}

		/// <summary>
		/// Shared member table keyed by the Java interface name. java_class_ref, JniPeerMembers and
		/// ThresholdType all read it, so every instance shares one class lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/camera/ICameraView", typeof (ICameraViewInvoker));
		
	}

}
