/*
 * Exposes a Java auto-snapping camera controller to .NET through JNI. Most members either forward
 * a call to the Java object, found by its JNI name and signature, or read and write one of its
 * fields directly. An instance comes from one of two places: the static Attach overloads, which
 * let Java build and return the controller, or the constructors, which create the Java object and
 * bind its handle to this peer. When Java calls a method that a managed subclass overrides, it
 * enters through a static n_ callback whose delegate is created once by a Get…Handler method; the
 * callback finds the managed peer and calls the virtual member. Nested types wrap the Java
 * callback interface, with an invoker for Java-side implementations, and a listener class whose
 * constructor needs the outer controller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera {
	/// <summary>
	/// <para>AutoSnappingController is responsible for automatic capturing images (document captures). <para>AutoSnappingController uses a ContourDetectorFrameHandler to decide when an image is captured. <para>The easiest way to attach AutoSnappingController to LorvovoCameraView is <para><b> AutoSnappingController autoSnappingController = AutoSnappingController.attach(LorvovoCameraView) </b> <para>If you need more advanced configuration you can attach your own ContourDetectorFrameHandler.  <para><b> AutoSnappingController autoSnappingController = AutoSnappingController.attach( LorvovoCameraView, detectorFrameHandler ) </b>
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/camera/AutoSnappingController", DoNotGenerateAcw=true)]
	public class AutoSnappingController : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for this Java class. The method calls in this class body resolve their
		/// method IDs through it by the name-plus-signature strings, and the class handle used for
		/// field lookups comes from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/AutoSnappingController", typeof (AutoSnappingController));

		/// <summary>
		/// Raw handle of the Java class. Each field accessor passes it to GetFieldID the first time
		/// it needs its field ID.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base object which Java class and managed type
		/// this binding stands for. The invoke helpers compare them with the instance's runtime
		/// type, so a managed subclass gets the Java base method called non-virtually instead of
		/// looping back into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Public constructor that builds a new Java controller from a camera view and a contour
		/// detector frame handler. A null argument reaches Java as a null reference.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler;)V", "")]
		public unsafe AutoSnappingController (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler contourDetectorFrameHandler)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
					// Handle is already non-zero when this peer is being created around an
					// existing Java instance. Returning here means a second Java object is never
					// made.
					if (Handle != IntPtr.Zero)
						return;
			
			try {
				// The arguments sit in a two-slot stack buffer, one JNI value per constructor
				// parameter, in the order the signature string lists them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
				__args [1] = new JniArgumentValue ((contourDetectorFrameHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contourDetectorFrameHandler).Handle);
				// StartCreateInstance is given the runtime type, so a managed subclass gets an
				// instance matching its own type. SetHandle takes over the returned local
				// reference before FinishCreateInstance completes construction with the same
				// arguments.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler;)V", this, __args);
			} finally {
				// KeepAlive keeps the argument wrappers, and so the handles copied into the
				// buffer, from being collected until the Java call has returned, even if it
				// throws.
				global::System.GC.KeepAlive (cameraView);
				global::System.GC.KeepAlive (contourDetectorFrameHandler);
			}
		}

		/// <summary>
		/// Protected constructor for subclasses that supply a general preview frame handler instead
		/// of a contour detector handler. It otherwise takes the same steps as the public
		/// constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler;)V", "")]
		protected unsafe AutoSnappingController (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler frameHandler)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
				__args [1] = new JniArgumentValue ((frameHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameHandler).Handle);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (cameraView);
				global::System.GC.KeepAlive (frameHandler);
			}
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value states whether this peer takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected AutoSnappingController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for Java's isEnabled, built on the first request and reused afterwards. Holding
		/// it in a static field keeps it reachable while native code may still call it.
		/// </summary>
		static Delegate cb_isEnabled;
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Entry point from Java. It resolves the managed peer for the Java this-reference without
		/// taking ownership, then reads Enabled, so an override in a managed subclass is the one
		/// used.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Camera.AutoSnappingController __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Enabled;
		}

		static Delegate cb_setEnabled_Z;
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Net.Lanmeno.Snap.Camera.AutoSnappingController __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Enabled = enabled;
		}

		/// <summary>
		/// Maps the Java isEnabled and setEnabled pair onto one managed property; both accessors
		/// are virtual and can be overridden.
		/// </summary>
		public virtual unsafe bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				const string __id = "isEnabled.()Z";
				try {
					// isEnabled takes no parameters, so the argument pointer is null.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				const string __id = "setEnabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The flag goes to Java as a JNI boolean in a one-slot buffer.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/method[@name='attach' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView']]"
		[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;)Lnet/lanmeno/snap/camera/AutoSnappingController;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Camera.AutoSnappingController Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView)
		{
			// Static factory: Java creates and returns the controller for the camera view, without
			// a detector handler from the caller. A null view is sent as a Java null, and Java
			// decides what happens then.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
				// The Java result arrives as a local reference. TransferLocalRef gives it to the
				// returned wrapper, and GetObject reuses an existing managed peer for that Java
				// object when there is one.
				global::Net.Lanmeno.Snap.Camera.AutoSnappingController __result = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController> (_members.StaticMethods.InvokeObjectMethod ("attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;)Lnet/lanmeno/snap/camera/AutoSnappingController;", __args).Handle, JniHandleOwnership.TransferLocalRef)!;
				return __result;
			} finally {
				global::System.GC.KeepAlive (cameraView);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='net.lanmeno.snap.camera.ContourDetectorFrameHandler']]"
		[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler;)Lnet/lanmeno/snap/camera/AutoSnappingController;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Camera.AutoSnappingController Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler contourDetectorFrameHandler)
		{
			// Same as the one-argument Attach, but a caller-supplied detector handler goes in the
			// second JNI slot, so Java uses that handler instead of choosing one itself.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
				__args [1] = new JniArgumentValue ((contourDetectorFrameHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contourDetectorFrameHandler).Handle);
				global::Net.Lanmeno.Snap.Camera.AutoSnappingController __result = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController> (_members.StaticMethods.InvokeObjectMethod ("attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler;)Lnet/lanmeno/snap/camera/AutoSnappingController;", __args).Handle, JniHandleOwnership.TransferLocalRef)!;
				return __result;
			} finally {
				global::System.GC.KeepAlive (cameraView);
				global::System.GC.KeepAlive (contourDetectorFrameHandler);
			}
		}

		/// <summary>
		/// Delegate for Java's onDetectionOK callback, created once on demand like the other
		/// handler delegates.
		/// </summary>
		static Delegate cb_onDetectionOK_Ljava_util_List_;
		static Delegate GetOnDetectionOK_Ljava_util_List_Handler ()
		{
			if (cb_onDetectionOK_Ljava_util_List_ == null)
				cb_onDetectionOK_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDetectionOK_Ljava_util_List_);
			return cb_onDetectionOK_Ljava_util_List_;
		}

		/// <summary>
		/// Called from Java with a java.util.List of points. The list is wrapped as a managed IList
		/// of PointF without taking ownership of the reference, then handed to the virtual
		/// OnDetectionOK so a subclass override receives it.
		/// </summary>
		static void n_OnDetectionOK_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polygon)
		{
			global::Net.Lanmeno.Snap.Camera.AutoSnappingController __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Android.Graphics.PointF> polygon = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_polygon, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDetectionOK (polygon);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/method[@name='onDetectionOK' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("onDetectionOK", "(Ljava/util/List;)V", "GetOnDetectionOK_Ljava_util_List_Handler")]
		protected virtual unsafe void OnDetectionOK (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> polygon)
		{
			const string __id = "onDetectionOK.(Ljava/util/List;)V";
			// The managed list is turned into a local Java list reference, which the finally block
			// deletes whether or not the call throws.
			IntPtr native_polygon = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (polygon);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_polygon);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_polygon);
				global::System.GC.KeepAlive (polygon);
			}
		}

		/// <summary>
		/// Delegate for Java's setAutoSnappingCallback, created on the first request.
		/// </summary>
		static Delegate cb_setAutoSnappingCallback_Lnet_lanmeno_snap_camera_AutoSnappingController_AutoSnappingCallback_;
		static Delegate GetSetAutoSnappingCallback_Lnet_lanmeno_snap_camera_AutoSnappingController_AutoSnappingCallback_Handler ()
		{
			if (cb_setAutoSnappingCallback_Lnet_lanmeno_snap_camera_AutoSnappingController_AutoSnappingCallback_ == null)
				cb_setAutoSnappingCallback_Lnet_lanmeno_snap_camera_AutoSnappingController_AutoSnappingCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAutoSnappingCallback_Lnet_lanmeno_snap_camera_AutoSnappingController_AutoSnappingCallback_);
			return cb_setAutoSnappingCallback_Lnet_lanmeno_snap_camera_AutoSnappingController_AutoSnappingCallback_;
		}

		/// <summary>
		/// The callback argument from Java may be null, so the managed value is nullable and is
		/// passed on as null.
		/// </summary>
		static void n_SetAutoSnappingCallback_Lnet_lanmeno_snap_camera_AutoSnappingController_AutoSnappingCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Net.Lanmeno.Snap.Camera.AutoSnappingController __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Lanmeno.Snap.Camera.AutoSnappingController.IAutoSnappingCallback? _callback = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController.IAutoSnappingCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetAutoSnappingCallback (_callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/method[@name='setAutoSnappingCallback' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.AutoSnappingController.AutoSnappingCallback']]"
		[Register ("setAutoSnappingCallback", "(Lnet/lanmeno/snap/camera/AutoSnappingController$AutoSnappingCallback;)V", "GetSetAutoSnappingCallback_Lnet_lanmeno_snap_camera_AutoSnappingController_AutoSnappingCallback_Handler")]
		public virtual unsafe void SetAutoSnappingCallback (global::Net.Lanmeno.Snap.Camera.AutoSnappingController.IAutoSnappingCallback? callback)
		{
			const string __id = "setAutoSnappingCallback.(Lnet/lanmeno/snap/camera/AutoSnappingController$AutoSnappingCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a Java null. Any other callback is cast to
				// Java.Lang.Object to read its handle, so an implementation that does not derive
				// from it throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate for setForceAutofocusBeforeSnap, built once when Java first asks for it.
		/// </summary>
		static Delegate cb_setForceAutofocusBeforeSnap_Z;
		static Delegate GetSetForceAutofocusBeforeSnap_ZHandler ()
		{
			if (cb_setForceAutofocusBeforeSnap_Z == null)
				cb_setForceAutofocusBeforeSnap_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetForceAutofocusBeforeSnap_Z);
			return cb_setForceAutofocusBeforeSnap_Z;
		}

		/// <summary>
		/// Java-to-managed path for the setter. It forwards the flag to the virtual method so
		/// overrides see it.
		/// </summary>
		static void n_SetForceAutofocusBeforeSnap_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Net.Lanmeno.Snap.Camera.AutoSnappingController __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetForceAutofocusBeforeSnap (enabled);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/method[@name='setForceAutofocusBeforeSnap' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setForceAutofocusBeforeSnap", "(Z)V", "GetSetForceAutofocusBeforeSnap_ZHandler")]
		public virtual unsafe void SetForceAutofocusBeforeSnap (bool enabled)
		{
			// Calls the Java setter method. Assigning the protected ForceAutofocusBeforeSnap
			// property instead writes the field directly, and whatever this method does with the
			// value is skipped.
			const string __id = "setForceAutofocusBeforeSnap.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for setIgnoreBadAspectRatio, created lazily and cached like the others.
		/// </summary>
		static Delegate cb_setIgnoreBadAspectRatio_Z;
		static Delegate GetSetIgnoreBadAspectRatio_ZHandler ()
		{
			if (cb_setIgnoreBadAspectRatio_Z == null)
				cb_setIgnoreBadAspectRatio_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIgnoreBadAspectRatio_Z);
			return cb_setIgnoreBadAspectRatio_Z;
		}

		/// <summary>
		/// Passes the flag from Java to the virtual SetIgnoreBadAspectRatio.
		/// </summary>
		static void n_SetIgnoreBadAspectRatio_Z (IntPtr jnienv, IntPtr native__this, bool ignoreBadAspectRatio)
		{
			global::Net.Lanmeno.Snap.Camera.AutoSnappingController __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIgnoreBadAspectRatio (ignoreBadAspectRatio);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/method[@name='setIgnoreBadAspectRatio' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIgnoreBadAspectRatio", "(Z)V", "GetSetIgnoreBadAspectRatio_ZHandler")]
		public virtual unsafe void SetIgnoreBadAspectRatio (bool ignoreBadAspectRatio)
		{
			// Same pattern: the flag goes into a one-slot buffer for Java's
			// setIgnoreBadAspectRatio. The protected IgnoreBadAspectRatio property writes the
			// field without calling this method.
			const string __id = "setIgnoreBadAspectRatio.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ignoreBadAspectRatio);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for setSensitivity, cached after the first request.
		/// </summary>
		static Delegate cb_setSensitivity_F;
		static Delegate GetSetSensitivity_FHandler ()
		{
			if (cb_setSensitivity_F == null)
				cb_setSensitivity_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetSensitivity_F);
			return cb_setSensitivity_F;
		}

		/// <summary>
		/// Receives the float from Java and hands it to the virtual SetSensitivity.
		/// </summary>
		static void n_SetSensitivity_F (IntPtr jnienv, IntPtr native__this, float sensitivity)
		{
			global::Net.Lanmeno.Snap.Camera.AutoSnappingController __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSensitivity (sensitivity);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/method[@name='setSensitivity' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setSensitivity", "(F)V", "GetSetSensitivity_FHandler")]
		public virtual unsafe void SetSensitivity (float sensitivity)
		{
			const string __id = "setSensitivity.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float goes to Java as given; the managed side checks no range.
				__args [0] = new JniArgumentValue (sensitivity);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Field ID for cameraView. It stays zero until the first get or set looks it up through
		/// class_ref, and getter and setter share the cached value.
		/// </summary>
		static IntPtr id_cameraView;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/field[@name='cameraView']"
		[Register ("cameraView")]
		protected global::Net.Lanmeno.Snap.Camera.LorvovoCameraView CameraView {
			get {
				if (id_cameraView == IntPtr.Zero)
					id_cameraView = JNIEnv.GetFieldID (class_ref, "cameraView", "Lnet/lanmeno/snap/camera/LorvovoCameraView;");
				try {
					// GetObjectField returns a new local reference, and TransferLocalRef gives it
					// to the wrapper to release. A Java null reaches the caller as null even
					// though the property type is not marked nullable.
					var __ret = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (JNIEnv.GetObjectField (Handle, id_cameraView), JniHandleOwnership.TransferLocalRef);
					return __ret!;
				} finally {
				}
			}
			set {
				if (id_cameraView == IntPtr.Zero)
					id_cameraView = JNIEnv.GetFieldID (class_ref, "cameraView", "Lnet/lanmeno/snap/camera/LorvovoCameraView;");
				// The setter makes a temporary local reference for the value and deletes it after
				// SetField; the Java field keeps its own reference. A null value is stored as a
				// Java null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_cameraView, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// captureInterval holds a Java AtomicLong. The getter wraps that same object, so changing
		/// it through the wrapper changes the controller's value without assigning the field.
		/// </summary>
		static IntPtr id_captureInterval;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/field[@name='captureInterval']"
		[Register ("captureInterval")]
		protected global::Java.Util.Concurrent.Atomic.AtomicLong CaptureInterval {
			get {
				if (id_captureInterval == IntPtr.Zero)
					id_captureInterval = JNIEnv.GetFieldID (class_ref, "captureInterval", "Ljava/util/concurrent/atomic/AtomicLong;");
				try {
					var __ret = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicLong> (JNIEnv.GetObjectField (Handle, id_captureInterval), JniHandleOwnership.TransferLocalRef);
					return __ret!;
				} finally {
				}
			}
			set {
				if (id_captureInterval == IntPtr.Zero)
					id_captureInterval = JNIEnv.GetFieldID (class_ref, "captureInterval", "Ljava/util/concurrent/atomic/AtomicLong;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_captureInterval, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// capturing is a Java AtomicBoolean, shared the same way. Mutating the returned object
		/// keeps the existing instance, while the setter swaps in a different object.
		/// </summary>
		static IntPtr id_capturing;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/field[@name='capturing']"
		[Register ("capturing")]
		protected global::Java.Util.Concurrent.Atomic.AtomicBoolean Capturing {
			get {
				if (id_capturing == IntPtr.Zero)
					id_capturing = JNIEnv.GetFieldID (class_ref, "capturing", "Ljava/util/concurrent/atomic/AtomicBoolean;");
				try {
					var __ret = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicBoolean> (JNIEnv.GetObjectField (Handle, id_capturing), JniHandleOwnership.TransferLocalRef);
					return __ret!;
				} finally {
				}
			}
			set {
				if (id_capturing == IntPtr.Zero)
					id_capturing = JNIEnv.GetFieldID (class_ref, "capturing", "Ljava/util/concurrent/atomic/AtomicBoolean;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_capturing, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_forceAutofocusBeforeSnap;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/field[@name='forceAutofocusBeforeSnap']"
		[Register ("forceAutofocusBeforeSnap")]
		protected bool ForceAutofocusBeforeSnap {
			// Primitive field read straight from the Java object, so no local reference has to be
			// released.
			get {
				if (id_forceAutofocusBeforeSnap == IntPtr.Zero)
					id_forceAutofocusBeforeSnap = JNIEnv.GetFieldID (class_ref, "forceAutofocusBeforeSnap", "Z");
				return JNIEnv.GetBooleanField (Handle, id_forceAutofocusBeforeSnap);
			}
			set {
				// Writing the field skips the setForceAutofocusBeforeSnap method entirely.
				if (id_forceAutofocusBeforeSnap == IntPtr.Zero)
					id_forceAutofocusBeforeSnap = JNIEnv.GetFieldID (class_ref, "forceAutofocusBeforeSnap", "Z");
				JNIEnv.SetField (Handle, id_forceAutofocusBeforeSnap, value);
			}
		}

		static IntPtr id_ignoreBadAspectRatio;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/field[@name='ignoreBadAspectRatio']"
		[Register ("ignoreBadAspectRatio")]
		protected bool IgnoreBadAspectRatio {
			get {
				if (id_ignoreBadAspectRatio == IntPtr.Zero)
					id_ignoreBadAspectRatio = JNIEnv.GetFieldID (class_ref, "ignoreBadAspectRatio", "Z");
				// Boolean field read directly; the setter below likewise bypasses
				// setIgnoreBadAspectRatio.
				return JNIEnv.GetBooleanField (Handle, id_ignoreBadAspectRatio);
			}
			set {
				if (id_ignoreBadAspectRatio == IntPtr.Zero)
					id_ignoreBadAspectRatio = JNIEnv.GetFieldID (class_ref, "ignoreBadAspectRatio", "Z");
				JNIEnv.SetField (Handle, id_ignoreBadAspectRatio, value);
			}
		}

		/// <summary>
		/// lastCapture is a Java long (signature J), read and written as a 64-bit value directly on
		/// the instance.
		/// </summary>
		static IntPtr id_lastCapture;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/field[@name='lastCapture']"
		[Register ("lastCapture")]
		protected long LastCapture {
			get {
				if (id_lastCapture == IntPtr.Zero)
					id_lastCapture = JNIEnv.GetFieldID (class_ref, "lastCapture", "J");
				return JNIEnv.GetLongField (Handle, id_lastCapture);
			}
			set {
				if (id_lastCapture == IntPtr.Zero)
					id_lastCapture = JNIEnv.GetFieldID (class_ref, "lastCapture", "J");
				JNIEnv.SetField (Handle, id_lastCapture, value);
			}
		}

		/// <summary>
		/// The Java field's signature names a Logger type, while the wrapper is requested as the
		/// ILogger interface.
		/// </summary>
		static IntPtr id_logger;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/field[@name='logger']"
		[Register ("logger")]
		protected global::Net.Lanmeno.Snap.Util.Log.ILogger Logger {
			get {
				if (id_logger == IntPtr.Zero)
					id_logger = JNIEnv.GetFieldID (class_ref, "logger", "Lnet/lanmeno/snap/util/log/Logger;");
				try {
					var __ret = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Log.ILogger> (JNIEnv.GetObjectField (Handle, id_logger), JniHandleOwnership.TransferLocalRef);
					return __ret!;
				} finally {
				}
			}
			set {
				if (id_logger == IntPtr.Zero)
					id_logger = JNIEnv.GetFieldID (class_ref, "logger", "Lnet/lanmeno/snap/util/log/Logger;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_logger, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// mainThreadHandler is declared nullable, so a Java null field comes back as null without
		/// the null-forgiving operator.
		/// </summary>
		static IntPtr id_mainThreadHandler;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/field[@name='mainThreadHandler']"
		[Register ("mainThreadHandler")]
		protected global::Android.OS.Handler? MainThreadHandler {
			get {
				if (id_mainThreadHandler == IntPtr.Zero)
					id_mainThreadHandler = JNIEnv.GetFieldID (class_ref, "mainThreadHandler", "Landroid/os/Handler;");
				try {
					var __ret = global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.GetObjectField (Handle, id_mainThreadHandler), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}
			set {
				if (id_mainThreadHandler == IntPtr.Zero)
					id_mainThreadHandler = JNIEnv.GetFieldID (class_ref, "mainThreadHandler", "Landroid/os/Handler;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_mainThreadHandler, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// significantMoveCatcher is nullable like mainThreadHandler and follows the same
		/// local-reference rules in both accessors.
		/// </summary>
		static IntPtr id_significantMoveCatcher;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/field[@name='significantMoveCatcher']"
		[Register ("significantMoveCatcher")]
		protected global::Net.Lanmeno.Snap.Camera.Sensor.SignificantMoveCatcher? SignificantMoveCatcher {
			get {
				if (id_significantMoveCatcher == IntPtr.Zero)
					id_significantMoveCatcher = JNIEnv.GetFieldID (class_ref, "significantMoveCatcher", "Lnet/lanmeno/snap/camera/sensor/SignificantMoveCatcher;");
				try {
					var __ret = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.Sensor.SignificantMoveCatcher> (JNIEnv.GetObjectField (Handle, id_significantMoveCatcher), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}
			set {
				if (id_significantMoveCatcher == IntPtr.Zero)
					id_significantMoveCatcher = JNIEnv.GetFieldID (class_ref, "significantMoveCatcher", "Lnet/lanmeno/snap/camera/sensor/SignificantMoveCatcher;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_significantMoveCatcher, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Typed by the listener interface, so a SignificantMoveListenerImpl, which implements it,
		/// can be assigned here.
		/// </summary>
		static IntPtr id_significantMoveListener;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController']/field[@name='significantMoveListener']"
		[Register ("significantMoveListener")]
		protected global::Net.Lanmeno.Snap.Camera.Sensor.ISignificantMoveListener? SignificantMoveListener {
			get {
				if (id_significantMoveListener == IntPtr.Zero)
					id_significantMoveListener = JNIEnv.GetFieldID (class_ref, "significantMoveListener", "Lnet/lanmeno/snap/camera/sensor/SignificantMoveListener;");
				try {
					var __ret = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.Sensor.ISignificantMoveListener> (JNIEnv.GetObjectField (Handle, id_significantMoveListener), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}
			set {
				if (id_significantMoveListener == IntPtr.Zero)
					id_significantMoveListener = JNIEnv.GetFieldID (class_ref, "significantMoveListener", "Lnet/lanmeno/snap/camera/sensor/SignificantMoveListener;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_significantMoveListener, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Holds the Java interface's static NULL constant. Its internal constructor keeps code
		/// outside this assembly from creating or deriving from it.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/camera/AutoSnappingController$AutoSnappingCallback", DoNotGenerateAcw=true)]
		public abstract class AutoSnappingCallback : global::Java.Lang.Object {

			[Register ("NULL")]
			public static global::Net.Lanmeno.Snap.Camera.AutoSnappingController.IAutoSnappingCallback? Null {
				get {
					// Each read fetches the Java static field again and wraps the returned local
					// reference, with ownership passed to the wrapper.
					const string __id = "NULL.Lnet/lanmeno/snap/camera/AutoSnappingController$AutoSnappingCallback;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController.IAutoSnappingCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			internal AutoSnappingCallback ()
			{
			}

			/// <summary>
			/// This nested type's own lookup table, keyed to the callback interface's Java name;
			/// Null reads the static field through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/AutoSnappingController$AutoSnappingCallback", typeof (AutoSnappingCallback));
		}
		
		/// <summary>
		/// Marked obsolete as an error, so any use fails to compile. The private constructor also
		/// blocks creating or deriving from it.
		/// </summary>
		[Register ("net/lanmeno/snap/camera/AutoSnappingController$AutoSnappingCallback", DoNotGenerateAcw=true)]
		[Obsolete ("Use the 'AutoSnappingCallback' type. This type will be removed in a future release.", error: true)]
		public abstract class AutoSnappingCallbackConsts : global::Net.Lanmeno.Snap.Camera.AutoSnappingController.AutoSnappingCallback {
			
			private AutoSnappingCallbackConsts ()
			{
			}
		}

		/// <summary>
		/// Wraps a Java object that implements the callback interface but has no managed peer, so
		/// managed code can call OnAutoSnapping on it through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/camera/AutoSnappingController$AutoSnappingCallback", DoNotGenerateAcw=true)]
		internal class IAutoSnappingCallbackInvoker : global::Java.Lang.Object, IAutoSnappingCallback {
			/// <summary>
			/// Global reference to the wrapped object's concrete Java class, taken per instance.
			/// Method IDs are looked up on it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/AutoSnappingController$AutoSnappingCallback", typeof (IAutoSnappingCallbackInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the existing peer, or a wrapper, for a handle typed as the callback
			/// interface; a zero handle gives null.
			/// </summary>
			public static IAutoSnappingCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IAutoSnappingCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle. A Java object that is not an
			/// instance of the callback interface is rejected with InvalidCastException naming both
			/// types, so no peer is created for it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.camera.AutoSnappingController.AutoSnappingCallback"));
				return handle;
			}
			
			/// <summary>
			/// Releases the class reference and zeroes it, so a second Dispose does not delete it
			/// again, then lets the base class release the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				
				class_ref = IntPtr.Zero;
				
				base.Dispose (disposing);
			}
			
			public IAutoSnappingCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr c;
				// GetObjectClass yields a local reference that is only valid in the current native
				// frame. It is promoted to a global reference for the invoker's lifetime, and the
				// local one is deleted at once.
				c = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (c);
				JNIEnv.DeleteLocalRef (c);
			}

			/// <summary>
			/// Delegate used when Java calls onAutoSnapping on a managed implementation of the
			/// interface.
			/// </summary>
			static Delegate cb_onAutoSnapping;
			static Delegate GetOnAutoSnappingHandler ()
			{
				if (cb_onAutoSnapping == null)
					cb_onAutoSnapping = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnAutoSnapping);
				return cb_onAutoSnapping;
			}

			/// <summary>
			/// Finds the managed implementation behind the Java this-reference and returns its
			/// boolean to Java unchanged.
			/// </summary>
			static bool n_OnAutoSnapping (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Camera.AutoSnappingController.IAutoSnappingCallback __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController.IAutoSnappingCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.OnAutoSnapping ();
			}

			/// <summary>
			/// Method ID cached per invoker rather than statically, because it is resolved against
			/// this instance's own class reference.
			/// </summary>
			IntPtr id_onAutoSnapping;
			public bool OnAutoSnapping ()
			{
				if (id_onAutoSnapping == IntPtr.Zero)
					id_onAutoSnapping = JNIEnv.GetMethodID (class_ref, "onAutoSnapping", "()Z");
				// Plain virtual JNI call on the wrapped object; the Java implementation's return
				// value is passed back as is.
				return JNIEnv.CallBooleanMethod (Handle, id_onAutoSnapping);
			}

		}
		
		// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera']/interface[@name='AutoSnappingController.AutoSnappingCallback']"
		[Register ("net/lanmeno/snap/camera/AutoSnappingController$AutoSnappingCallback", "", "Net.Lanmeno.Snap.Camera.AutoSnappingController/IAutoSnappingCallbackInvoker")]
		public interface IAutoSnappingCallback : IJavaObject, IDisposable, IJavaPeerable {
			
			/// <summary>
			/// The connector names the invoker type and the assembly "Lorvovo.SDK.Bundle".
			/// Renaming either breaks registration of managed implementations of this interface.
			/// </summary>
			[Register ("onAutoSnapping", "()Z", "GetOnAutoSnappingHandler:Net.Lanmeno.Snap.Camera.AutoSnappingController/IAutoSnappingCallbackInvoker, Lorvovo.SDK.Bundle")]
			bool OnAutoSnapping ();
			
		}

		/// <summary>
		/// Peer for a Java inner class that implements the significant-move listener. Its Java
		/// constructor takes the enclosing controller, so each listener is bound to one controller.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/camera/AutoSnappingController$SignificantMoveListenerImpl", DoNotGenerateAcw=true)]
		protected internal class SignificantMoveListenerImpl : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Camera.Sensor.ISignificantMoveListener {

			/// <summary>
			/// Copies of the Java THRESHOLD_HIGH and THRESHOLD_LOW constants. Being C# consts,
			/// their values are compiled into calling code and do not follow changes on the Java
			/// side.
			/// </summary>
			public static class InterfaceConsts {

				[Register ("THRESHOLD_HIGH")]
				public const float ThresholdHigh = 5f;

				[Register ("THRESHOLD_LOW")]
				public const float ThresholdLow = 0.6f;
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java listener object under the given ownership rule.
			/// </summary>
			protected SignificantMoveListenerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates the Java listener bound to the given controller; a null controller is passed
			/// as a Java null.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lnet/lanmeno/snap/camera/AutoSnappingController;)V", "")]
			protected unsafe SignificantMoveListenerImpl (global::Net.Lanmeno.Snap.Camera.AutoSnappingController __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built at run time from the JNI name of the type that declares
				// the runtime type. For this class that is AutoSnappingController, which gives the
				// outer-instance parameter that Java inner-class constructors take. It is computed
				// even when the early return below is taken.
				var __ctorId = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The controller's handle goes in directly, and __self is kept alive until the
					// constructor call finishes.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
					JniObjectReference __o = _members.InstanceMethods.StartCreateInstance (__ctorId, ((object) this).GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__ctorId, this, __args);
				} finally {
					global::System.GC.KeepAlive (__self);
				}
			}

			/// <summary>
			/// Lookup table keyed to the inner class's Java name; the constructor and both methods
			/// resolve through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/AutoSnappingController$SignificantMoveListenerImpl", typeof (SignificantMoveListenerImpl));
			static Delegate cb_getSignificantMoveThreshold;
			static Delegate GetGetSignificantMoveThresholdHandler ()
			{
				if (cb_getSignificantMoveThreshold == null)
					cb_getSignificantMoveThreshold = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetSignificantMoveThreshold);
				return cb_getSignificantMoveThreshold;
			}

			/// <summary>
			/// Returns the threshold from the virtual property, so a managed subclass can supply
			/// its own value to Java.
			/// </summary>
			static float n_GetSignificantMoveThreshold (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Camera.AutoSnappingController.SignificantMoveListenerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController.SignificantMoveListenerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SignificantMoveThreshold;
			}

			/// <summary>
			/// Read-only; the getter calls Java's getSignificantMoveThreshold as a float-returning
			/// (Single) method.
			/// </summary>
			public virtual unsafe float SignificantMoveThreshold {
				// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController.SignificantMoveListenerImpl']/method[@name='getSignificantMoveThreshold' and count(parameter)=0]"
				[Register ("getSignificantMoveThreshold", "()F", "GetGetSignificantMoveThresholdHandler")]
				get {
					const string __id = "getSignificantMoveThreshold.()F";
					try {
						return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate for onSignificantMove, created once on demand.
			/// </summary>
			static Delegate cb_onSignificantMove;
			static Delegate GetOnSignificantMoveHandler ()
			{
				if (cb_onSignificantMove == null)
					cb_onSignificantMove = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSignificantMove);
				return cb_onSignificantMove;
			}

			/// <summary>
			/// Java reports a move, and the call is passed to the virtual OnSignificantMove so a
			/// managed override handles it.
			/// </summary>
			static void n_OnSignificantMove (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Lanmeno.Snap.Camera.AutoSnappingController.SignificantMoveListenerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.AutoSnappingController.SignificantMoveListenerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnSignificantMove ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='AutoSnappingController.SignificantMoveListenerImpl']/method[@name='onSignificantMove' and count(parameter)=0]"
			[Register ("onSignificantMove", "()V", "GetOnSignificantMoveHandler")]
			public virtual unsafe void OnSignificantMove ()
			{
				// This base version calls Java's onSignificantMove with no arguments.
				const string __id = "onSignificantMove.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

		}
	}
}
