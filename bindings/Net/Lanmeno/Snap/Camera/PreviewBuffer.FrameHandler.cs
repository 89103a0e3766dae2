/*
 * Connects frame handlers across the managed/Java boundary; handleFrame takes one frame and
 * returns a boolean. When a Java handler reaches managed code, the invoker wraps it and forwards
 * HandleFrame calls into Java through a method ID cached per instance. In the other direction,
 * Java enters the static native callback, which finds the managed handler behind the Java
 * reference and calls it. The Register attribute names the static method that supplies that
 * callback's delegate.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='PreviewBuffer.FrameHandler']"
	[Register ("net/lanmeno/snap/camera/PreviewBuffer$FrameHandler", "", "Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandlerInvoker")]
	public partial interface IPreviewBufferFrameHandler : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='PreviewBuffer.FrameHandler']/method[@name='handleFrame' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.PreviewBuffer.FrameHandler.Frame']]"
		[Register ("handleFrame", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z", "GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler:Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandlerInvoker, Lorvovo.SDK.Base")]
		bool HandleFrame (global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='PreviewBuffer.FrameHandler']"
	[Register ("net/lanmeno/snap/camera/PreviewBuffer$FrameHandler", DoNotGenerateAcw = true)]
	internal class IPreviewBufferFrameHandlerInvoker : Java.Lang.Object, IPreviewBufferFrameHandler
	{
		/// <summary>
		/// Global reference to the wrapped object's own runtime class, held from construction until
		/// Dispose and used for method ID lookups.
		/// </summary>
		IntPtr class_ref;

		public static IPreviewBufferFrameHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPreviewBufferFrameHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so a reference of the wrong Java
			// type fails with InvalidCastException instead of breaking later calls.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.camera.PreviewBuffer.FrameHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference once; zeroing it afterwards makes a second Dispose
			// skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/PreviewBuffer$FrameHandler", typeof (IPreviewBufferFrameHandlerInvoker));
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IPreviewBufferFrameHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
#pragma warning disable 0169
		static Delegate GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler ()
		{
			// The delegate is built on first request and kept in a static field, so it stays
			// reachable while Java holds the native entry point.
			if (cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ == null)
				cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_);
			return cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
		}

		static bool n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles belong to Java's call, so DoNotTransfer leaves ownership there; p0 may
			// resolve to null and is handed on as it is.
			var __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HandleFrame (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
		public unsafe bool HandleFrame (global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame? p0)
		{
			// Method IDs are resolved against class_ref, which belongs to this instance, so the ID
			// is cached in an instance field on first use.
			if (id_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ == IntPtr.Zero)
				id_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ = JNIEnv.GetMethodID (class_ref, "handleFrame", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The boolean returned by the Java handler is passed back unchanged.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_, __args);
		}
	}
}
