/*
 * Wraps a Java frame handler class so .NET code can create it, switch it on and off, attach it to
 * a camera view with a detector, and register result handlers. Each managed call packs its
 * arguments into JNI values and calls the Java method through the shared _members table. Calls
 * from Java into managed overrides come back through the static connector delegates and n_
 * methods. The nested types wrap the result data object, an abstract result handler that managed
 * code can subclass, and the result handler interface. Two invokers let Java objects with no
 * managed subclass be used through those abstract types.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace IO.Lorvovo.Sdk.Multipleobjects {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler", DoNotGenerateAcw=true)]
	public partial class MultipleObjectsFrameHandler : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler {
		/// <summary>
		/// JNI lookup table for this Java class, shared by every instance; all member calls below
		/// resolve their Java method by the signature strings passed to it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler", typeof (MultipleObjectsFrameHandler));

		/// <summary>
		/// Raw handle of the Java class, read from the _members table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used by the Java.Interop base to find method IDs and to choose between virtual and
		/// non-virtual calls for this type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType this marks the binding's own Java class, so the base type
		/// can tell a plain wrapper apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists rather than create a new
		/// one; the transfer argument says whether this wrapper takes over the given reference.
		/// </summary>
		protected MultipleObjectsFrameHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate cached across calls so it is built only once, on the first request from the
		/// runtime.
		/// </summary>
		static Delegate cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on HandleFrame; the runtime looks it up by
		/// that name when a managed subclass overrides HandleFrame, which is why the unused-member
		/// warning is turned off around it.
		/// </summary>
		static Delegate GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler ()
		{
			if (cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ == null)
				cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_);
			return cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
		}

		/// <summary>
		/// Entry point Java calls for handleFrame on a managed subclass: it finds the managed peer
		/// for the Java this and wraps the frame without taking over either reference
		/// (DoNotTransfer), then runs the virtual HandleFrame and hands its bool back to Java. A
		/// zero frame handle comes through as a null previewFrame.
		/// </summary>
		static bool n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_previewFrame)
		{
			global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame? previewFrame = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame> (native_previewFrame, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HandleFrame (previewFrame);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler']/constructor[@name='MultipleObjectsFrameHandler' and count(parameter)=1 and parameter[1][@type='io.lorvovo.multipleobjectsscanner.MultipleObjectsDetector']]"
		[Register (".ctor", "(Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;)V", "")]
		public unsafe MultipleObjectsFrameHandler (global::IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetector? multipleObjectsDetector) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java object already exists, as when Java built the
			// object and the runtime is now creating its managed peer, so a second Java instance
			// must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// A null detector is passed to Java as a null reference.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (multipleObjectsDetector == null ? IntPtr.Zero : ((global::Java.Lang.Object) multipleObjectsDetector).Handle);
			// Passing the runtime type lets StartCreateInstance build the Java class that matches
			// a managed subclass instead of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;)V", ((object) this).GetType (), __args);
			// Takes over the local reference from StartCreateInstance; the Java constructor then
			// runs in FinishCreateInstance, so the handle must be set before that call.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;)V", this, __args);
			// Keeps the detector wrapper, and so its Java reference, alive until the JNI call has
			// returned.
			GC.KeepAlive (multipleObjectsDetector);
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler']/property[@name='Enabled']"
		public unsafe bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "")]
			get {
				const string __id = "isEnabled.()Z";

				// Non-virtual call, so an isEnabled override in a Java subclass is not used here.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabled", "(Z)V", "")]
			set {
				const string __id = "setEnabled.(Z)V";

				var __args = stackalloc JniArgumentValue [1];
				// The bool goes to Java as a JNI boolean for setEnabled.
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler']/method[@name='addResultHandler' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.multipleobjects.MultipleObjectsFrameHandler.ResultHandler']]"
		[Register ("addResultHandler", "(Lio/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$ResultHandler;)V", "")]
		public unsafe void AddResultHandler (global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler.IResultHandler? handler)
		{
			const string __id = "addResultHandler.(Lio/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$ResultHandler;)V";
			var __args = stackalloc JniArgumentValue [1];
			// The handler is cast to Java.Lang.Object to reach its JNI handle, so an
			// IResultHandler implementation that is not a Java.Lang.Object throws
			// InvalidCastException here; null is passed on as a null reference.
			__args [0] = new JniArgumentValue (handler == null ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			// Adding and removing are both done on the Java side; this wrapper keeps no list of
			// handlers.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			// Keeps the handler wrapper alive until Java has taken its reference.
			GC.KeepAlive (handler);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='io.lorvovo.multipleobjectsscanner.MultipleObjectsDetector']]"
		[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;)Lio/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView? cameraView, global::IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetector? multipleObjectsDetector)
		{
			// Static Java method that takes a camera view and a detector and returns a frame
			// handler object.
			const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;)Lio/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cameraView == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
			__args [1] = new JniArgumentValue (multipleObjectsDetector == null ? IntPtr.Zero : ((global::Java.Lang.Object) multipleObjectsDetector).Handle);
			// Called on the class, not on an instance, through the static member table.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wraps the returned local reference and takes it over; if Java already has a managed
			// peer for that object, GetObject gives back that existing peer.
			var __res = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (cameraView);
			GC.KeepAlive (multipleObjectsDetector);
			return __res;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler']/method[@name='handleFrame' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.PreviewBuffer.FrameHandler.Frame']]"
		[Register ("handleFrame", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z", "GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler")]
		public virtual unsafe bool HandleFrame (global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame? previewFrame)
		{
			// Signature must match the Register attribute above so lookups and the connector refer
			// to the same Java method.
			const string __id = "handleFrame.(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (previewFrame == null ? IntPtr.Zero : ((global::Java.Lang.Object) previewFrame).Handle);
			// Virtual invoke: on a plain wrapper the Java class's own handleFrame runs, while for
			// a managed subclass Java.Interop calls the base Java method non-virtually, so calling
			// base.HandleFrame from an override does not loop back through n_HandleFrame.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// The frame wrapper must stay alive while Java uses its handle.
			GC.KeepAlive (previewFrame);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler']/method[@name='removeResultHandler' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.multipleobjects.MultipleObjectsFrameHandler.ResultHandler']]"
		[Register ("removeResultHandler", "(Lio/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$ResultHandler;)V", "")]
		public unsafe void RemoveResultHandler (global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler.IResultHandler? handler)
		{
			const string __id = "removeResultHandler.(Lio/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$ResultHandler;)V";
			var __args = stackalloc JniArgumentValue [1];
			// Same cast and null rule as AddResultHandler; the handler is found on the Java side
			// by the reference passed.
			__args [0] = new JniArgumentValue (handler == null ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			// Non-virtual, like AddResultHandler.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (handler);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.Companion']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// JNI lookup table for the nested Companion Java class; kept apart from the outer
			/// _members because Java class names differ.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$Companion", typeof (Companion));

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
			/// Only the runtime builds instances, wrapping a Java companion reference it already
			/// holds.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.Companion']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='io.lorvovo.multipleobjectsscanner.MultipleObjectsDetector']]"
			[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;)Lio/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler;", "")]
			public unsafe global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView? cameraView, global::IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetector? multipleObjectsDetector)
			{
				// Same Java signature as the outer static Attach, but called as an instance method
				// on the companion object.
				const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;)Lio/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler;";

				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cameraView == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
				__args [1] = new JniArgumentValue (multipleObjectsDetector == null ? IntPtr.Zero : ((global::Java.Lang.Object) multipleObjectsDetector).Handle);
				// Non-virtual instance call on the companion; the result reference is then taken
				// over the same way as in the static Attach.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				var __res = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Both arguments stay reachable until the Java call is done with their handles.
				GC.KeepAlive (cameraView);
				GC.KeepAlive (multipleObjectsDetector);
				return __res;
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.DetectedData']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$DetectedData", DoNotGenerateAcw=true)]
		public sealed class DetectedData : global::Java.Lang.Object {
			/// <summary>
			/// JNI lookup table for the result data class that holds frame size, orientation and
			/// polygons.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$DetectedData", typeof (DetectedData));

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
			/// Used by the runtime to wrap data objects that Java hands back.
			/// </summary>
			internal DetectedData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.DetectedData']/constructor[@name='MultipleObjectsFrameHandler.DetectedData' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.util.List&lt;io.lorvovo.multipleobjectsscanner.model.Polygon&gt;']]"
			[Register (".ctor", "(IIILjava/util/List;)V", "")]
			public unsafe DetectedData (int frameOrientation, int frameWidth, int frameHeight, global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon?> detectedPolygons) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips making a Java object when this managed peer is being activated for one
				// that already exists.
				if (Handle != IntPtr.Zero)
					return;

				// Builds a Java list from the managed polygon list and returns a local reference
				// to it, which must be freed in the finally block below.
				IntPtr native_detectedPolygons = JavaList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon>.ToLocalJniHandle (detectedPolygons);
				try {
					var __args = stackalloc JniArgumentValue [4];
					// Arguments follow the (IIILjava/util/List;)V order: orientation, width,
					// height, then the list.
					__args [0] = new JniArgumentValue (frameOrientation);
					__args [1] = new JniArgumentValue (frameWidth);
					__args [2] = new JniArgumentValue (frameHeight);
					__args [3] = new JniArgumentValue (native_detectedPolygons);
					var __r = _members.InstanceMethods.StartCreateInstance ("(IIILjava/util/List;)V", ((object) this).GetType (), __args);
					// The handle is set before FinishCreateInstance runs the Java constructor, as
					// in the outer constructor.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(IIILjava/util/List;)V", this, __args);
				} finally {
					// Frees the temporary list reference whether or not the construction threw;
					// the Java object keeps its own reference to the list, so freeing ours does
					// not drop it.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_detectedPolygons);
					// Keeps the managed list alive until the conversion and the call are finished.
					GC.KeepAlive (detectedPolygons);
				}
			}

			// Metadata.xml XPath property reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.DetectedData']/property[@name='DetectedPolygons']"
			public unsafe global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon?> DetectedPolygons {
				[Register ("getDetectedPolygons", "()Ljava/util/List;", "")]
				get  {
					const string __id = "getDetectedPolygons.()Ljava/util/List;";

					// Non-virtual getter call; the returned local reference is handed to
					// FromJniHandle, which takes it over.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The result is a managed IList that wraps the Java list reference returned by
					// the getter.
					return global::Android.Runtime.JavaList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath property reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.DetectedData']/property[@name='FrameHeight']"
			public unsafe int FrameHeight {
				// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.DetectedData']/method[@name='getFrameHeight' and count(parameter)=0]"
				[Register ("getFrameHeight", "()I", "")]
				get {
					const string __id = "getFrameHeight.()I";

					// Reads the value straight from the Java object on each access; nothing is
					// cached on the managed side.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath property reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.DetectedData']/property[@name='FrameOrientation']"
			public unsafe int FrameOrientation {
				// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.DetectedData']/method[@name='getFrameOrientation' and count(parameter)=0]"
				[Register ("getFrameOrientation", "()I", "")]
				get {
					const string __id = "getFrameOrientation.()I";

					// Calls the Java getter on every read, the same way as FrameHeight.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath property reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.DetectedData']/property[@name='FrameWidth']"
			public unsafe int FrameWidth {
				// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.DetectedData']/method[@name='getFrameWidth' and count(parameter)=0]"
				[Register ("getFrameWidth", "()I", "")]
				get {
					const string __id = "getFrameWidth.()I";

					// Reads the width through a non-virtual call, like the other getters.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.MultipleObjectsResultHandler']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$MultipleObjectsResultHandler", DoNotGenerateAcw=true)]
		public abstract class MultipleObjectsResultHandler : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler.IResultHandler {
			/// <summary>
			/// JNI lookup table for the abstract Java result handler that managed code subclasses.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$MultipleObjectsResultHandler", typeof (MultipleObjectsResultHandler));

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
			/// Used by the runtime when wrapping an existing Java object, most often through
			/// MultipleObjectsResultHandlerInvoker.
			/// </summary>
			protected MultipleObjectsResultHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.MultipleObjectsResultHandler']/constructor[@name='MultipleObjectsFrameHandler.MultipleObjectsResultHandler' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe MultipleObjectsResultHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The cast is needed because the Handle method declared in this class hides the
				// inherited Handle property.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Passing the runtime type creates the Java class that matches the managed
				// subclass, so Java's calls to handle reach the managed override through the
				// connector below.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Cached delegate for the handle connector, built on the first request and reused
			/// afterwards.
			/// </summary>
			static Delegate cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
#pragma warning disable 0169
			/// <summary>
			/// Named by the Register attribute on Handle; the runtime finds it by name to bind
			/// Java's handle to a managed override.
			/// </summary>
			static Delegate GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
			{
				if (cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
					cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
				return cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			}

			/// <summary>
			/// Called from Java: it looks up the managed peer and wraps the result without taking
			/// over either reference, then calls the abstract Handle, which is the subclass
			/// override, and returns its bool to Java.
			/// </summary>
			static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler.MultipleObjectsResultHandler __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler.MultipleObjectsResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.Handle (result);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.MultipleObjectsResultHandler']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult']]"
			[Register ("handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z", "GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler")]
			public abstract bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result);

		}

		/// <summary>
		/// Registered under the same Java class name as the abstract type, so the runtime can wrap
		/// Java instances of that class when no managed subclass exists.
		/// </summary>
		[global::Android.Runtime.Register ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$MultipleObjectsResultHandler", DoNotGenerateAcw=true)]
		internal class MultipleObjectsResultHandlerInvoker : MultipleObjectsResultHandler {

			/// <summary>
			/// Passes the handle and ownership straight to the abstract base's wrapping
			/// constructor.
			/// </summary>
			public MultipleObjectsResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Separate table keyed to the invoker type, so ManagedPeerType reports the invoker and
			/// not the abstract base.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$MultipleObjectsResultHandler", typeof (MultipleObjectsResultHandlerInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.MultipleObjectsResultHandler']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult']]"
			[Register ("handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z", "GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler")]
			public override unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result)
			{
				// Same signature string as the abstract Handle, so the lookup finds the Java
				// handle method.
				const string __id = "handle.(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// Virtual dispatch on the Java object, so whichever Java subclass's handle it has
				// will run.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				// Keeps the result wrapper alive until the Java call has returned.
				GC.KeepAlive (result);
				return __rm;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler']/interface[@name='MultipleObjectsFrameHandler.ResultHandler']"
		[Register ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$ResultHandler", "", "IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler/IResultHandlerInvoker")]
		public partial interface IResultHandler : global::Java.Interop.IJavaPeerable, global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler {
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.multipleobjects']/class[@name='MultipleObjectsFrameHandler.ResultHandler']"
		[Register ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$ResultHandler", DoNotGenerateAcw=true)]
		internal class IResultHandlerInvoker : global::Java.Lang.Object, IResultHandler {
			/// <summary>
			/// Looks up the Java interface type itself; java_class_ref is used only by Validate.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$ResultHandler", typeof (IResultHandlerInvoker));

			/// <summary>
			/// Handle of the interface type, used to check that incoming objects implement it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the object's own runtime class, held in the instance field below, and not
			/// the interface type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's actual Java class; set in the constructor
			/// and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Gives an interface-typed wrapper for a raw handle; it hides the inherited GetObject
			/// so callers get IResultHandler back.
			/// </summary>
			public static new IResultHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IResultHandler> (handle, transfer);
			}

			/// <summary>
			/// Runs as the argument to the base constructor, so a handle whose object does not
			/// implement the interface throws InvalidCastException before any wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.multipleobjects.MultipleObjectsFrameHandler.ResultHandler"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases the class reference only once; zeroing it afterwards stops a repeated
				// Dispose from deleting it twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// The base dispose runs last, after this invoker's own JNI reference is freed.
				base.Dispose (disposing);
			}

			public IResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Class lookup returns a local reference, which is promoted to a global one so it
				// stays valid across calls and threads, and the local reference is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached connector delegate for Java calls that reach a managed implementation of the
			/// interface.
			/// </summary>
			static Delegate cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate on the first call and returns the same one on every later call.
			/// </summary>
			static Delegate GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
			{
				if (cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
					cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
				return cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			}

			/// <summary>
			/// Finds the managed object for the Java this as IResultHandler and calls Handle
			/// through IBaseResultHandler, since that is where the interface's Handle method comes
			/// from.
			/// </summary>
			static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler.IResultHandler __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler.IResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
				bool __ret = ((global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler) __this).Handle (result);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance; it is looked up on this object's own class the first
			/// time Handle runs.
			/// </summary>
			IntPtr id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			public unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result)
			{
				// The lookup uses class_ref, the object's runtime class, so the ID belongs to the
				// class whose handle actually runs.
				if (id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == IntPtr.Zero)
					id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNIEnv.GetMethodID (class_ref, "handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z");
				JValue* __args = stackalloc JValue [1];
				// A null result is passed to Java as a null reference.
				__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// Plain JNI virtual call on the wrapped object; its bool return goes straight back
				// to the caller.
				var __rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_, __args);
				return __rm;
			}

		}

	}
}
