/*
 * Bridges a Java camera-view interface in both directions. The invoker wraps a Java object that
 * implements it, and the static callbacks let Java call managed implementations. The invoker
 * checks the object's class in its constructor and keeps a global reference to that object's
 * runtime class. Method IDs are looked up against that class on first use and cached per instance.
 * Each Get...Handler method creates and caches one delegate for its static n_ callback. The
 * Register attributes on the interface name the handlers for SetCameraOrientationMode and
 * SetListener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Hic {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic']/interface[@name='IHealthInsuranceCardCameraView']"
	[global::Android.Runtime.Register("io/lorvovo/sdk/ui/view/hic/IHealthInsuranceCardCameraView", DoNotGenerateAcw=true)]
	internal class IHealthInsuranceCardCameraViewInvoker : global::Java.Lang.Object, IHealthInsuranceCardCameraView {

		/// <summary>
		/// Global reference to the wrapped object's actual runtime class, used for method lookups
		/// and as ThresholdClass. It is released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Static cache for the interface type, shared by every invoker instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/hic/IHealthInsuranceCardCameraView", typeof (IHealthInsuranceCardCameraViewInvoker));

		/// <summary>
		/// JNI handle of the interface class itself. Validate uses it to check that a handle
		/// implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's runtime class rather than the interface class, so the runtime base
		/// type works with the concrete Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IHealthInsuranceCardCameraView GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns a managed wrapper for handle. transfer decides whether the caller's
			// reference is handed over.
			return global::Java.Lang.Object.GetObject<IHealthInsuranceCardCameraView> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor call, so an object that does not implement the
			// interface is rejected before this wrapper takes its handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.ui.view.hic.IHealthInsuranceCardCameraView"));
			// The handle is returned unchanged, which lets Validate sit inline in the base(...)
			// initializer.
			return handle;
		}
			
		protected override void Dispose (bool disposing)
		{
			// The global class reference is deleted only if it is set. Zeroing it afterwards makes
			// a second Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IHealthInsuranceCardCameraViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid within the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A global reference is needed because class_ref is used by later calls, possibly from
			// other JNI frames.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global reference exists.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		static Delegate cb_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_;
		static Delegate GetSetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_Handler ()
		{
			// The delegate is created on first request and then reused. This check has no lock.
			if (cb_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_ == null)
				cb_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_);
			return cb_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_;
		}

		/// <summary>
		/// Entry point Java calls for setCameraOrientationMode, forwarding to the managed
		/// implementation of the interface.
		/// </summary>
		static void n_SetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraOrientationMode)
		{
			// DoNotTransfer is used because native__this belongs to the JNI caller, so the wrapper
			// must not delete it.
			global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraView __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode> (native_cameraOrientationMode, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraOrientationMode (cameraOrientationMode);
		}

		/// <summary>
		/// Per-instance method ID cache, where zero means not yet looked up.
		/// </summary>
		IntPtr id_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic']/interface[@name='IHealthInsuranceCardCameraView']/method[@name='setCameraOrientationMode' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.base.configuration.CameraOrientationMode']]"
		public unsafe void SetCameraOrientationMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode)
		{
			// The method is looked up on the runtime class with the exact name and signature, once
			// per invoker.
			if (id_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_ == IntPtr.Zero)
				id_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_ = JNIEnv.GetMethodID (class_ref, "setCameraOrientationMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V");
			JValue* __args = stackalloc JValue [1];
			// A null mode becomes a Java null. Otherwise the existing handle is passed without
			// transferring ownership.
			__args [0] = new JValue (cameraOrientationMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraOrientationMode).Handle);
			// CallVoidMethod dispatches virtually, so the Java object's own override runs.
			JNIEnv.CallVoidMethod  (Handle, id_setCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_, __args);
		}

		static Delegate cb_setListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_;
		static Delegate GetSetListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_Handler ()
		{
			if (cb_setListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_ == null)
				cb_setListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_);
			return cb_setListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_;
		}

		/// <summary>
		/// Java calls this for setListener, and it forwards the listener wrapper to the managed
		/// implementation.
		/// </summary>
		static void n_SetListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraView __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is looked up or wrapped without taking ownership of native_listener.
			global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListener listener = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}

		IntPtr id_setListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic']/interface[@name='IHealthInsuranceCardCameraView']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.hic.IHealthInsuranceCardCameraView.Listener']]"
		public unsafe void SetListener (global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListener listener)
		{
			// The signature names the nested Java type IHealthInsuranceCardCameraView$Listener,
			// which must match exactly for the lookup to succeed.
			if (id_setListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_ == IntPtr.Zero)
				id_setListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lio/lorvovo/sdk/ui/view/hic/IHealthInsuranceCardCameraView$Listener;)V");
			JValue* __args = stackalloc JValue [1];
			// A null listener reaches Java as null.
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_, __args);
		}

		static Delegate cb_updateState_Ljava_lang_Object_;
		static Delegate GetUpdateState_Ljava_lang_Object_Handler ()
		{
			if (cb_updateState_Ljava_lang_Object_ == null)
				cb_updateState_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateState_Ljava_lang_Object_);
			return cb_updateState_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java calls this for updateState. Its untyped Object argument is wrapped as
		/// Java.Lang.Object and passed through.
		/// </summary>
		static void n_UpdateState_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraView __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateState (p0);
		}

		IntPtr id_updateState_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic']/interface[@name='IHealthInsuranceCardCameraView']/method[@name='updateState' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		public unsafe void UpdateState (global::Java.Lang.Object p0)
		{
			// The updateState method ID is looked up once per instance with signature
			// "(Ljava/lang/Object;)V".
			if (id_updateState_Ljava_lang_Object_ == IntPtr.Zero)
				id_updateState_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "updateState", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			// p0 can be any Java object, and null passes through as a Java null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_updateState_Ljava_lang_Object_, __args);
		}

	}
}

namespace IO.Lorvovo.Sdk.UI.View.Hic
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic']/interface[@name='IHealthInsuranceCardCameraView']"
	[Register ("io/lorvovo/sdk/ui/view/hic/IHealthInsuranceCardCameraView", "", "IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewInvoker")]
	public interface IHealthInsuranceCardCameraView : global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView {
		/// <summary>
		/// The third Register argument names the static handler method and the type that holds it,
		/// which Java native calls are bound through.
		/// </summary>
		[Register ("setCameraOrientationMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V", "GetSetCameraOrientationMode_Lio_ixrodex_ui_view_base_configuration_CameraOrientationMode_Handler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewInvoker, IxroDex.UI")]
		void SetCameraOrientationMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode);
		/// <summary>
		/// The listener's handler is resolved the same way, by the method name and type given after
		/// the colon.
		/// </summary>
		[Register ("setListener", "(Lio/lorvovo/sdk/ui/view/hic/IHealthInsuranceCardCameraView$Listener;)V", "GetSetListener_Lio_ixrodex_ui_view_hic_IHealthInsuranceCardCameraView_Listener_Handler:IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewInvoker, IxroDex.UI")]
		void SetListener (global::IO.Lorvovo.Sdk.UI.View.Hic.IHealthInsuranceCardCameraViewListener listener);
	}
}
