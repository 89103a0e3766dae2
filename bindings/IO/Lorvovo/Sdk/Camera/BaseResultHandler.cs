/*
 * Gives C# a view of a Java callback whose single method receives a FrameHandlerResult and returns
 * a boolean. Calls cross the JNI boundary both ways. When C# holds a Java implementation, the
 * invoker's Handle looks up the Java method and calls it with CallBooleanMethod. When Java calls a
 * C# implementation, the connector named in the Register attribute supplies a cached delegate to
 * n_Handle, which maps the raw handles to managed objects and forwards to Handle. The invoker
 * keeps a global reference to the object's runtime class from construction until Dispose.
 */
using Android.Runtime;
using System;
using Java.Interop;
using Net.Lanmeno.Snap.Camera;

namespace IO.Lorvovo.Sdk.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.camera']/interface[@name='BaseResultHandler']"

	/**
	 * A Base callback to handle the task result
	 *
	 * @param <D> of the result
	 * @see FrameHandlerResult
	 */
	[Register ("io/lorvovo/sdk/camera/BaseResultHandler", "", "IO.Lorvovo.Sdk.Camera.IBaseResultHandlerInvoker")]
	[global::Java.Interop.JavaTypeParameters(new string [] {"D", "E"})]
	public partial interface IBaseResultHandler : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.camera']/interface[@name='BaseResultHandler']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult']]"

		[Register (
			"handle",
			"(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z",
			"GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler:IO.Lorvovo.Sdk.Camera.IBaseResultHandlerInvoker, Lorvovo.SDK.Base"
		)]
		bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.camera']/interface[@name='BaseResultHandler']"
	[Register ("io/lorvovo/sdk/camera/BaseResultHandler", DoNotGenerateAcw=true)]
	internal class IBaseResultHandlerInvoker : Java.Lang.Object, IBaseResultHandler {
		/// <summary>
		/// Keyed to the interface name, so java_class_ref is the interface class, which Validate
		/// checks against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/camera/BaseResultHandler", typeof (IBaseResultHandlerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		/// <summary>
		/// The runtime class of the wrapped object, not the interface, held as a global reference;
		/// it is created in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IBaseResultHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBaseResultHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapper takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.camera.BaseResultHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion means a second Dispose does not delete the same global
			// reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBaseResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class handle returned here is a local reference, valid only in the current JNI
			// frame, so it is promoted to a global one and the local one is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
		/// <summary>
		/// Built once and kept in a static field, so every registration reuses one delegate and it
		/// stays reachable for as long as Java may call it.
		/// </summary>
		static Delegate GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
		{
			if (cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
				cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
			return cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
		}

		/// <summary>
		/// Java calls this entry point; both handles stay owned by the JNI call (DoNotTransfer),
		/// and the boolean from the managed Handle goes straight back to Java.
		/// </summary>
		static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			var __this = global::Java.Lang.Object.GetObject<IBaseResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Handle (result);
			return __ret;
		}
		IntPtr id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
		public unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result)
		{
			// The method ID is resolved against the runtime class once per invoker and then reused
			// on every call.
			if (id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == IntPtr.Zero)
				id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNIEnv.GetMethodID (class_ref, "handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null result is passed as a zero handle, which Java receives as null.
			__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
			bool __rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_, __args);
			return __rm;
		}

	}

}
