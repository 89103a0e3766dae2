/*
 * Exposes a Java barcode auto-snapping controller to .NET by forwarding each constructor, property
 * and method through JNI to the Java object behind Handle. The shared static _members table
 * resolves the Java class and caches method and field IDs keyed by name-plus-signature strings.
 * Each call packs its arguments into stackalloc JniArgumentValue slots and invokes the Java member
 * nonvirtually or statically. Returned local references are wrapped by GetObject, which takes
 * ownership, and managed arguments are held with GC.KeepAlive until the call ends. Nested types
 * cover the AutoSnappingCallback interface, an invoker that lets C# call Java-side callback
 * objects, and companion singletons whose Attach methods mirror the static ones.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Barcode {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController", DoNotGenerateAcw=true)]
	public class BarcodeAutoSnappingController : global::Java.Lang.Object {
		/// <summary>
		/// One peer-members table for the whole class. Its JNI class name must match the Register
		/// attribute above, because it supplies the class handle, the managed type and the
		/// per-signature ID cache that every member below relies on.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController", typeof (BarcodeAutoSnappingController));

		/// <summary>
		/// Raw handle of the Java class, taken from _members so the lookup happens once. The new
		/// modifier hides the base member, so code naming this type gets this class rather than
		/// java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Giving the base class this table makes inherited Java.Lang.Object operations resolve IDs
		/// against this Java class instead of java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding stands for, so inherited logic can tell this binding apart from a managed
		/// subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value decides whether the wrapper takes over
		/// the given reference (TransferLocalRef, TransferGlobalRef) or leaves it with the caller
		/// (DoNotTransfer); GetObject uses this path when Java hands back a controller.
		/// </summary>
		protected BarcodeAutoSnappingController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/constructor[@name='BarcodeAutoSnappingController' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='io.lorvovo.sdk.barcode.BarcodeDetectorFrameHandler']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;)V", "")]
		public unsafe BarcodeAutoSnappingController (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler barcodeDetectorFrameHandler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor runs with a zero handle. A non-zero handle here means the
			// managed object is already tied to an existing Java instance, so creating a second
			// Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Two argument slots on the stack, in the Java constructor's parameter order; a null
			// argument goes over as a zero handle, which Java sees as null.
			JniArgumentValue* __packed_args = stackalloc JniArgumentValue [2];
			__packed_args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
			__packed_args [1] = new JniArgumentValue ((barcodeDetectorFrameHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeDetectorFrameHandler).Handle);
			// Creation is split so the new local reference can be adopted by this wrapper through
			// SetHandle between the two steps. StartCreateInstance receives this.GetType(), so a
			// managed subclass is created as its own Java type. Both steps must use the same
			// signature string and the same argument array.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;)V", this.GetType (), __packed_args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;)V", this, __packed_args);
			// Keeps the argument wrappers reachable until JNI has finished with their raw handles.
			// Without this, a collection during the call could release the Java objects behind
			// those handles.
			GC.KeepAlive (cameraView);
			GC.KeepAlive (barcodeDetectorFrameHandler);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/constructor[@name='BarcodeAutoSnappingController' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='net.lanmeno.snap.camera.PreviewBuffer.FrameHandler']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler;)V", "")]
		protected unsafe BarcodeAutoSnappingController (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler frameHandler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation sequence as the public constructor. The second argument is instead the
			// camera library's preview-frame handler interface, matching a Java constructor with
			// that signature, and only subclasses can call it.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __packed_args = stackalloc JniArgumentValue [2];
			// The frame handler is cast to Java.Lang.Object to reach its Handle. The caller must
			// therefore pass a Java-backed implementation, or the cast throws
			// InvalidCastException.
			__packed_args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
			__packed_args [1] = new JniArgumentValue ((frameHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameHandler).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler;)V", this.GetType (), __packed_args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler;)V", this, __packed_args);
			GC.KeepAlive (cameraView);
			GC.KeepAlive (frameHandler);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='getCameraView' and count(parameter)=0]"
		protected unsafe global::Net.Lanmeno.Snap.Camera.LorvovoCameraView CameraView {
			[Register ("getCameraView", "()Lnet/lanmeno/snap/camera/LorvovoCameraView;", "")]
			get {
				// Calls the Java getter on every access, with no caching on the managed side.
				// GetObject adopts the returned local reference, and a Java null becomes a C#
				// null.
				const string __id = "getCameraView.()Lnet/lanmeno/snap/camera/LorvovoCameraView;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.LorvovoCameraView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='getCaptureInterval' and count(parameter)=0]"
		protected unsafe global::Java.Util.Concurrent.Atomic.AtomicLong CaptureInterval {
			[Register ("getCaptureInterval", "()Ljava/util/concurrent/atomic/AtomicLong;", "")]
			get {
				const string __id = "getCaptureInterval.()Ljava/util/concurrent/atomic/AtomicLong;";
				// The interval arrives as a java.util.concurrent AtomicLong wrapper, so its
				// numeric value must be read through that wrapper's own methods after this call.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicLong> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='getCapturing' and count(parameter)=0]"
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='setCapturing' and count(parameter)=1 and parameter[1][@type='java.util.concurrent.atomic.AtomicBoolean']]"
		protected unsafe global::Java.Util.Concurrent.Atomic.AtomicBoolean Capturing {
			[Register ("getCapturing", "()Ljava/util/concurrent/atomic/AtomicBoolean;", "")]
			get {
				// Returns the AtomicBoolean wrapper for the Java object the getter hands back, not
				// a bool. Callers read or change its state through the AtomicBoolean methods.
				const string __id = "getCapturing.()Ljava/util/concurrent/atomic/AtomicBoolean;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicBoolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCapturing", "(Ljava/util/concurrent/atomic/AtomicBoolean;)V", "")]
			set {
				const string __id = "setCapturing.(Ljava/util/concurrent/atomic/AtomicBoolean;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a Java null reference. The wrapper passed in is kept
				// alive until the setter returns.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='isEnabled' and count(parameter)=0]"
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe bool Enabled {
			[Register ("isEnabled", "()Z", "")]
			get {
				const string __id = "isEnabled.()Z";
				// A Java boolean maps straight to bool. Primitive results need no wrapping and no
				// reference cleanup.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setEnabled", "(Z)V", "")]
			set {
				const string __id = "setEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A bool argument is packed by value. Unlike object arguments, it has no handle
				// and needs no KeepAlive.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='getLastCapture' and count(parameter)=0]"
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='setLastCapture' and count(parameter)=1 and parameter[1][@type='long']]"
		protected unsafe long LastCapture {
			[Register ("getLastCapture", "()J", "")]
			get {
				const string __id = "getLastCapture.()J";
				// A Java long and a C# long are both 64-bit, so every value crosses unchanged in
				// both directions.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setLastCapture", "(J)V", "")]
			set {
				const string __id = "setLastCapture.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='getLogger' and count(parameter)=0]"
		protected unsafe global::Net.Lanmeno.Snap.Util.Log.ILogger Logger {
			[Register ("getLogger", "()Lnet/lanmeno/snap/util/log/Logger;", "")]
			get {
				const string __id = "getLogger.()Lnet/lanmeno/snap/util/log/Logger;";
				// GetObject returns a wrapper typed as the ILogger interface for whatever Java
				// object the getter returns.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Log.ILogger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='getMainThreadHandler' and count(parameter)=0]"
		protected unsafe global::Android.OS.Handler MainThreadHandler {
			[Register ("getMainThreadHandler", "()Landroid/os/Handler;", "")]
			get {
				const string __id = "getMainThreadHandler.()Landroid/os/Handler;";
				// Posts made to the returned Handler run on the thread of that handler's Looper.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='io.lorvovo.sdk.barcode.BarcodeDetectorFrameHandler']]"
		[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;)Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController;", "")]
		public static unsafe BarcodeAutoSnappingController Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler barcodeDetectorFrameHandler)
		{
			// Static factory that calls Java attach and wraps the controller it returns. The
			// try/finally keeps both arguments alive even if the JNI call throws, and a null
			// result from Java comes back as null.
			const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;)Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
				__args [1] = new JniArgumentValue ((barcodeDetectorFrameHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeDetectorFrameHandler).Handle);
				// StaticMethods resolves attach on the class rather than on an instance. The
				// overload is chosen only by the full signature in __id, so its parameter types
				// must match the Java declaration exactly.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<BarcodeAutoSnappingController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (cameraView);
				GC.KeepAlive (barcodeDetectorFrameHandler);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='io.lorvovo.sdk.barcode.LorvovoBarcodeDetector']]"
		[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController;", "")]
		public static unsafe BarcodeAutoSnappingController Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector barcodeDetector)
		{
			// This overload takes a detector interface instead of a frame handler. At runtime the
			// two are told apart by the LorvovoBarcodeDetector signature below.
			const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
				// The detector is cast to Java.Lang.Object to get its handle. A managed class that
				// implements ILorvovoBarcodeDetector without deriving from Java.Lang.Object
				// therefore throws InvalidCastException here.
				__args [1] = new JniArgumentValue ((barcodeDetector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeDetector).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<BarcodeAutoSnappingController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (cameraView);
				GC.KeepAlive (barcodeDetector);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='barcodesDetected' and count(parameter)=0]"
		[Register ("barcodesDetected", "()V", "")]
		protected unsafe void BarcodesDetected ()
		{
			const string __id = "barcodesDetected.()V";
			// The call is nonvirtual, so it runs the Java implementation declared on this class
			// even when a managed subclass has an override. It takes no arguments and returns
			// nothing.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/method[@name='setSensitivity' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setSensitivity", "(F)V", "")]
		public unsafe void SetSensitivity (float sensitivity)
		{
			const string __id = "setSensitivity.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The float is forwarded unchanged as a Java float. No range check happens on this
			// side, so any limits on sensitivity are left to the Java method.
			__args [0] = new JniArgumentValue (sensitivity);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.AutoSnappingCallback']"
		[Register ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback", "", "IO.Lorvovo.Sdk.Barcode.BarcodeAutoSnappingController/IAutoSnappingCallbackInvoker")]
		public interface IAutoSnappingCallback : IJavaObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.AutoSnappingCallback']/method[@name='onAutoSnapping' and count(parameter)=0]"
			[Register ("onAutoSnapping", "()Z", "GetOnAutoSnappingHandler:IO.Lorvovo.Sdk.Barcode.BarcodeAutoSnappingController/IAutoSnappingCallbackInvoker, Lorvovo.SDK.Barcode")]
			bool OnAutoSnapping ();

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.AutoSnappingCallback']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback", DoNotGenerateAcw=true)]
		internal class IAutoSnappingCallbackInvoker : global::Java.Lang.Object, IAutoSnappingCallback {

			/// <summary>
			/// Peer table for the callback invoker, keyed on the interface's Java name. Its class
			/// handle serves only Validate; calls go through the per-instance class_ref.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback", typeof (IAutoSnappingCallbackInvoker));

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object. It is created in
			/// the constructor and released in Dispose, and method IDs are looked up on it rather
			/// than on the interface.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the wrapped object's concrete class, not the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base GetObject so callers get the wrapper typed as the callback interface.
			/// </summary>
			public static new IAutoSnappingCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IAutoSnappingCallback> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects a handle whose Java object does not implement the callback interface,
				// before the base constructor adopts it. For example, a camera-view handle throws
				// InvalidCastException naming both types.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.barcode.BarcodeAutoSnappingController.AutoSnappingCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference only when one is held, then zeroes it. A
				// second Dispose therefore skips the delete, and base disposal always runs last.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base-constructor argument, so an invalid handle is refused
			/// before this wrapper takes it over.
			/// </summary>
			public IAutoSnappingCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current
				// native frame. It is promoted to a global reference for later calls, and the
				// local one is freed at once.
				IntPtr __class_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (__class_ref);
				JNIEnv.DeleteLocalRef (__class_ref);
			}

			/// <summary>
			/// Delegate that Java uses to call onAutoSnapping on a managed implementation. It is
			/// built on the first request and reused afterwards.
			/// </summary>
			static Delegate cb_onAutoSnapping;
#pragma warning disable 0169
			static Delegate GetOnAutoSnappingHandler ()
			{
				if (cb_onAutoSnapping == null)
					cb_onAutoSnapping = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnAutoSnapping);
				return cb_onAutoSnapping;
			}

			/// <summary>
			/// Java calls this entry point with its own reference to the callback object. The
			/// reference is looked up with DoNotTransfer because Java keeps ownership. The call
			/// then goes to the managed OnAutoSnapping, whose bool becomes the Java boolean result.
			/// </summary>
			static bool n_OnAutoSnapping (IntPtr jnienv, IntPtr native__this)
			{
				return GetObject<IAutoSnappingCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnAutoSnapping ();
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID is looked up on the first call and cached per invoker. It stays usable
			/// while class_ref keeps the class alive.
			/// </summary>
			IntPtr id_onAutoSnapping;
			public bool OnAutoSnapping ()
			{
				// The lookup uses the concrete class_ref, and the boolean returned by Java goes
				// back unchanged.
				if (id_onAutoSnapping == IntPtr.Zero)
					id_onAutoSnapping = JNIEnv.GetMethodID (class_ref, "onAutoSnapping", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_onAutoSnapping);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.AutoSnappingCallback']/class[@name='BarcodeAutoSnappingController.AutoSnappingCallbackConsts']"
		[Register ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback", DoNotGenerateAcw=true)]
		[global::System.Obsolete ("Use the 'AutoSnappingCallback' type. This type will be removed in a future release.", true)]
		public abstract class AutoSnappingCallbackConsts : AutoSnappingCallback {

			/// <summary>
			/// The private constructor and the Obsolete error flag together mean this type can be
			/// neither instantiated nor named in code that compiles.
			/// </summary>
			private AutoSnappingCallbackConsts () {}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.AutoSnappingCallback']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback", DoNotGenerateAcw=true)]
		public abstract class AutoSnappingCallback : global::Java.Lang.Object {
			/// <summary>
			/// Peer table used only to read the static Companion field below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback", typeof (AutoSnappingCallback));
			/// <summary>
			/// The internal constructor stops other assemblies from creating this holder type or
			/// deriving from it.
			/// </summary>
			internal AutoSnappingCallback () {}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.AutoSnappingCallback']/field[@name='Companion']"
			[Register ("Companion")]
			public static global::IO.Lorvovo.Sdk.Barcode.BarcodeAutoSnappingController.AutoSnappingCallbackCompanion Companion {
				get {
					// Reads the Java static field on each access and wraps its value. The field's
					// type signature must match the nested companion class, or the field lookup
					// fails.
					const string __id = "Companion.Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback$Companion;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.BarcodeAutoSnappingController.AutoSnappingCallbackCompanion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.AutoSnappingCallback.Companion']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback$Companion", DoNotGenerateAcw=true)]
		public sealed class AutoSnappingCallbackCompanion : global::Java.Lang.Object {
			/// <summary>
			/// Wrapper for the callback interface's Java companion object, registered in the
			/// package type table so that Java instances map to this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback$Companion", typeof (AutoSnappingCallbackCompanion));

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
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Built only when Java hands a companion instance back, for example through the
			/// Companion field above; user code cannot construct one.
			/// </summary>
			internal AutoSnappingCallbackCompanion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.AutoSnappingCallback.Companion']/field[@name='NULL']"
			public unsafe global::IO.Lorvovo.Sdk.Barcode.BarcodeAutoSnappingController.IAutoSnappingCallback NULL {
				[Register ("getNULL", "()Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback;", "")]
				get {
					const string __id = "getNULL.()Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback;";
					// Calls the Java getter getNULL on this companion instance and wraps the
					// callback it returns as IAutoSnappingCallback. A Java null gives a C# null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.BarcodeAutoSnappingController.IAutoSnappingCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.Companion']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Wrapper for the controller's Java companion object. Its Attach methods take the same
			/// arguments as the static Attach methods but run as instance calls on the companion.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$Companion", typeof (Companion));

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
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Only code in this assembly, such as GetObject, creates companion wrappers.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.Companion']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='io.lorvovo.sdk.barcode.BarcodeDetectorFrameHandler']]"
			[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;)Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController;", "")]
			public unsafe BarcodeAutoSnappingController Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler barcodeDetectorFrameHandler)
			{
				const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;)Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
					__args [1] = new JniArgumentValue ((barcodeDetectorFrameHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeDetectorFrameHandler).Handle);
					// Unlike the static Attach, this path goes through InstanceMethods with this
					// as the receiver. The returned local reference is adopted by the controller
					// wrapper.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<BarcodeAutoSnappingController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (cameraView);
					GC.KeepAlive (barcodeDetectorFrameHandler);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeAutoSnappingController']/interface[@name='BarcodeAutoSnappingController.Companion']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='io.lorvovo.sdk.barcode.LorvovoBarcodeDetector']]"
			[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController;", "")]
			public unsafe BarcodeAutoSnappingController Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector barcodeDetector)
			{
				const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)Lio/lorvovo/sdk/barcode/BarcodeAutoSnappingController;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
					__args [1] = new JniArgumentValue ((barcodeDetector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeDetector).Handle);
					// Same instance-call path for the detector overload. The signature in __id is
					// the only thing that separates it from the frame-handler overload above.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<BarcodeAutoSnappingController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (cameraView);
					GC.KeepAlive (barcodeDetector);
				}
			}

		}
	}
}
