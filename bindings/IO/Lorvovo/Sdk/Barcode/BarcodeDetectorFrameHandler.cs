/*
 * Exposes a Java barcode frame handler to C# through JNI, so managed code can create it, switch it
 * on and off, set a format filter and a detection interval, and register result handlers. Each
 * call packs its arguments into a stack-allocated JniArgumentValue array and invokes the Java
 * method by its JNI signature through the shared static _members table. Each call also keeps its
 * managed arguments alive until the call returns. Java calls back into C# through static n_
 * methods, whose delegates are created on first request and cached. Nested types wrap the
 * result-handler interface, an abstract handler class, invokers for Java-side implementations, and
 * a Companion that offers attach.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Barcode
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler", DoNotGenerateAcw=true)]
	public partial class BarcodeDetectorFrameHandler
		: global::Java.Lang.Object
		, global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler
	{

		/// <summary>
		/// JNI class handle for the Java class, taken from _members; ThresholdClass returns it so
		/// the runtime can tell this class apart from managed subclasses.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the bound Java class ends; when GetType()
		/// differs from ThresholdType, the object is a managed subclass and virtual calls must
		/// reach its overrides.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected BarcodeDetectorFrameHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/constructor[@name='BarcodeDetectorFrameHandler' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.barcode.LorvovoBarcodeDetector']]"
		[Register (".ctor", "(Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)V", "")]
		public unsafe BarcodeDetectorFrameHandler (global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector barcodeDetector) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived constructor may already have created the Java peer; returning here stops a
			// second Java object from being made for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// A null detector is passed as IntPtr.Zero, which Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((barcodeDetector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeDetector).Handle);
			// Passing GetType() lets a managed subclass get an instance of its own Java peer class
			// rather than the base class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)V", GetType (), __args);
			// The handle must be set before FinishCreateInstance runs the Java constructor on it;
			// TransferLocalRef hands the local reference to this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)V", this, __args);
			// Keeps the detector wrapper reachable until the Java constructor has returned, so its
			// Java reference is not released while its handle is in use.
			GC.KeepAlive (barcodeDetector);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "")]
			get {
				// Called nonvirtually, so the Java base isEnabled runs even for subclasses; the
				// empty finally has nothing to release because no object arguments are passed.
				const string __id = "isEnabled.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabled", "(Z)V", "")]
			set {
				// Sends the flag to Java setEnabled with a nonvirtual call; the C# side stores no
				// copy, so the getter always asks Java.
				const string __id = "setEnabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/method[@name='addResultHandler' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.barcode.BarcodeDetectorFrameHandler.ResultHandler']]"
		[Register ("addResultHandler", "(Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$ResultHandler;)V", "")]
		public unsafe void AddResultHandler (global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler.IResultHandler handler)
		{
			// Registers the handler on the Java object; a null handler is passed as Java null, and
			// this side performs no duplicate check.
			const string __id = "addResultHandler.(Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$ResultHandler;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The handler must stay alive until Java holds its own reference, which happens
				// inside the call.
				GC.KeepAlive (handler);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='io.lorvovo.sdk.barcode.LorvovoBarcodeDetector']]"
		[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector barcodeDetector)
		{
			// Static attach on the Java class; the returned local reference is taken over by the
			// wrapper that GetObject returns.
			const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
				__args [1] = new JniArgumentValue ((barcodeDetector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeDetector).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments stay reachable until the Java call has finished using their
				// handles.
				GC.KeepAlive (cameraView);
				GC.KeepAlive (barcodeDetector);
			}
		}

		/// <summary>
		/// Cached callback delegate, built once on first request and reused for every later
		/// registration.
		/// </summary>
		static Delegate cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
		/// <summary>
		/// The Register attribute on HandleFrame names this method, so the runtime calls it to get
		/// the native callback when a managed subclass overrides HandleFrame.
		/// </summary>
		static Delegate GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler ()
		{
			if (cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ == null)
				cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_);
			return cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
		}

		/// <summary>
		/// Entry point from Java: it finds the managed peer for native__this and wraps the frame
		/// with DoNotTransfer, because the JNI caller still owns that local reference. It then
		/// calls the virtual HandleFrame, so a managed override produces the bool that Java
		/// receives.
		/// </summary>
		static bool n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_previewFrame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var previewFrame = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame> (native_previewFrame, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HandleFrame (previewFrame);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/method[@name='handleFrame' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.PreviewBuffer.FrameHandler.Frame']]"
		[Register ("handleFrame", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z", "GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler")]
		public virtual unsafe bool HandleFrame (global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame previewFrame)
		{
			// Uses a virtual invoke, unlike the other methods, so that HandleFrame can be
			// overridden. When a managed override calls base.HandleFrame, the threshold type makes
			// the runtime call the Java implementation nonvirtually instead of looping back
			// through the callback.
			const string __id = "handleFrame.(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((previewFrame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) previewFrame).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (previewFrame);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/method[@name='removeResultHandler' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.barcode.BarcodeDetectorFrameHandler.ResultHandler']]"
		[Register ("removeResultHandler", "(Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$ResultHandler;)V", "")]
		public unsafe void RemoveResultHandler (global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler.IResultHandler handler)
		{
			// Mirrors AddResultHandler; a null handler is passed as Java null.
			const string __id = "removeResultHandler.(Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$ResultHandler;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (handler);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/method[@name='saveCameraPreviewFrame' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("saveCameraPreviewFrame", "(Z)V", "")]
		public unsafe void SaveCameraPreviewFrame (bool saveCameraPreviewFrame)
		{
			// Passes the flag to the Java saveCameraPreviewFrame method; what the Java side does
			// with it is decided there.
			const string __id = "saveCameraPreviewFrame.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (saveCameraPreviewFrame);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/method[@name='setBarcodeFormatsFilter' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;io.lorvovo.sdk.barcode.entity.BarcodeFormat&gt;']]"
		[Register ("setBarcodeFormatsFilter", "(Ljava/util/List;)V", "")]
		public unsafe void SetBarcodeFormatsFilter (IList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> barcodeFormats)
		{
			const string __id = "setBarcodeFormatsFilter.(Ljava/util/List;)V";
			// Copies the managed list into a Java list and returns a local reference to it; this
			// happens before the try block so the finally can always delete it.
			IntPtr native_barcodeFormats = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat>.ToLocalJniHandle (barcodeFormats);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_barcodeFormats);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference explicitly, so repeated calls do not fill the JNI
				// local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_barcodeFormats);
				GC.KeepAlive (barcodeFormats);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/method[@name='setDetectionInterval' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setDetectionInterval", "(J)V", "")]
		public unsafe void SetDetectionInterval (long detectionIntervalInMs)
		{
			// The interval is sent as a Java long with no range check on this side.
			const string __id = "setDetectionInterval.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (detectionIntervalInMs);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// One member table per Java class, keyed by its JNI name; every __id string above is
		/// resolved through it to a cached method ID.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler", typeof (BarcodeDetectorFrameHandler));
		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/interface[@name='BarcodeDetectorFrameHandler.BarcodeResultHandler']"
		[Register ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$BarcodeResultHandler", DoNotGenerateAcw=true)]
		public abstract class BarcodeResultHandler : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler.IResultHandler
		{
			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/interface[@name='BarcodeDetectorFrameHandler.BarcodeResultHandler']/constructor[@name='BarcodeDetectorFrameHandler.BarcodeResultHandler' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe BarcodeResultHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creating a Java object if a derived constructor has already set the
				// handle.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Runs the Java no-argument constructor; GetType() lets a managed subclass get its
				// own Java peer class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Cached delegate for the handle callback, created on first request.
			/// </summary>
			static Delegate cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			/// <summary>
			/// Named in the Register attribute on Handle; the runtime uses it to hook managed
			/// overrides of Handle into Java dispatch.
			/// </summary>
			static Delegate GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
			{
				if (cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
					cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
				return cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			}

			/// <summary>
			/// Java entry point: it finds the managed subclass for native__this, wraps the result
			/// without taking its reference, and returns the value from the abstract Handle to
			/// Java.
			/// </summary>
			static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler.BarcodeResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.Handle (result);
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/interface[@name='BarcodeDetectorFrameHandler.BarcodeResultHandler']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult&lt;B&gt;']]"
			[Register ("handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z", "GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler")]
			public abstract bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result);

			/// <summary>
			/// JNI class handle for the nested Java type, shared by every subclass through
			/// ThresholdClass.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrapping constructor that the runtime uses for existing Java objects, for example
			/// through BarcodeResultHandlerInvoker.
			/// </summary>
			protected BarcodeResultHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Member table for the nested Java type, used by the constructor above for instance
			/// creation.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$BarcodeResultHandler", typeof (BarcodeDetectorFrameHandler.BarcodeResultHandler));
		}

		[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$BarcodeResultHandler", DoNotGenerateAcw=true)]
		internal class BarcodeResultHandlerInvoker : BarcodeDetectorFrameHandler.BarcodeResultHandler {

			public BarcodeResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			/// <summary>
			/// The invoker has its own member table, so ThresholdType reports the invoker type
			/// rather than the abstract base.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/interface[@name='BarcodeDetectorFrameHandler.BarcodeResultHandler']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult&lt;B&gt;']]"
			[Register ("handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z", "GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler")]
			public override unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result)
			{
				// Method key used to look up the cached Java method ID for handle.
				const string __id = "handle.(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
					// InvokeAbstractBooleanMethod always dispatches virtually on the Java object,
					// because the Java side provides the only implementation.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					GC.KeepAlive (result);
				}
			}

			/// <summary>
			/// Registered under the same Java class name as the abstract base, but bound to the
			/// invoker type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$BarcodeResultHandler", typeof (BarcodeDetectorFrameHandler.BarcodeResultHandlerInvoker));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler.Companion']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// JNI class handle for the Java companion class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only the runtime can create a Companion, by wrapping an existing Java
			/// object.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler.Companion']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='io.lorvovo.sdk.barcode.LorvovoBarcodeDetector']]"
			[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;", "")]
			public unsafe global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector barcodeDetector)
			{
				// Same signature as the outer static Attach, but here attach is called as an
				// instance method on the companion object.
				const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;)Lio/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
					__args [1] = new JniArgumentValue ((barcodeDetector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeDetector).Handle);
					// Nonvirtual instance call on this companion; the returned local reference is
					// taken over by the wrapper that GetObject returns.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (cameraView);
					GC.KeepAlive (barcodeDetector);
				}
			}

			/// <summary>
			/// Member table for the companion's Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$Companion", typeof (BarcodeDetectorFrameHandler.Companion));
		}


		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/interface[@name='BarcodeDetectorFrameHandler.ResultHandler']"
		[Register ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$ResultHandler", "", "IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler/IResultHandlerInvoker")]
		public partial interface IResultHandler : global::Java.Interop.IJavaPeerable, global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler {
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode']/class[@name='BarcodeDetectorFrameHandler']/interface[@name='BarcodeDetectorFrameHandler.ResultHandler']"
		[Register ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$ResultHandler", DoNotGenerateAcw=true)]
		internal class IResultHandlerInvoker : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler.IResultHandler, global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler {

			/// <summary>
			/// Per-instance global reference to the runtime class of the wrapped Java object;
			/// method IDs are looked up on it, so they resolve on the class that actually
			/// implements the interface.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Class reference for the interface itself; Validate checks handles against it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Wraps a raw handle as IResultHandler, reusing an existing managed peer where the
			/// runtime has one.
			/// </summary>
			public static global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler.IResultHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler.IResultHandler> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose Java object does not implement the interface, throwing
			/// InvalidCastException with the actual Java class name in the message.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format (
							"Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle),
							"io.lorvovo.sdk.barcode.BarcodeDetectorFrameHandler.ResultHandler"));
				return handle;
			}

			/// <summary>
			/// Releases the per-instance global class reference before the base dispose; setting it
			/// to IntPtr.Zero means a second Dispose does not delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

		/// <summary>
		/// Cached delegate for callbacks into IResultHandler implementations, created on first
		/// request.
		/// </summary>
		static Delegate cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
#pragma warning disable 0169
			/// <summary>
			/// Returns the native callback that lets Java call handle on a managed IResultHandler
			/// implementation.
			/// </summary>
			static Delegate GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
			{
				if (cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
					cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
				return cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			}

			/// <summary>
			/// Finds the managed implementation for native__this, wraps the result without taking
			/// its reference, and returns the implementation's bool to Java.
			/// </summary>
			static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler.IResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.Handle (result);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Validate runs before the base constructor, so an incompatible handle throws before
			/// this wrapper takes ownership of it.
			/// </summary>
			public IResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is promoted to a global one so that it stays valid
				// after this JNI frame returns; the local reference is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Method ID cache, filled on the first Handle call; the global class_ref keeps the
			/// class loaded, so the cached ID stays valid.
			/// </summary>
			IntPtr id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			public unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result)
			{
				// Looks up handle by name and signature on the object's own class, on the first
				// call only.
				if (id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == IntPtr.Zero)
					id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNIEnv.GetMethodID (class_ref, "handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// CallBooleanMethod dispatches virtually, so the Java implementation's handle runs
				// and its bool is returned.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_, __args);
			}
			/// <summary>
			/// Member table for the interface's Java class; java_class_ref and ThresholdType read
			/// from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/BarcodeDetectorFrameHandler$ResultHandler", typeof (global::IO.Lorvovo.Sdk.Barcode.BarcodeDetectorFrameHandler.IResultHandlerInvoker));
		}
	}
}
