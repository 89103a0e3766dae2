/*
 * Wraps a Java frame-handler object for managed code and forwards every member to it through JNI,
 * so the Java side holds all state and does all detection work. The handler is created with a
 * context and a ContourDetector, or obtained from the static Attach or the Companion's Attach with
 * a camera view and detector. Result handlers are registered with AddResultHandler and removed
 * with RemoveResultHandler or ClearResultHandlers, and HandleFrame passes a preview frame across.
 * Managed code can subclass ContourDetectorResultHandler so that Java can call back into it, and
 * DetectedFrame exposes the Java result object's fields as read-write properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera
{
	/// <summary>
	/// <para>A preview frame handler class which processes live camera preview frames and detects contours of document pages on each frame, notifying listeners about a detection result.
	/// </para>
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/camera/ContourDetectorFrameHandler", DoNotGenerateAcw=true)]
	public sealed class ContourDetectorFrameHandler : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler {

		/// <summary>
		/// Raw JNI class handle for the Java class, taken from the shared _members cache, so each
		/// read returns the same class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the cached member table that every JNI call in this class goes
		/// through.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type these
		/// bindings describe, so it can decide how to dispatch calls on this instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned by Attach. The
		/// transfer argument decides whether this wrapper takes over the incoming reference or
		/// leaves it with the caller.
		/// </summary>
		internal ContourDetectorFrameHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/constructor[@name='ContourDetectorFrameHandler' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='net.lanmeno.snap.lib.detector.ContourDetector']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lnet/lanmeno/snap/lib/detector/ContourDetector;)V", "")]
		public unsafe ContourDetectorFrameHandler (global::Android.Content.Context context, global::Net.Lanmeno.Snap.Lib.Detector.ContourDetector contourDetector) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, for example when the
			// runtime builds the peer from the Java side, so creating a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The id is the JNI constructor signature: two object parameters, Context and
			// ContourDetector, then V for a void return.
			const string __id = "(Landroid/content/Context;Lnet/lanmeno/snap/lib/detector/ContourDetector;)V";
			// The arguments live on the stack only for this call, which is why each handle is read
			// just before the JNI call and not stored.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed argument becomes IntPtr.Zero, which Java receives as null; the Java
			// constructor decides whether null is accepted.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((contourDetector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contourDetector).Handle);
		// Creation happens in two steps. StartCreateInstance allocates the Java object, SetHandle
		// binds this wrapper to it, and only then does FinishCreateInstance run the Java
		// constructor. The handle has to be set before the constructor runs so that any callback
		// into managed code during construction finds this wrapper.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
		// TransferLocalRef makes the wrapper take ownership of the new local reference, so the
		// caller must not delete it.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the managed arguments reachable until the JNI call returns, so their Java
			// handles cannot be released while Java is still using them.
			GC.KeepAlive (context);
			GC.KeepAlive (contourDetector);
		}

		/// <summary>
		/// Has no managed backing field. Each get and each set makes a separate JNI call to the
		/// Java isEnabled and setEnabled methods, so a read always sees the current Java value.
		/// </summary>
		public unsafe bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='isEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isEnabled", "()Z", "")]
			get {
				// The id pairs the Java method name with its JNI signature: "()Z" means no
				// parameters and a boolean result.
				const string __id = "isEnabled.()Z";
					// Nonvirtual invocation calls this exact Java class's method; that is
					// sufficient because the class is sealed on the managed side.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setEnabled", "(Z)V", "")]
			set {
				const string __id = "setEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For "(Z)V" a single boolean goes into the argument slot and nothing comes back.
				__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='addResultHandler' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.ContourDetectorFrameHandler.ResultHandler']]"
		[global::Android.Runtime.Register ("addResultHandler", "(Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler$ResultHandler;)V", "")]
		public unsafe void AddResultHandler (global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.IResultHandler handler)
		{
			// Registers the handler with the Java object. Whether duplicates or null are accepted
			// is decided on the Java side, because the call is passed through unchanged.
			const string __id = "addResultHandler.(Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler$ResultHandler;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The Java side keeps its own reference to the handler's Java peer, not to the managed
			// object itself.
			__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			// Keeps the handler alive across the JNI call. After the call returns, the Java-held
			// reference is what keeps its Java peer alive.
			GC.KeepAlive (handler);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='net.lanmeno.snap.lib.detector.ContourDetector']]"
		[global::Android.Runtime.Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/lib/detector/ContourDetector;)Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::Net.Lanmeno.Snap.Lib.Detector.ContourDetector detector)
		{
			// Static factory on the Java class: it takes the camera view and the detector and
			// returns the frame handler that the Java side creates.
			const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/lib/detector/ContourDetector;)Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
			__args [1] = new JniArgumentValue ((detector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) detector).Handle);
			// The static call is made through StaticMethods, so no instance handle is passed, only
			// the two arguments.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject turns the returned local reference into a managed wrapper and takes
			// ownership of it. If Java returns null, the result is null.
			global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler __retval = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Both arguments are kept alive until after the returned object has been wrapped,
			// which is after the Java call has fully completed.
			GC.KeepAlive (cameraView);
			GC.KeepAlive (detector);
			return __retval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='clearResultHandlers' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearResultHandlers", "()V", "")]
		public unsafe void ClearResultHandlers ()
		{
			// Takes no arguments and returns nothing, so the call is made with a null argument
			// pointer.
			const string __id = "clearResultHandlers.()V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='handleFrame' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.PreviewBuffer.FrameHandler.Frame']]"
		[global::Android.Runtime.Register ("handleFrame", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z", "")]
		public unsafe bool HandleFrame (global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame previewFrame)
		{
			// Signature "(L…Frame;)Z": one preview-frame object in, a boolean out. The boolean
			// comes back from Java unchanged.
			const string __id = "handleFrame.(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((previewFrame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) previewFrame).Handle);
			// Unlike the other instance calls, this one uses abstract (virtual) invocation, so
			// Java dispatches to whichever implementation of handleFrame the object's runtime
			// class provides.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			// The frame wrapper is kept alive until Java returns, because Java reads the frame
			// through its handle during the call.
			GC.KeepAlive (previewFrame);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='notifyHandlers' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult']]"
		[global::Android.Runtime.Register ("notifyHandlers", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z", "")]
		unsafe bool NotifyHandlers (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result)
		{
			const string __id = "notifyHandlers.(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (result);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='removeResultHandler' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.ContourDetectorFrameHandler.ResultHandler']]"
		[global::Android.Runtime.Register ("removeResultHandler", "(Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler$ResultHandler;)V", "")]
		public unsafe void RemoveResultHandler (global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.IResultHandler handler)
		{
			// Mirrors AddResultHandler. The handler is matched on the Java side, so the same
			// managed instance has to be passed in to remove it.
			const string __id = "removeResultHandler.(Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler$ResultHandler;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (handler);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='setAcceptedAngleScore' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("setAcceptedAngleScore", "(D)V", "")]
		public unsafe void SetAcceptedAngleScore (double acceptedAngleScore)
		{
			// Sends the double to Java as is. The managed side checks no range; any limits are
			// enforced in Java.
			const string __id = "setAcceptedAngleScore.(D)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (acceptedAngleScore);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='setAcceptedSizeScore' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("setAcceptedSizeScore", "(D)V", "")]
		public unsafe void SetAcceptedSizeScore (double acceptedSizeScore)
		{
			// Like SetAcceptedAngleScore: one double in, "(D)V", with no managed validation.
			const string __id = "setAcceptedSizeScore.(D)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (acceptedSizeScore);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler']/method[@name='setRequiredAspectRatios' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;net.lanmeno.snap.lib.detector.PageAspectRatio&gt;']]"
		[global::Android.Runtime.Register ("setRequiredAspectRatios", "(Ljava/util/List;)V", "")]
		public unsafe void SetRequiredAspectRatios (global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio> requiredPageAspectRatios)
		{
			// Signature "(Ljava/util/List;)V": the list element type is not part of the JNI
			// signature, so the typed IList is what constrains callers to PageAspectRatio items.
			const string __id = "setRequiredAspectRatios.(Ljava/util/List;)V";
			// Turns the managed list into a Java list handle, held as a local reference that this
			// method owns. For example, two PageAspectRatio items arrive on the Java side as a
			// java.util.List of two elements.
			IntPtr native_requiredPageAspectRatios = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio>.ToLocalJniHandle (requiredPageAspectRatios);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_requiredPageAspectRatios);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference in finally releases it even when the Java call
				// throws, so repeated calls do not pile up local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_requiredPageAspectRatios);
				GC.KeepAlive (requiredPageAspectRatios);
			}
		}

		/// <summary>
		/// Member cache for this class, keyed by the "name.signature" ids above. It resolves the
		/// Java class by its JNI name and looks up method IDs on first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/ContourDetectorFrameHandler", typeof (ContourDetectorFrameHandler));

		/// <summary>
		/// <para>Companion object to get a new instance of this class.
		/// </para>
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/camera/ContourDetectorFrameHandler$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Declared new because it hides the class_ref of the outer class. It reads the
			/// Companion's own Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points calls on the Companion at its own member table, not the outer class's one.
			/// </summary>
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
			/// Handle-only constructor; there is no public constructor, so Companion instances
			/// exist only as wrappers around Java objects.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.Companion']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='net.lanmeno.snap.lib.detector.ContourDetector']]"
			[global::Android.Runtime.Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/lib/detector/ContourDetector;)Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler;", "")]
			public unsafe global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::Net.Lanmeno.Snap.Lib.Detector.ContourDetector detector)
			{
				// Same signature as the outer static Attach, but called as an instance method on
				// the Companion object.
				const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/lib/detector/ContourDetector;)Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
				__args [1] = new JniArgumentValue ((detector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) detector).Handle);
				// Nonvirtual instance call on this Companion; it passes this object's handle as
				// well as the two arguments.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference and wraps it as
				// ContourDetectorFrameHandler; null from Java gives null.
				global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler __retval = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (cameraView);
				GC.KeepAlive (detector);
				return __retval;
			}

			/// <summary>
			/// The Companion's own member cache, keyed to its nested Java class name with the $
			/// separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/ContourDetectorFrameHandler$Companion", typeof (Companion));

		}

		/// <summary>
		/// Abstract base for managed result handlers. A managed subclass overrides Handle, and Java
		/// calls reach that override through the connector below. The Register attribute's third
		/// argument names GetHandle…Handler as the method that supplies the native callback.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/camera/ContourDetectorFrameHandler$ContourDetectorResultHandler", DoNotGenerateAcw=true)]
		public abstract class ContourDetectorResultHandler : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.IResultHandler, global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler {

			/// <summary>
			/// Caches the callback delegate so that it is created once and stays referenced, and
			/// the garbage collector does not collect a delegate native code still points to.
			/// </summary>
			static Delegate cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
#pragma warning disable 0169
			/// <summary>
			/// The runtime finds this connector by the name given in the Register attribute on
			/// Handle. No C# code calls it, hence the suppressed unused-member warning around it.
			/// </summary>
			static Delegate GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
			{
				// Lazy creation without locking. If two threads race, each may build a delegate,
				// but both wrap the same static method.
				if (cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
					cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
				return cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			}

			/// <summary>
			/// Entry point Java calls when handle is invoked on a managed subclass. The parameters
			/// are the JNI environment, the Java this, and the result argument.
			/// </summary>
			static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				// DoNotTransfer because Java still owns the this reference. The ! asserts that a
				// managed peer exists for an object Java is calling back on.
				global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.ContourDetectorResultHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.ContourDetectorResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The result may be null, which matches the nullable parameter of Handle.
				global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the managed override and returns its boolean directly to Java.
				var __ret = __this.Handle (result);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Member cache for the abstract class's Java type. The Invoker keeps a separate cache
			/// for the same Java class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/ContourDetectorFrameHandler$ContourDetectorResultHandler", typeof (ContourDetectorResultHandler));

			internal static new IntPtr class_ref {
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
			/// Handle constructor for subclasses and the Invoker, used when a Java object already
			/// exists.
			/// </summary>
			protected ContourDetectorResultHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.ContourDetectorResultHandler']/constructor[@name='ContourDetectorFrameHandler.ContourDetectorResultHandler' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe ContourDetectorResultHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle already exists, which is the case when Java built
				// the object first and the runtime then created this managed peer.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				try {
					// No arguments, so null is passed for the argument pointer. GetType() is the
					// managed subclass, which lets the runtime create the matching Java-side
					// subclass.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					// The handle is bound before FinishCreateInstance runs the Java constructor,
					// so callbacks during construction reach this object.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.ContourDetectorResultHandler']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult']]"
			[global::Android.Runtime.Register ("handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z", "GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler")]
			public abstract bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result);

		}

		/// <summary>
		/// Concrete wrapper used when Java hands managed code an instance of the abstract class
		/// that has no managed subclass behind it. Its Handle forwards back into Java.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/camera/ContourDetectorFrameHandler$ContourDetectorResultHandler", DoNotGenerateAcw=true)]
		internal class ContourDetectorResultHandlerInvoker : ContourDetectorResultHandler {

			/// <summary>
			/// Uses its own cache keyed to the Invoker type, so ManagedPeerType reports the Invoker
			/// rather than the abstract base.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/ContourDetectorFrameHandler$ContourDetectorResultHandler", typeof (ContourDetectorResultHandlerInvoker));

			/// <summary>
			/// Public so the runtime can construct it around any incoming handle.
			/// </summary>
			public ContourDetectorResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Overrides only ThresholdType. ThresholdClass is inherited from the abstract base and
			/// still names the same Java class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.ContourDetectorResultHandler']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult']]"
			[global::Android.Runtime.Register ("handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z", "GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler")]
			public override unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result)
			{
				// Same id as the Register attribute above, so the call resolves to the Java handle
				// method.
				const string __id = "handle.(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// Virtual dispatch into Java runs the Java object's own implementation instead of
				// calling back into managed code.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				GC.KeepAlive (result);
				return __rm;
			}

		}

		/// <summary>
		/// <para>DetectedFrame instance.
		/// </para>
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/camera/ContourDetectorFrameHandler$DetectedFrame", DoNotGenerateAcw=true)]
		public sealed class DetectedFrame : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.DetectedFrame']/field[@name='detectionResult']"
			[global::Android.Runtime.Register ("detectionResult")]
			public global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult DetectionResult {
				// Reads the Java field on every access, with no managed caching, so changes made
				// in Java show up immediately.
				get {
					const string __id = "detectionResult.Lnet/lanmeno/snap/lib/detector/DetectionResult;";
					// GetObjectValue returns a local reference that GetObject takes over through
					// TransferLocalRef; a null field gives null.
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Writes straight to the Java field. A null value stores Java null.
				set {
					const string __id = "detectionResult.Lnet/lanmeno/snap/lib/detector/DetectionResult;";
					// Makes a fresh local reference that is owned only for the duration of this
					// setter.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						// The JNI field write stores its own reference in the field, so the local
						// reference is no longer needed after this call.
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						// Freed in finally so that a failed write does not leak the local
						// reference.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.DetectedFrame']/field[@name='detectionScore']"
			[global::Android.Runtime.Register ("detectionScore")]
			public double DetectionScore {
				// Primitive field: the value crosses JNI as a double in both directions, and no
				// local references are involved.
				get {
					const string __id = "detectionScore.D";
					// The "detectionScore.D" id names the field and its JNI type D, a double.
					return _members.InstanceFields.GetDoubleValue (__id, this);
				}
				// No range check; any double, including NaN, is written as is.
				set {
					const string __id = "detectionScore.D";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.DetectedFrame']/field[@name='finderRect']"
			[global::Android.Runtime.Register ("finderRect")]
			public global::Android.Graphics.Rect? FinderRect {
				// Works like DetectionResult, except that the property is nullable because the
				// Java field may hold no Rect.
				get {
					const string __id = "finderRect.Landroid/graphics/Rect;";
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "finderRect.Landroid/graphics/Rect;";
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.DetectedFrame']/field[@name='frameHeight']"
			[global::Android.Runtime.Register ("frameHeight")]
			public int FrameHeight {
				// Int field with id "frameHeight.I", read and written directly. FrameWidth and
				// FrameOrientation follow the same pattern.
				get {
					const string __id = "frameHeight.I";
					return _members.InstanceFields.GetInt32Value (__id, this);
				}
				set {
					const string __id = "frameHeight.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.DetectedFrame']/field[@name='frameOrientation']"
			[global::Android.Runtime.Register ("frameOrientation")]
			public int FrameOrientation {
				// No validation of the int value: whatever is written here is what Java later
				// reads.
				get {
					const string __id = "frameOrientation.I";
					return _members.InstanceFields.GetInt32Value (__id, this);
				}
				set {
					const string __id = "frameOrientation.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.DetectedFrame']/field[@name='frameWidth']"
			[global::Android.Runtime.Register ("frameWidth")]
			public int FrameWidth {
				// Stored separately from FrameHeight, so width and height are never kept in step
				// by this wrapper.
				get {
					const string __id = "frameWidth.I";
					return _members.InstanceFields.GetInt32Value (__id, this);
				}
				set {
					const string __id = "frameWidth.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.DetectedFrame']/field[@name='polygon']"
			[global::Android.Runtime.Register ("polygon")]
			public global::System.Collections.IList? Polygon {
				// Returned as a non-generic IList, so items come back as objects and callers must
				// cast them.
				get {
					const string __id = "polygon.Ljava/util/List;";
					// Wraps the Java list handle taken from the field and takes ownership of the
					// local reference; a null field gives null.
					return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Converts the managed list to a Java list reference and stores it in the field.
				// The local reference is then released in finally.
				set {
					const string __id = "polygon.Ljava/util/List;";
					// Accepts any non-generic IList, so the element types are not checked before
					// they reach Java.
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.DetectedFrame']/field[@name='requiredPageAspectRatios']"
			[global::Android.Runtime.Register ("requiredPageAspectRatios")]
			public global::System.Collections.IList? RequiredPageAspectRatios {
				// Same handling as Polygon, but for the aspect-ratio list field.
				get {
					const string __id = "requiredPageAspectRatios.Ljava/util/List;";
					return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "requiredPageAspectRatios.Ljava/util/List;";
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Hides the outer class_ref and returns the DetectedFrame class handle.
			/// </summary>
			internal static new IntPtr class_ref {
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
			/// Wraps an existing Java DetectedFrame, for example one received through a result
			/// callback.
			/// </summary>
			internal DetectedFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.DetectedFrame']/constructor[@name='ContourDetectorFrameHandler.DetectedFrame' and count(parameter)=5 and parameter[1][@type='net.lanmeno.snap.lib.detector.DetectionResult'] and parameter[2][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
			[global::Android.Runtime.Register (".ctor", "(Lnet/lanmeno/snap/lib/detector/DetectionResult;Ljava/util/List;III)V", "")]
			[global::System.ObsoleteAttribute("deprecated")]
			public unsafe DetectedFrame (global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult detectionResult, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> polygon, int frameOrientation, int frameWidth, int frameHeight) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the runtime has already bound a handle.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				const string __id = "(Lnet/lanmeno/snap/lib/detector/DetectionResult;Ljava/util/List;III)V";
				// Converts the polygon list to a Java list before the try block, so the finally
				// that deletes it only runs once the reference exists.
				IntPtr native_polygon = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (polygon);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue ((detectionResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) detectionResult).Handle);
					__args [1] = new JniArgumentValue (native_polygon);
					// The three ints go in JNI order "III": orientation, then width, then height.
					// If a caller mixes them up, the values still go through but land in the wrong
					// fields.
					__args [2] = new JniArgumentValue (frameOrientation);
					__args [3] = new JniArgumentValue (frameWidth);
					__args [4] = new JniArgumentValue (frameHeight);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// The local list reference is deleted whether construction succeeds or throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_polygon);
					// Keeps the caller's objects reachable until the Java constructor has finished
					// reading them.
					GC.KeepAlive (detectionResult);
					GC.KeepAlive (polygon);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.DetectedFrame']/constructor[@name='ContourDetectorFrameHandler.DetectedFrame' and count(parameter)=8 and parameter[1][@type='net.lanmeno.snap.lib.detector.DetectionResult'] and parameter[2][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='double'] and parameter[7][@type='android.graphics.Rect'] and parameter[8][@type='java.util.List&lt;net.lanmeno.snap.lib.detector.PageAspectRatio&gt;']]"
			[global::Android.Runtime.Register (".ctor", "(Lnet/lanmeno/snap/lib/detector/DetectionResult;Ljava/util/List;IIIDLandroid/graphics/Rect;Ljava/util/List;)V", "")]
			public unsafe DetectedFrame (global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult detectionResult, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> polygon, int frameOrientation, int frameWidth, int frameHeight, double detectionScore, global::Android.Graphics.Rect? finderRect, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio> requiredPageAspectRatios) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle check as in the obsolete constructor: an existing peer prevents a second
				// creation.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Extends the five-argument signature with D for the score, a Rect, and a second
				// List, matching the last three parameters.
				const string __id = "(Lnet/lanmeno/snap/lib/detector/DetectionResult;Ljava/util/List;IIIDLandroid/graphics/Rect;Ljava/util/List;)V";
				IntPtr native_polygon = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (polygon);
				// Both lists are converted up front, and each gets its own local reference that
				// the finally below releases.
				IntPtr native_requiredPageAspectRatios = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio>.ToLocalJniHandle (requiredPageAspectRatios);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [8];
					__args [0] = new JniArgumentValue ((detectionResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) detectionResult).Handle);
					__args [1] = new JniArgumentValue (native_polygon);
					__args [2] = new JniArgumentValue (frameOrientation);
					__args [3] = new JniArgumentValue (frameWidth);
					__args [4] = new JniArgumentValue (frameHeight);
					__args [5] = new JniArgumentValue (detectionScore);
					// finderRect is nullable, so a missing rect is passed as Java null.
					__args [6] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
					__args [7] = new JniArgumentValue (native_requiredPageAspectRatios);
					// Allocate, bind the handle, then run the Java constructor, in the same order
					// as the outer class constructor and for the same reason.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Both list references are released in finally, which frees them on the
					// failure path as well.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_polygon);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_requiredPageAspectRatios);
					// Every reference argument is kept alive until after the JNI call, including
					// the nullable rect.
					GC.KeepAlive (detectionResult);
					GC.KeepAlive (polygon);
					GC.KeepAlive (finderRect);
					GC.KeepAlive (requiredPageAspectRatios);
				}
			}

			/// <summary>
			/// Member cache for DetectedFrame, used for its field ids and its constructor ids.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/ContourDetectorFrameHandler$DetectedFrame", typeof (DetectedFrame));

		}

		/// <summary>
		/// Marker interface for Java ResultHandler objects. Its only method, Handle, comes from
		/// IBaseResultHandler, and it is what AddResultHandler and RemoveResultHandler accept.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/camera/ContourDetectorFrameHandler$ResultHandler", DoNotGenerateAcw=true)]
		public interface IResultHandler : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler {

		}

		/// <summary>
		/// Wraps a Java object that implements ResultHandler when no managed implementation exists.
		/// Calls go back into Java through raw JNI with a method ID cached per instance.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/camera/ContourDetectorFrameHandler$ResultHandler", DoNotGenerateAcw=true)]
		internal class IResultHandlerInvoker : global::Java.Lang.Object, IResultHandler {

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class, not to the interface.
			/// It is owned by this instance and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface's own Java class, used only by Validate for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the object's concrete class rather than the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the inherited GetObject so that a handle is returned typed as the interface.
			/// </summary>
			public static new IResultHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IResultHandler> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor call, so a handle of the wrong type throws before
			/// any wrapper state is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// For example, a handle whose Java class does not implement ResultHandler fails
				// this check, and the exception message names both class names.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.camera.ContourDetectorFrameHandler.ResultHandler"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference before base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check together with the reset below means that a second Dispose does
				// not delete the same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first, so construction fails outright for a handle that does not
			/// implement ResultHandler.
			/// </summary>
			public IResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is only valid in the current JNI
				// frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// Promoting it to a global reference keeps the class usable across later calls and
				// threads, until Dispose runs.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global reference exists.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Caches the callback delegate so it is built once and cannot be collected while Java
			/// may still call it.
			/// </summary>
			static Delegate cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
#pragma warning disable 0169
			static Delegate GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
			{
				if (cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
					cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
				return cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			}

			/// <summary>
			/// Java enters here when handle is called on a managed implementation. The this
			/// reference and the result are borrowed, never owned.
			/// </summary>
			static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				// DoNotTransfer leaves the caller's reference intact; the ! asserts that a managed
				// peer exists for the Java this.
				global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.IResultHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.IResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
				// The cast goes through IBaseResultHandler because that interface declares Handle,
				// and IResultHandler only inherits it.
				var __ret = ((global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler) __this).Handle (result);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance, starting at zero, and filled in on the first Handle
			/// call.
			/// </summary>
			IntPtr id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='ContourDetectorFrameHandler.ResultHandler']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult']]"
			public unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result)
			{
				// The lookup runs against the object's concrete class, so the ID is valid for this
				// object's class.
				if (id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == IntPtr.Zero)
					id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNIEnv.GetMethodID (class_ref, "handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z");
				// Uses JValue and JNIEnv directly instead of the member cache, which is why the
				// method ID is stored by hand above.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// A virtual call on the wrapped object. The Java implementation's boolean is
				// returned without change.
				bool __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_, __args);
				return __rm;
			}

		}

	}
}
