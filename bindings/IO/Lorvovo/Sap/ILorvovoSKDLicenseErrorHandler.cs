/*
 * Lets managed code and Java pass license-error callbacks, each carrying a status and a feature,
 * through one interface. The interface's Register attribute names a static handler getter on the
 * invoker class, and the runtime uses that getter when Java calls into a managed implementation.
 * The invoker wraps a Java object that implements the interface. Its constructor checks the handle
 * and holds a global reference to the object's runtime class. Each outbound call looks up the
 * method ID on that class once, then calls it through JNI with the arguments converted to handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sap
{
	[global::Android.Runtime.Register ("io/lorvovo/sap/ILorvovoSDKLicenseErrorHandler", DoNotGenerateAcw=true)]
	public interface ILorvovoSDKLicenseErrorHandler : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("handleLicenceStatusError", "(Lio/lorvovo/sap/Status;Lio/lorvovo/sap/SdkFeature;)V", "GetHandleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_Handler:IO.Lorvovo.Sap.ILorvovoSDKLicenseErrorHandlerInvoker, IO.Lorvovo.Sdk.Core.Sap")]
		void HandleLicenceStatusError (global::IO.Lorvovo.Sap.Status p0, global::IO.Lorvovo.Sap.SdkFeature p1);

	}

	[global::Android.Runtime.Register ("io/lorvovo/sap/ILorvovoSDKLicenseErrorHandler", DoNotGenerateAcw=true)]
	internal class ILorvovoSDKLicenseErrorHandlerInvoker : global::Java.Lang.Object, ILorvovoSDKLicenseErrorHandler {

		/// <summary>
		/// Peer-member table keyed by the Java interface name. java_class_ref comes from it, and
		/// Validate tests incoming handles against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sap/ILorvovoSDKLicenseErrorHandler", typeof (ILorvovoSDKLicenseErrorHandlerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface. The
		/// constructor creates it, method-ID lookup and ThresholdClass use it, and Dispose releases
		/// it.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ILorvovoSDKLicenseErrorHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILorvovoSDKLicenseErrorHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose Java object does not implement the interface, so a wrong
			// handle fails here with InvalidCastException rather than at the first method call.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sap.ILorvovoSDKLicenseErrorHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is deleted and then zeroed, so a second Dispose finds IntPtr.Zero and
			// does not free the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILorvovoSDKLicenseErrorHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which stops being valid once the current
			// native frame ends. It is promoted to a global reference and the local one is freed
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_handleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the interface method names this getter, so the runtime reaches
		/// it by name. It builds the delegate on first request and reuses the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetHandleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_Handler ()
		{
			if (cb_handleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_ == null)
				cb_handleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_HandleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_);
			return cb_handleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_;
		}

		static void n_HandleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because the JNI references belong to the Java caller, so these
			// wrappers must not delete them.
			global::IO.Lorvovo.Sap.ILorvovoSDKLicenseErrorHandler __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.ILorvovoSDKLicenseErrorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Lorvovo.Sap.Status? p0 = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Lorvovo.Sap.SdkFeature? p1 = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleLicenceStatusError (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_handleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_;
		public unsafe void HandleLicenceStatusError (global::IO.Lorvovo.Sap.Status? p0, global::IO.Lorvovo.Sap.SdkFeature? p1)
		{
			// IntPtr.Zero means the ID has not been looked up yet. It is resolved against
			// class_ref on the first call and cached for that instance.
			if (id_handleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_ == IntPtr.Zero)
				id_handleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_ = JNIEnv.GetMethodID (class_ref, "handleLicenceStatusError", "(Lio/lorvovo/sap/Status;Lio/lorvovo/sap/SdkFeature;)V");
			JValue* __args = stackalloc JValue [2];
			// A null managed argument is passed to Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_handleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_, __args);
		}

	}

}
