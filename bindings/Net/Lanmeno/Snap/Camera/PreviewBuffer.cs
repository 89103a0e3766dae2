/*
 * Wraps a Java preview buffer that keeps frame handlers. Managed code adds or removes an
 * IPreviewBufferFrameHandler, and the call is forwarded to the Java object's addFrameHandler or
 * removeFrameHandler. The invoker validates the Java reference, keeps a global reference to its
 * class and caches one method ID per method on first call. Java can also call a managed
 * implementation of the interface through native callbacks, which the static delegate getters
 * named in the Register attributes supply. Each callback resolves the managed buffer and handler,
 * then invokes the matching method. Neither method returns a value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='PreviewBuffer']"
	[Register ("net/lanmeno/snap/camera/PreviewBuffer", "", "Net.Lanmeno.Snap.Camera.IPreviewBufferInvoker")]
	public partial interface IPreviewBuffer : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='PreviewBuffer']/method[@name='addFrameHandler' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.PreviewBuffer.FrameHandler']]"
		[Register ("addFrameHandler", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler;)V", "GetAddFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Handler:Net.Lanmeno.Snap.Camera.IPreviewBufferInvoker, Lorvovo.SDK.Base")]
		void AddFrameHandler (global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='PreviewBuffer']/method[@name='removeFrameHandler' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.PreviewBuffer.FrameHandler']]"
		[Register ("removeFrameHandler", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler;)V", "GetRemoveFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Handler:Net.Lanmeno.Snap.Camera.IPreviewBufferInvoker, Lorvovo.SDK.Base")]
		void RemoveFrameHandler (global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='PreviewBuffer']"
	[Register ("net/lanmeno/snap/camera/PreviewBuffer", DoNotGenerateAcw = true)]
	internal class IPreviewBufferInvoker : Java.Lang.Object, IPreviewBuffer
	{
		IntPtr class_ref;

		/// <summary>
		/// Resolves a handle to the managed IPreviewBuffer bound to it, or to a new wrapper;
		/// transfer decides whether ownership of the handle moves along.
		/// </summary>
		public static IPreviewBuffer? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPreviewBuffer> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The check runs against the Java PreviewBuffer interface; a mismatch puts the
			// object's actual Java class name into the exception message.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.camera.PreviewBuffer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class reference taken in the constructor before the base class releases
			// the object handle itself.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Static member table naming the Java interface; java_class_ref resolves through it, and
		/// Validate checks against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/PreviewBuffer", typeof (IPreviewBufferInvoker));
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

		/// <summary>
		/// Validate runs inside the base-constructor argument, so a wrong type throws before any
		/// wrapper is bound to the handle.
		/// </summary>
		public IPreviewBufferInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's concrete class is looked up rather than the interface, and it is kept
			// as a global reference so it outlives this JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_addFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_;
#pragma warning disable 0169
		static Delegate GetAddFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Handler ()
		{
			// Built lazily on the first request from Java and reused afterwards; add and remove
			// each have their own cached delegate.
			if (cb_addFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_ == null)
				cb_addFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_);
			return cb_addFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_;
		}

		static void n_AddFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both references are borrowed from the Java call, so DoNotTransfer leaves them owned
			// by it; the resolved handler goes to the managed AddFrameHandler.
			var __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Camera.IPreviewBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddFrameHandler (p0);
		}
#pragma warning restore 0169

		IntPtr id_addFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_;
		public unsafe void AddFrameHandler (global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler? p0)
		{
			// Looked up once against this instance's class_ref and reused on later calls through
			// the same wrapper.
			if (id_addFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_ == IntPtr.Zero)
				id_addFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_ = JNIEnv.GetMethodID (class_ref, "addFrameHandler", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallVoidMethod dispatches virtually, so the Java object's own addFrameHandler
			// implementation runs.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_, __args);
		}

		static Delegate? cb_removeFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_;
#pragma warning disable 0169
		static Delegate GetRemoveFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Handler ()
		{
			// Same lazy, static caching as the add callback, kept separately for
			// removeFrameHandler.
			if (cb_removeFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_ == null)
				cb_removeFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_);
			return cb_removeFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_;
		}

		static void n_RemoveFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// As in the add callback, the handles stay owned by the Java caller, and the handler
			// is passed to the managed RemoveFrameHandler.
			var __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Camera.IPreviewBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveFrameHandler (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_;
		public unsafe void RemoveFrameHandler (global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler? p0)
		{
			// Has its own cached ID because addFrameHandler and removeFrameHandler are distinct
			// Java methods with the same signature.
			if (id_removeFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_ == IntPtr.Zero)
				id_removeFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_ = JNIEnv.GetMethodID (class_ref, "removeFrameHandler", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Java object's removeFrameHandler runs with the handler's Java reference; nothing
			// comes back to the caller.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeFrameHandler_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_, __args);
		}
	}
}
