/*
 * Exposes the Java view class net/lanmeno/snap/camera/LorvovoCameraView, a FrameLayout, to managed
 * code through JNI. Outbound calls pack their arguments into a stack buffer, name the Java method
 * by a "name.signature" string and invoke it through the shared _members table. Any returned
 * reference is then wrapped as a managed object. Inbound calls go the other way: when a managed
 * subclass overrides a member, Java reaches it through a delegate that a Get...Handler method
 * builds once and caches in a static cb_ field. The matching n_ method then finds the managed peer
 * and calls the virtual member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera
{
	/// <summary>
	/// <para>Enhanced <c> android.hardware.Camera </c> view tailored towards the needs of Lorvovo SDK. It does provide advanced methods to control camera parameters such as flash light, image size, preview sizes, auto focus, locking of the screen orientation.</para>
	/// </summary>
	/// <java-name>
	/// net/lanmeno/snap/camera/LorvovoCameraView
	/// </java-name>
	[global::Android.Runtime.Register ("net/lanmeno/snap/camera/LorvovoCameraView", DoNotGenerateAcw=true)]
	public class LorvovoCameraView : global::Android.Widget.FrameLayout
	{
		/// <summary>
		/// Handle of the Java class object, read from _members; it is the same value ThresholdClass
		/// returns, and the new modifier hides any inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base this class's member table, so lookups made by peer use
		/// LorvovoCameraView's Java class and not FrameLayout's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gets the runtime handle of the native  LorvovoCameraView class
		/// </summary>
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the invoke helpers where Java dispatch and
			// managed dispatch meet. When this object's managed type is exactly LorvovoCameraView,
			// calls use normal Java virtual dispatch. For a managed subclass they become
			// nonvirtual calls to this class's Java method, so an override that calls base does
			// not loop back into itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gets the runtime type of this object
		/// </summary>
		protected override global::System.Type ThresholdType {
			// The managed type paired with the Java class; when this object's GetType() differs
			// from it, the invoke helpers switch to nonvirtual calls.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used implementor initialization from native code
		/// </summary>
		protected LorvovoCameraView (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe LorvovoCameraView(global::Android.Content.Context context) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached and this constructor only
			// runs to bind the managed peer to it, as when Java created the view first, so no
			// second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// One slot per Java constructor parameter; the stack buffer only lives until this
			// constructor returns, which is enough because every call below uses it synchronously.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Context derives from Java.Lang.Object, so the cast only reads its JNI handle; a null
			// context is sent as a Java null.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Passing GetType() selects the Java class for this object's actual managed type, so a
			// subclass is created as its own Java counterpart and not as a plain
			// LorvovoCameraView.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			// Binds this wrapper to the new Java object and takes over the local reference, so no
			// separate delete is needed. It runs before FinishCreateInstance so that the peer is
			// already registered if the Java constructor calls back into managed overrides.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and argument buffer as
			// StartCreateInstance; the two strings must match for the pair to refer to one
			// constructor.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			// Keeps the Context wrapper reachable up to this point, so it cannot be collected and
			// its Java reference released while the raw handle is still in use by the JNI calls
			// above.
			GC.KeepAlive (context);
		}


		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe LorvovoCameraView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the one-argument constructor; this (Context, AttributeSet) form
			// is the one Android's layout inflation looks for when the view is declared in XML.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots, context first and attrs second, in the order the JNI signature lists
			// them.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// IAttributeSet is an interface, so the cast works only for Java-backed
			// implementations; a plain managed class implementing it would throw
			// InvalidCastException here. A null attrs is sent as a Java null.
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// The two-parameter signature here and in FinishCreateInstance selects the Java
			// constructor taking Context and AttributeSet.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			// Both argument wrappers are kept alive until every JNI call that reads their handles
			// has finished.
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getPreviewBuffer; it stays null until
		/// GetGetPreviewBufferHandler first runs, after which the same instance is reused.
		/// </summary>
		static Delegate cb_getPreviewBuffer;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on the PreviewBuffer getter; the
		/// runtime calls it to get the function that Java invokes when a managed subclass overrides
		/// PreviewBuffer. Renaming it without editing that attribute breaks the lookup.
		/// </summary>
		static Delegate GetGetPreviewBufferHandler ()
		{
			// CreateDelegate wraps n_GetPreviewBuffer so a managed exception is passed to Java
			// rather than crossing the native boundary unhandled; the Func shape (env, this) to
			// handle mirrors the JNI native method.
			if (cb_getPreviewBuffer == null)
				cb_getPreviewBuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewBuffer);
			return cb_getPreviewBuffer;
		}

		static IntPtr n_GetPreviewBuffer (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer of the Java this; DoNotTransfer because the reference belongs
			// to the JNI call frame and must not be released here.
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property so an override supplies the value, then gives Java a new
			// local reference to it; a null buffer reaches Java as null.
			return JNIEnv.ToLocalJniHandle (__this.PreviewBuffer);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getPreviewBuffer
		/// </java-name>
		public virtual unsafe global::Net.Lanmeno.Snap.Camera.IPreviewBuffer PreviewBuffer {
			// The Register attribute sits on the getter because the Java method is
			// getPreviewBuffer; the Java type PreviewBuffer in the signature appears on the
			// managed side as IPreviewBuffer.
			[global::Android.Runtime.Register ("getPreviewBuffer", "()Lnet/lanmeno/snap/camera/PreviewBuffer;", "GetGetPreviewBufferHandler")]
			get {
				// Encoded member key: Java name, a dot, then the JNI signature. _members resolves
				// the method ID from this string and caches it, so it must match the Java method
				// exactly.
				const string __id = "getPreviewBuffer.()Lnet/lanmeno/snap/camera/PreviewBuffer;";
				try {
					// No arguments, so null is passed for the buffer; the result is a local
					// reference to whatever Java returned.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands that local reference to GetObject, which releases it
					// after wrapping; an existing managed peer for the same Java object is reused,
					// and a null reference gives null.
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.IPreviewBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the inbound getSupportedPictureSizes path, built on first request
		/// and then kept in this static field.
		/// </summary>
		static Delegate cb_getSupportedPictureSizes;
#pragma warning disable 0169
		/// <summary>
		/// Returned through the Register attribute on SupportedPictureSizes; used only when Java
		/// must reach a managed override of that property.
		/// </summary>
		static Delegate GetGetSupportedPictureSizesHandler ()
		{
			if (cb_getSupportedPictureSizes == null)
				cb_getSupportedPictureSizes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSupportedPictureSizes);
			return cb_getSupportedPictureSizes;
		}

		static IntPtr n_GetSupportedPictureSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's IList of Camera.Size into a java.util.List local reference
			// that Java can use as the method's return value.
			return global::Android.Runtime.JavaList<global::Android.Hardware.Camera.Size>.ToLocalJniHandle (__this.SupportedPictureSizes);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getSupportedPictureSizes
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Hardware.Camera.Size> SupportedPictureSizes {
			// The signature returns a raw java.util.List; the element type Camera.Size exists only
			// on the managed side.
			[global::Android.Runtime.Register ("getSupportedPictureSizes", "()Ljava/util/List;", "GetGetSupportedPictureSizesHandler")]
			get {
				const string __id = "getSupportedPictureSizes.()Ljava/util/List;";
				try {
					// Virtual Java call with no arguments; the returned local reference is handed
					// straight to FromJniHandle.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Java list as a JavaList of Camera.Size that reads through
					// to the Java list rather than copying it, turning each element into a
					// Camera.Size wrapper as it is read.
					return global::Android.Runtime.JavaList<global::Android.Hardware.Camera.Size>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the inbound getSupportedPreviewSizes path, filled lazily by
		/// GetGetSupportedPreviewSizesHandler.
		/// </summary>
		static Delegate cb_getSupportedPreviewSizes;
#pragma warning disable 0169
		static Delegate GetGetSupportedPreviewSizesHandler ()
		{
			if (cb_getSupportedPreviewSizes == null)
				cb_getSupportedPreviewSizes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSupportedPreviewSizes);
			return cb_getSupportedPreviewSizes;
		}

		static IntPtr n_GetSupportedPreviewSizes (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed view for the Java this without taking ownership of the
			// reference, the same way every n_ method does.
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Uses the overriding property's list and converts it to a java.util.List local
			// reference for Java.
			return global::Android.Runtime.JavaList<global::Android.Hardware.Camera.Size>.ToLocalJniHandle (__this.SupportedPreviewSizes);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getSupportedPreviewSizes
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Hardware.Camera.Size> SupportedPreviewSizes {
			[global::Android.Runtime.Register ("getSupportedPreviewSizes", "()Ljava/util/List;", "GetGetSupportedPreviewSizesHandler")]
			get {
				// Same erased ()Ljava/util/List; signature as the picture-size getter; only the
				// Java method name tells the two apart in the cache.
				const string __id = "getSupportedPreviewSizes.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The caller receives a live view of the Java list, so its contents are read
					// from Java on each access.
					return global::Android.Runtime.JavaList<global::Android.Hardware.Camera.Size>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the inbound addCameraStateCallback path; the suffix spells out the
		/// parameter type so overloads of the same Java name would get separate fields.
		/// </summary>
		static Delegate cb_addCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_;
#pragma warning disable 0169
		static Delegate GetAddCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_Handler ()
		{
			if (cb_addCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_ == null)
				cb_addCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_);
			return cb_addCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_;
		}

		/// <summary>
		/// Entry point Java calls for addCameraStateCallback on a managed subclass; its three
		/// parameters are the JNI environment, the Java this and the callback reference.
		/// </summary>
		static void n_AddCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraStateCallback)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the callback to its managed interface wrapper; when the Java object was
			// created from managed code this is the instance that was originally passed in.
			global::Net.Lanmeno.Snap.Camera.ICameraStateCallback cameraStateCallback = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ICameraStateCallback> (native_cameraStateCallback, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method so the subclass override handles it.
			__this.AddCameraStateCallback (cameraStateCallback);
		}
#pragma warning restore 0169

		/// <java-name>
		/// addCameraStateCallback
		/// </java-name>
		[global::Android.Runtime.Register ("addCameraStateCallback", "(Lnet/lanmeno/snap/camera/CameraStateCallback;)V", "GetAddCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_Handler")]
		public virtual unsafe void AddCameraStateCallback (global::Net.Lanmeno.Snap.Camera.ICameraStateCallback cameraStateCallback)
		{
			// The signature names the Java interface CameraStateCallback; its managed side is
			// ICameraStateCallback.
			const string __id = "addCameraStateCallback.(Lnet/lanmeno/snap/camera/CameraStateCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a Java null. The cast requires the implementation to
				// derive from Java.Lang.Object; an implementation that does not throws
				// InvalidCastException before any Java call is made.
				__args [0] = new JniArgumentValue ((cameraStateCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraStateCallback).Handle);
				// Performs the Java call; a Java exception raised by it comes back as a managed
				// exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// In finally so the callback wrapper stays reachable through the Java call even
				// when that call throws.
				GC.KeepAlive (cameraStateCallback);
			}
		}

		/// <summary>
		/// Delegate cache for the inbound addPictureCallback path, created on first use by the
		/// handler below.
		/// </summary>
		static Delegate cb_addPictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_;
#pragma warning disable 0169
		static Delegate GetAddPictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_Handler ()
		{
			if (cb_addPictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_ == null)
				cb_addPictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddPictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_);
			return cb_addPictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_;
		}

		static void n_AddPictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pictureCallback)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java callback reference is wrapped as IPictureCallback without taking ownership
			// of it.
			global::Net.Lanmeno.Snap.Camera.IPictureCallback pictureCallback = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.IPictureCallback> (native_pictureCallback, JniHandleOwnership.DoNotTransfer);
			__this.AddPictureCallback (pictureCallback);
		}
#pragma warning restore 0169

		/// <java-name>
		/// addPictureCallback
		/// </java-name>
		[global::Android.Runtime.Register ("addPictureCallback", "(Lnet/lanmeno/snap/camera/PictureCallback;)V", "GetAddPictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_Handler")]
		public virtual unsafe void AddPictureCallback (global::Net.Lanmeno.Snap.Camera.IPictureCallback pictureCallback)
		{
			// Method key for addPictureCallback with its single PictureCallback parameter.
			const string __id = "addPictureCallback.(Lnet/lanmeno/snap/camera/PictureCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the callback's JNI handle crosses to Java, so the object must be
				// Java-backed; null becomes a Java null.
				__args [0] = new JniArgumentValue ((pictureCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pictureCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback wrapper alive until the Java call has returned.
				GC.KeepAlive (pictureCallback);
			}
		}

		/// <summary>
		/// Delegate cache for the inbound addTakePictureCallback path.
		/// </summary>
		static Delegate cb_addTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_;
#pragma warning disable 0169
		static Delegate GetAddTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_Handler ()
		{
			if (cb_addTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_ == null)
				cb_addTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_);
			return cb_addTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_;
		}

		static void n_AddTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraTakePictureCallback)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming CameraTakePictureCallback reference as its managed interface
			// before forwarding it.
			global::Net.Lanmeno.Snap.Camera.ICameraTakePictureCallback cameraTakePictureCallback = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ICameraTakePictureCallback> (native_cameraTakePictureCallback, JniHandleOwnership.DoNotTransfer);
			__this.AddTakePictureCallback (cameraTakePictureCallback);
		}
#pragma warning restore 0169

		/// <java-name>
		/// addTakePictureCallback
		/// </java-name>
		[global::Android.Runtime.Register ("addTakePictureCallback", "(Lnet/lanmeno/snap/camera/CameraTakePictureCallback;)V", "GetAddTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_Handler")]
		public virtual unsafe void AddTakePictureCallback (global::Net.Lanmeno.Snap.Camera.ICameraTakePictureCallback cameraTakePictureCallback)
		{
			// The Java parameter type is CameraTakePictureCallback, distinct from the
			// PictureCallback taken by addPictureCallback.
			const string __id = "addTakePictureCallback.(Lnet/lanmeno/snap/camera/CameraTakePictureCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as a Java null; any other value must be a Java.Lang.Object for the
				// cast to succeed.
				__args [0] = new JniArgumentValue ((cameraTakePictureCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraTakePictureCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the wrapper reachable for the whole Java call.
				GC.KeepAlive (cameraTakePictureCallback);
			}
		}

		/// <summary>
		/// Delegate cache for the inbound autoFocus path; the Action shape has no argument beyond
		/// the environment and this.
		/// </summary>
		static Delegate cb_autoFocus;
#pragma warning disable 0169
		static Delegate GetAutoFocusHandler ()
		{
			if (cb_autoFocus == null)
				cb_autoFocus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AutoFocus);
			return cb_autoFocus;
		}

		static void n_AutoFocus (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer, then calls the virtual AutoFocus so an override runs.
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoFocus ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// autoFocus
		/// </java-name>
		[global::Android.Runtime.Register ("autoFocus", "()V", "GetAutoFocusHandler")]
		public virtual unsafe void AutoFocus ()
		{
			// Key for the no-argument, void Java method autoFocus.
			const string __id = "autoFocus.()V";
			try {
				// No parameters, so no argument buffer is allocated and null is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound continuousFocus path.
		/// </summary>
		static Delegate cb_continuousFocus;
#pragma warning disable 0169
		static Delegate GetContinuousFocusHandler ()
		{
			if (cb_continuousFocus == null)
				cb_continuousFocus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ContinuousFocus);
			return cb_continuousFocus;
		}

		static void n_ContinuousFocus (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual ContinuousFocus on the managed peer.
			__this.ContinuousFocus ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// continuousFocus
		/// </java-name>
		[global::Android.Runtime.Register ("continuousFocus", "()V", "GetContinuousFocusHandler")]
		public virtual unsafe void ContinuousFocus ()
		{
			const string __id = "continuousFocus.()V";
			try {
				// Plain void call with no arguments; nothing needs to be kept alive afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the no-argument lockToLandscape; the boolean overload keeps its own
		/// cache.
		/// </summary>
		static Delegate cb_lockToLandscape;
#pragma warning disable 0169
		/// <summary>
		/// Marked obsolete like the overload it serves, so referring to the obsolete
		/// n_LockToLandscape raises no obsolete-member warning inside it.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static Delegate GetLockToLandscapeHandler ()
		{
			if (cb_lockToLandscape == null)
				cb_lockToLandscape = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LockToLandscape);
			return cb_lockToLandscape;
		}

		/// <summary>
		/// Being obsolete itself lets this method call the obsolete LockToLandscape() without a
		/// CS0618 warning.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static void n_LockToLandscape (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LockToLandscape ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// lockToLandscape
		/// </java-name>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("lockToLandscape", "()V", "GetLockToLandscapeHandler")]
		public virtual unsafe void LockToLandscape ()
		{
			// The ()V here and (Z)V in the overload are what keep the two lockToLandscape methods
			// apart in the method cache.
			const string __id = "lockToLandscape.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Separate delegate cache for the boolean overload; the _Z suffix mirrors the Z in its JNI
		/// signature.
		/// </summary>
		static Delegate cb_lockToLandscape_Z;
#pragma warning disable 0169
		static Delegate GetLockToLandscape_ZHandler ()
		{
			if (cb_lockToLandscape_Z == null)
				cb_lockToLandscape_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_LockToLandscape_Z);
			return cb_lockToLandscape_Z;
		}

		/// <summary>
		/// JNI hands over the Java boolean as a managed bool, which is forwarded unchanged.
		/// </summary>
		static void n_LockToLandscape_Z (IntPtr jnienv, IntPtr native__this, bool lockPicture)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LockToLandscape (lockPicture);
		}
#pragma warning restore 0169

		/// <java-name>
		/// lockToLandscape
		/// </java-name>
		[global::Android.Runtime.Register ("lockToLandscape", "(Z)V", "GetLockToLandscape_ZHandler")]
		public virtual unsafe void LockToLandscape (bool lockPicture)
		{
			const string __id = "lockToLandscape.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool goes into the single argument slot as a JNI boolean.
				__args [0] = new JniArgumentValue (lockPicture);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the no-argument lockToPortrait.
		/// </summary>
		static Delegate cb_lockToPortrait;
#pragma warning disable 0169
		/// <summary>
		/// Obsolete for the same reason as the landscape handler: its delegate targets an obsolete
		/// member.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static Delegate GetLockToPortraitHandler ()
		{
			if (cb_lockToPortrait == null)
				cb_lockToPortrait = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LockToPortrait);
			return cb_lockToPortrait;
		}

		/// <summary>
		/// Calling the obsolete LockToPortrait() from an obsolete method produces no warning.
		/// </summary>
		[global::System.ObsoleteAttribute]
		static void n_LockToPortrait (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LockToPortrait ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// lockToPortrait
		/// </java-name>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("lockToPortrait", "()V", "GetLockToPortraitHandler")]
		public virtual unsafe void LockToPortrait ()
		{
			// Key for lockToPortrait with no arguments; the boolean overload below uses (Z)V.
			const string __id = "lockToPortrait.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for lockToPortrait(boolean), kept apart from the no-argument one by the
		/// _Z suffix.
		/// </summary>
		static Delegate cb_lockToPortrait_Z;
#pragma warning disable 0169
		static Delegate GetLockToPortrait_ZHandler ()
		{
			if (cb_lockToPortrait_Z == null)
				cb_lockToPortrait_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_LockToPortrait_Z);
			return cb_lockToPortrait_Z;
		}

		static void n_LockToPortrait_Z (IntPtr jnienv, IntPtr native__this, bool lockPicture)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards lockPicture unchanged to the virtual overload.
			__this.LockToPortrait (lockPicture);
		}
#pragma warning restore 0169

		/// <java-name>
		/// lockToPortrait
		/// </java-name>
		[global::Android.Runtime.Register ("lockToPortrait", "(Z)V", "GetLockToPortrait_ZHandler")]
		public virtual unsafe void LockToPortrait (bool lockPicture)
		{
			const string __id = "lockToPortrait.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A single boolean argument, written into the stack buffer just before the call.
				__args [0] = new JniArgumentValue (lockPicture);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound onPause path.
		/// </summary>
		static Delegate cb_onPause;
#pragma warning disable 0169
		static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPause);
			return cb_onPause;
		}

		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// No member of this class calls OnPause or OnResume; they only forward between Java
			// and managed code.
			__this.OnPause ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// onPause
		/// </java-name>
		[global::Android.Runtime.Register ("onPause", "()V", "GetOnPauseHandler")]
		public virtual unsafe void OnPause ()
		{
			const string __id = "onPause.()V";
			try {
				// Void call with no arguments on the Java onPause.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound onResume path.
		/// </summary>
		static Delegate cb_onResume;
#pragma warning disable 0169
		static Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnResume);
			return cb_onResume;
		}

		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes a Java onResume on a managed subclass to its override.
			__this.OnResume ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// onResume
		/// </java-name>
		[global::Android.Runtime.Register ("onResume", "()V", "GetOnResumeHandler")]
		public virtual unsafe void OnResume ()
		{
			const string __id = "onResume.()V";
			try {
				// Void call with no arguments on the Java onResume.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound removeCameraStateCallback path.
		/// </summary>
		static Delegate cb_removeCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_;
#pragma warning disable 0169
		static Delegate GetRemoveCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_Handler ()
		{
			if (cb_removeCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_ == null)
				cb_removeCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_);
			return cb_removeCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_;
		}

		static void n_RemoveCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraStateCallback)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming reference as ICameraStateCallback; the wrapper may be a different
			// managed object from the one given to AddCameraStateCallback if Java created it.
			global::Net.Lanmeno.Snap.Camera.ICameraStateCallback cameraStateCallback = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ICameraStateCallback> (native_cameraStateCallback, JniHandleOwnership.DoNotTransfer);
			__this.RemoveCameraStateCallback (cameraStateCallback);
		}
#pragma warning restore 0169

		/// <java-name>
		/// removeCameraStateCallback
		/// </java-name>
		[global::Android.Runtime.Register ("removeCameraStateCallback", "(Lnet/lanmeno/snap/camera/CameraStateCallback;)V", "GetRemoveCameraStateCallback_Lnet_lanmeno_snap_camera_CameraStateCallback_Handler")]
		public virtual unsafe void RemoveCameraStateCallback (global::Net.Lanmeno.Snap.Camera.ICameraStateCallback cameraStateCallback)
		{
			const string __id = "removeCameraStateCallback.(Lnet/lanmeno/snap/camera/CameraStateCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the JNI handle reaches Java, so a different managed wrapper for the same
				// Java object still names the same callback there.
				__args [0] = new JniArgumentValue ((cameraStateCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraStateCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback wrapper alive through the call.
				GC.KeepAlive (cameraStateCallback);
			}
		}

		/// <summary>
		/// Delegate cache for the inbound removePictureCallback path.
		/// </summary>
		static Delegate cb_removePictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_;
#pragma warning disable 0169
		static Delegate GetRemovePictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_Handler ()
		{
			if (cb_removePictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_ == null)
				cb_removePictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemovePictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_);
			return cb_removePictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_;
		}

		static void n_RemovePictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pictureCallback)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Camera.IPictureCallback pictureCallback = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.IPictureCallback> (native_pictureCallback, JniHandleOwnership.DoNotTransfer);
			// Forwards the wrapped callback to the virtual RemovePictureCallback.
			__this.RemovePictureCallback (pictureCallback);
		}
#pragma warning restore 0169

		/// <java-name>
		/// removePictureCallback
		/// </java-name>
		[global::Android.Runtime.Register ("removePictureCallback", "(Lnet/lanmeno/snap/camera/PictureCallback;)V", "GetRemovePictureCallback_Lnet_lanmeno_snap_camera_PictureCallback_Handler")]
		public virtual unsafe void RemovePictureCallback (global::Net.Lanmeno.Snap.Camera.IPictureCallback pictureCallback)
		{
			const string __id = "removePictureCallback.(Lnet/lanmeno/snap/camera/PictureCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same handle-only marshalling as AddPictureCallback, so the callback passed here
				// must be Java-backed and null goes across as a Java null.
				__args [0] = new JniArgumentValue ((pictureCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pictureCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (pictureCallback);
			}
		}

		/// <summary>
		/// Delegate cache for the inbound removeTakePictureCallback path.
		/// </summary>
		static Delegate cb_removeTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_;
#pragma warning disable 0169
		static Delegate GetRemoveTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_Handler ()
		{
			if (cb_removeTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_ == null)
				cb_removeTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_);
			return cb_removeTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_;
		}

		static void n_RemoveTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraTakePictureCallback)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Camera.ICameraTakePictureCallback cameraTakePictureCallback = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ICameraTakePictureCallback> (native_cameraTakePictureCallback, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual remove method so a subclass override sees the request.
			__this.RemoveTakePictureCallback (cameraTakePictureCallback);
		}
#pragma warning restore 0169

		/// <java-name>
		/// removeTakePictureCallback
		/// </java-name>
		[global::Android.Runtime.Register ("removeTakePictureCallback", "(Lnet/lanmeno/snap/camera/CameraTakePictureCallback;)V", "GetRemoveTakePictureCallback_Lnet_lanmeno_snap_camera_CameraTakePictureCallback_Handler")]
		public virtual unsafe void RemoveTakePictureCallback (global::Net.Lanmeno.Snap.Camera.ICameraTakePictureCallback cameraTakePictureCallback)
		{
			const string __id = "removeTakePictureCallback.(Lnet/lanmeno/snap/camera/CameraTakePictureCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Java side receives the callback's handle, or a Java null when the argument
				// is null.
				__args [0] = new JniArgumentValue ((cameraTakePictureCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraTakePictureCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (cameraTakePictureCallback);
			}
		}

		/// <summary>
		/// Delegate cache for the inbound setAutoFocusOnTouch path.
		/// </summary>
		static Delegate cb_setAutoFocusOnTouch_Z;
#pragma warning disable 0169
		static Delegate GetSetAutoFocusOnTouch_ZHandler ()
		{
			if (cb_setAutoFocusOnTouch_Z == null)
				cb_setAutoFocusOnTouch_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoFocusOnTouch_Z);
			return cb_setAutoFocusOnTouch_Z;
		}

		static void n_SetAutoFocusOnTouch_Z (IntPtr jnienv, IntPtr native__this, bool autoFocusOnTouch)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the boolean straight through to the virtual setter.
			__this.SetAutoFocusOnTouch (autoFocusOnTouch);
		}
#pragma warning restore 0169

		/// <java-name>
		/// setAutoFocusOnTouch
		/// </java-name>
		[global::Android.Runtime.Register ("setAutoFocusOnTouch", "(Z)V", "GetSetAutoFocusOnTouch_ZHandler")]
		public virtual unsafe void SetAutoFocusOnTouch (bool autoFocusOnTouch)
		{
			const string __id = "setAutoFocusOnTouch.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One JNI boolean argument; nothing needs to be kept alive after the call.
				__args [0] = new JniArgumentValue (autoFocusOnTouch);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound setAutoFocusSound path.
		/// </summary>
		static Delegate cb_setAutoFocusSound_Z;
#pragma warning disable 0169
		static Delegate GetSetAutoFocusSound_ZHandler ()
		{
			if (cb_setAutoFocusSound_Z == null)
				cb_setAutoFocusSound_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoFocusSound_Z);
			return cb_setAutoFocusSound_Z;
		}

		static void n_SetAutoFocusSound_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAutoFocusSound (enabled);
		}
#pragma warning restore 0169

		/// <java-name>
		/// setAutoFocusSound
		/// </java-name>
		[global::Android.Runtime.Register ("setAutoFocusSound", "(Z)V", "GetSetAutoFocusSound_ZHandler")]
		public virtual unsafe void SetAutoFocusSound (bool enabled)
		{
			const string __id = "setAutoFocusSound.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// enabled is copied into the argument buffer as a JNI boolean.
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound setCameraOpenCallback path.
		/// </summary>
		static Delegate cb_setCameraOpenCallback_Lnet_lanmeno_snap_camera_CameraOpenCallback_;
#pragma warning disable 0169
		static Delegate GetSetCameraOpenCallback_Lnet_lanmeno_snap_camera_CameraOpenCallback_Handler ()
		{
			if (cb_setCameraOpenCallback_Lnet_lanmeno_snap_camera_CameraOpenCallback_ == null)
				cb_setCameraOpenCallback_Lnet_lanmeno_snap_camera_CameraOpenCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraOpenCallback_Lnet_lanmeno_snap_camera_CameraOpenCallback_);
			return cb_setCameraOpenCallback_Lnet_lanmeno_snap_camera_CameraOpenCallback_;
		}

		static void n_SetCameraOpenCallback_Lnet_lanmeno_snap_camera_CameraOpenCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraOpenCallback)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming reference as ICameraOpenCallback without taking ownership.
			global::Net.Lanmeno.Snap.Camera.ICameraOpenCallback cameraOpenCallback = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ICameraOpenCallback> (native_cameraOpenCallback, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraOpenCallback (cameraOpenCallback);
		}
#pragma warning restore 0169

		/// <java-name>
		/// setCameraOpenCallback
		/// </java-name>
		[global::Android.Runtime.Register ("setCameraOpenCallback", "(Lnet/lanmeno/snap/camera/CameraOpenCallback;)V", "GetSetCameraOpenCallback_Lnet_lanmeno_snap_camera_CameraOpenCallback_Handler")]
		public virtual unsafe void SetCameraOpenCallback (global::Net.Lanmeno.Snap.Camera.ICameraOpenCallback cameraOpenCallback)
		{
			// This is a setter taking one CameraOpenCallback, unlike the add and remove pairs used
			// for the other callback kinds.
			const string __id = "setCameraOpenCallback.(Lnet/lanmeno/snap/camera/CameraOpenCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a Java null; otherwise the object must derive from
				// Java.Lang.Object.
				__args [0] = new JniArgumentValue ((cameraOpenCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraOpenCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper reachable until the Java call returns.
				GC.KeepAlive (cameraOpenCallback);
			}
		}

		/// <summary>
		/// Delegate cache for the inbound setPictureSize path.
		/// </summary>
		static Delegate cb_setPictureSize_Landroid_hardware_Camera_Size_;
#pragma warning disable 0169
		static Delegate GetSetPictureSize_Landroid_hardware_Camera_Size_Handler ()
		{
			if (cb_setPictureSize_Landroid_hardware_Camera_Size_ == null)
				cb_setPictureSize_Landroid_hardware_Camera_Size_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPictureSize_Landroid_hardware_Camera_Size_);
			return cb_setPictureSize_Landroid_hardware_Camera_Size_;
		}

		static void n_SetPictureSize_Landroid_hardware_Camera_Size_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pictureSize)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java Camera.Size so the override receives a managed object.
			global::Android.Hardware.Camera.Size pictureSize = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Size> (native_pictureSize, JniHandleOwnership.DoNotTransfer);
			__this.SetPictureSize (pictureSize);
		}
#pragma warning restore 0169

		/// <java-name>
		/// setPictureSize
		/// </java-name>
		[global::Android.Runtime.Register ("setPictureSize", "(Landroid/hardware/Camera$Size;)V", "GetSetPictureSize_Landroid_hardware_Camera_Size_Handler")]
		public virtual unsafe void SetPictureSize (global::Android.Hardware.Camera.Size pictureSize)
		{
			// Camera$Size in the signature is the JNI spelling of the nested class
			// android.hardware.Camera.Size.
			const string __id = "setPictureSize.(Landroid/hardware/Camera$Size;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Camera.Size is a Java.Lang.Object, so only its handle is sent; null becomes a
				// Java null.
				__args [0] = new JniArgumentValue ((pictureSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pictureSize).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the size wrapper alive through the call.
				GC.KeepAlive (pictureSize);
			}
		}

		/// <summary>
		/// Delegate cache for the inbound setPreviewMode path.
		/// </summary>
		static Delegate cb_setPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_;
#pragma warning disable 0169
		static Delegate GetSetPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_Handler ()
		{
			if (cb_setPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_ == null)
				cb_setPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_);
			return cb_setPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_;
		}

		static void n_SetPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// CameraPreviewMode arrives as an object reference and is wrapped like any other Java
			// object.
			global::Net.Lanmeno.Snap.Camera.CameraPreviewMode mode = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.CameraPreviewMode> (native_mode, JniHandleOwnership.DoNotTransfer);
			__this.SetPreviewMode (mode);
		}
#pragma warning restore 0169

		/// <java-name>
		/// setPreviewMode
		/// </java-name>
		[global::Android.Runtime.Register ("setPreviewMode", "(Lnet/lanmeno/snap/camera/CameraPreviewMode;)V", "GetSetPreviewMode_Lnet_lanmeno_snap_camera_CameraPreviewMode_Handler")]
		public virtual unsafe void SetPreviewMode (global::Net.Lanmeno.Snap.Camera.CameraPreviewMode mode)
		{
			// The L...; form in the signature shows that mode is a Java object, not a primitive.
			const string __id = "setPreviewMode.(Lnet/lanmeno/snap/camera/CameraPreviewMode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the mode's handle crosses to Java, so it must be a Java-backed instance;
				// null becomes a Java null.
				__args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (mode);
			}
		}

		/// <summary>
		/// Delegate cache for the inbound setPreviewSize path.
		/// </summary>
		static Delegate cb_setPreviewSize_Landroid_hardware_Camera_Size_;
#pragma warning disable 0169
		static Delegate GetSetPreviewSize_Landroid_hardware_Camera_Size_Handler ()
		{
			if (cb_setPreviewSize_Landroid_hardware_Camera_Size_ == null)
				cb_setPreviewSize_Landroid_hardware_Camera_Size_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreviewSize_Landroid_hardware_Camera_Size_);
			return cb_setPreviewSize_Landroid_hardware_Camera_Size_;
		}

		static void n_SetPreviewSize_Landroid_hardware_Camera_Size_ (IntPtr jnienv, IntPtr native__this, IntPtr native_previewSize)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.Camera.Size previewSize = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Size> (native_previewSize, JniHandleOwnership.DoNotTransfer);
			__this.SetPreviewSize (previewSize);
		}
#pragma warning restore 0169

		/// <java-name>
		/// setPreviewSize
		/// </java-name>
		[global::Android.Runtime.Register ("setPreviewSize", "(Landroid/hardware/Camera$Size;)V", "GetSetPreviewSize_Landroid_hardware_Camera_Size_Handler")]
		public virtual unsafe void SetPreviewSize (global::Android.Hardware.Camera.Size previewSize)
		{
			const string __id = "setPreviewSize.(Landroid/hardware/Camera$Size;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Marshalled the same way as SetPictureSize: the Camera.Size handle, or Java null.
				__args [0] = new JniArgumentValue ((previewSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) previewSize).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (previewSize);
			}
		}

		/// <summary>
		/// Delegate cache for the inbound setShutterSound path.
		/// </summary>
		static Delegate cb_setShutterSound_Z;
#pragma warning disable 0169
		static Delegate GetSetShutterSound_ZHandler ()
		{
			if (cb_setShutterSound_Z == null)
				cb_setShutterSound_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShutterSound_Z);
			return cb_setShutterSound_Z;
		}

		static void n_SetShutterSound_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetShutterSound (enabled);
		}
#pragma warning restore 0169

		/// <java-name>
		/// setShutterSound
		/// </java-name>
		[global::Android.Runtime.Register ("setShutterSound", "(Z)V", "GetSetShutterSound_ZHandler")]
		public virtual unsafe void SetShutterSound (bool enabled)
		{
			const string __id = "setShutterSound.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag goes to Java as a single JNI boolean.
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound startPreview path.
		/// </summary>
		static Delegate cb_startPreview;
#pragma warning disable 0169
		static Delegate GetStartPreviewHandler ()
		{
			if (cb_startPreview == null)
				cb_startPreview = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartPreview);
			return cb_startPreview;
		}

		static void n_StartPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartPreview ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// startPreview
		/// </java-name>
		[global::Android.Runtime.Register ("startPreview", "()V", "GetStartPreviewHandler")]
		public virtual unsafe void StartPreview ()
		{
			const string __id = "startPreview.()V";
			try {
				// Void call with no arguments on the Java startPreview.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound stopPreview path.
		/// </summary>
		static Delegate cb_stopPreview;
#pragma warning disable 0169
		static Delegate GetStopPreviewHandler ()
		{
			if (cb_stopPreview == null)
				cb_stopPreview = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopPreview);
			return cb_stopPreview;
		}

		static void n_StopPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopPreview ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// stopPreview
		/// </java-name>
		[global::Android.Runtime.Register ("stopPreview", "()V", "GetStopPreviewHandler")]
		public virtual unsafe void StopPreview ()
		{
			const string __id = "stopPreview.()V";
			try {
				// Void call with no arguments on the Java stopPreview.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound takePicture path; its Action shape carries the one
		/// boolean flag.
		/// </summary>
		static Delegate cb_takePicture_Z;
#pragma warning disable 0169
		static Delegate GetTakePicture_ZHandler ()
		{
			if (cb_takePicture_Z == null)
				cb_takePicture_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_TakePicture_Z);
			return cb_takePicture_Z;
		}

		static void n_TakePicture_Z (IntPtr jnienv, IntPtr native__this, bool aquireFocus)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the flag unchanged to the virtual TakePicture.
			__this.TakePicture (aquireFocus);
		}
#pragma warning restore 0169

		/// <java-name>
		/// takePicture
		/// </java-name>
		[global::Android.Runtime.Register ("takePicture", "(Z)V", "GetTakePicture_ZHandler")]
		public virtual unsafe void TakePicture (bool aquireFocus)
		{
			const string __id = "takePicture.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag is written as a JNI boolean; the Java method returns void, so nothing
				// comes back from this call.
				__args [0] = new JniArgumentValue (aquireFocus);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound unlockOrientation path.
		/// </summary>
		static Delegate cb_unlockOrientation;
#pragma warning disable 0169
		static Delegate GetUnlockOrientationHandler ()
		{
			if (cb_unlockOrientation == null)
				cb_unlockOrientation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnlockOrientation);
			return cb_unlockOrientation;
		}

		static void n_UnlockOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnlockOrientation ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// unlockOrientation
		/// </java-name>
		[global::Android.Runtime.Register ("unlockOrientation", "()V", "GetUnlockOrientationHandler")]
		public virtual unsafe void UnlockOrientation ()
		{
			const string __id = "unlockOrientation.()V";
			try {
				// Void call with no arguments on the Java unlockOrientation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the inbound useFlash path.
		/// </summary>
		static Delegate cb_useFlash_Z;
#pragma warning disable 0169
		static Delegate GetUseFlash_ZHandler ()
		{
			if (cb_useFlash_Z == null)
				cb_useFlash_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UseFlash_Z);
			return cb_useFlash_Z;
		}

		static void n_UseFlash_Z (IntPtr jnienv, IntPtr native__this, bool useFlash)
		{
			global::Net.Lanmeno.Snap.Camera.LorvovoCameraView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseFlash (useFlash);
		}
#pragma warning restore 0169

		/// <java-name>
		/// useFlash
		/// </java-name>
		[global::Android.Runtime.Register ("useFlash", "(Z)V", "GetUseFlash_ZHandler")]
		public virtual unsafe void UseFlash (bool useFlash)
		{
			const string __id = "useFlash.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag is passed to the Java useFlash as a JNI boolean.
				__args [0] = new JniArgumentValue (useFlash);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Shared member table for every call in this class, keyed by the JNI class name and the
		/// managed type; it resolves the Java class and method IDs on demand and caches them.
		/// Although it is declared last, as a static field it is initialised before any static
		/// member reads it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/LorvovoCameraView", typeof (LorvovoCameraView));
	}
}
