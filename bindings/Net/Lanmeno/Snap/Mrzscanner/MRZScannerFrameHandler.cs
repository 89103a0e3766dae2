/*
 * Lets managed code create and drive a Java frame-handler object through JNI: construct it, toggle
 * it, register or remove result handlers, pass it preview frames and attach it to a camera view.
 * Each managed call looks up a Java member by its name and signature in the shared static _members
 * table and invokes it on the Java object behind Handle. Calls also come the other way: each n_*
 * callback is found through the handler name in a Register attribute, turns the Java
 * this-reference into its managed peer and calls the virtual member, so overrides in managed
 * subclasses receive Java's calls. The nested invoker class gives a managed view of any Java
 * object that implements the ResultHandler interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Mrzscanner {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='MRZScannerFrameHandler']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/mrzscanner/MRZScannerFrameHandler", DoNotGenerateAcw=true)]
	public partial class MRZScannerFrameHandler : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler {
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='MRZScannerFrameHandler']/field[@name='sapManager']"
		[Register ("sapManager")]
		protected global::IO.Lorvovo.Sap.SapManager SapManager
		{
			// Reads the Java instance field sapManager by name and JNI type signature, then wraps
			// the returned reference; TransferLocalRef gives that local reference to the wrapper,
			// so it is released once the wrapper holds it.
			get {
				const string __id = "sapManager.Lio/lorvovo/sap/SapManager;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SapManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "sapManager.Lio/lorvovo/sap/SapManager;";
				// Makes a new local reference for the value (IntPtr.Zero when value is null); the
				// finally block deletes it even if SetValue throws, so repeated sets do not pile
				// up local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the base member of the same name and exposes the Java class handle cached in
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this wrapper stands for, so it can tell a direct instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes
		/// ownership of javaReference or must leave it alone.
		/// </summary>
		protected MRZScannerFrameHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type and shared by every member below; the class path must match the Java
		/// class exactly, or every field and method lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/mrzscanner/MRZScannerFrameHandler", typeof (MRZScannerFrameHandler));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='MRZScannerFrameHandler']/constructor[@name='MRZScannerFrameHandler' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='net.lanmeno.snap.mrzscanner.MRZScanner']]"
		[Register (".ctor", "(Landroid/content/Context;Lnet/lanmeno/snap/mrzscanner/MRZScanner;)V", "")]
		public unsafe MRZScannerFrameHandler (global::Android.Content.Context context, global::Net.Lanmeno.Snap.Mrzscanner.IMRZScanner mrzScanner) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the Java object already exists and this peer is being
			// bound to it, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero) {
				return;
			}

			const string __id = "(Landroid/content/Context;Lnet/lanmeno/snap/mrzscanner/MRZScanner;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument becomes a null Java reference; a non-null argument must derive from
			// Java.Lang.Object, or the cast throws InvalidCastException before any Java call.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((mrzScanner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mrzScanner).Handle);

			// The object is created in two steps, with SetHandle between them, so this peer is
			// bound to its Java object before creation finishes; passing GetType() lets a managed
			// subclass be created as its own Java type.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps both arguments reachable until the JNI call has finished with their raw
			// handles; without this they could be collected while still in use.
			GC.KeepAlive (context);
			GC.KeepAlive (mrzScanner);
		}

		static Delegate cb_isEnabled;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use and caches it in cb_isEnabled, so every later lookup
		/// through the Register attribute on Enabled returns the same delegate.
		/// </summary>
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Runs when Java calls isEnabled; DoNotTransfer leaves the caller's reference with JNI,
		/// and the managed Enabled getter, or its override, supplies the result.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Enabled;
		}
		#pragma warning restore 0169

		static Delegate cb_setEnabled_Z;
		#pragma warning disable 0169
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setEnabled: the peer is resolved without taking ownership, and
		/// the JNI boolean is assigned through the virtual setter.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Enabled = enabled;
		}
		#pragma warning restore 0169

		public virtual unsafe bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='MRZScannerFrameHandler']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				// The key is the Java method name joined to its JNI signature; "()Z" means no
				// arguments and a boolean result.
				const string __id = "isEnabled.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='MRZScannerFrameHandler']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				const string __id = "setEnabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The single boolean is passed straight through as the JNI Z argument that the
					// "(Z)V" signature expects.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_addResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_;
		#pragma warning disable 0169
		static Delegate GetAddResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_Handler ()
		{
			if (cb_addResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_ == null)
				cb_addResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_);
			return cb_addResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_;
		}

		/// <summary>
		/// The handler reference is not owned here; if the Java handler has no managed peer,
		/// GetObject for the interface wraps it in IResultHandlerInvoker, as named in that
		/// interface's Register attribute.
		/// </summary>
		static void n_AddResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var handler = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler.IResultHandler> (native_handler, JniHandleOwnership.DoNotTransfer);
			__this.AddResultHandler (handler);
		}
		#pragma warning restore 0169

		[Register ("addResultHandler", "(Lnet/lanmeno/snap/mrzscanner/MRZScannerFrameHandler$ResultHandler;)V", "GetAddResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_Handler")]
		public virtual unsafe void AddResultHandler (global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler.IResultHandler handler)
		{
			const string __id = "addResultHandler.(Lnet/lanmeno/snap/mrzscanner/MRZScannerFrameHandler$ResultHandler;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null handler is sent to Java as a null reference; what Java does with it is
				// decided on the Java side.
				__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (handler);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='MRZScannerFrameHandler']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='net.lanmeno.snap.mrzscanner.MRZScanner']]"
		[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/mrzscanner/MRZScanner;)Lnet/lanmeno/snap/mrzscanner/MRZScannerFrameHandler;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::Net.Lanmeno.Snap.Mrzscanner.IMRZScanner mrzScanner)
		{
			// The third Register argument is empty, so Java has no callback into this static
			// method and it cannot be overridden.
			const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/mrzscanner/MRZScanner;)Lnet/lanmeno/snap/mrzscanner/MRZScannerFrameHandler;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
				__args [1] = new JniArgumentValue ((mrzScanner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mrzScanner).Handle);
				// Static call: no this reference is passed, and the JNI result is an object
				// reference of the signature's return type.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it after wrapping.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (cameraView);
				GC.KeepAlive (mrzScanner);
			}
		}

		static Delegate cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
		#pragma warning disable 0169
		static Delegate GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler ()
		{
			if (cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ == null)
				cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_);
			return cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
		}

		/// <summary>
		/// Java-to-managed entry for handleFrame; the boolean from the managed HandleFrame, or an
		/// override of it, goes back to Java unchanged.
		/// </summary>
		static bool n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_previewFrame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var previewFrame = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame> (native_previewFrame, JniHandleOwnership.DoNotTransfer);
			return __this.HandleFrame (previewFrame);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Implements the camera frame-handler interface by forwarding the frame to the Java
		/// handleFrame and returning its boolean result.
		/// </summary>
		[Register ("handleFrame", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z", "GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler")]
		public virtual unsafe bool HandleFrame (global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame previewFrame)
		{
			const string __id = "handleFrame.(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The frame must derive from Java.Lang.Object; a null frame becomes a null Java
				// reference.
				__args [0] = new JniArgumentValue ((previewFrame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) previewFrame).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (previewFrame);
			}
		}

		static Delegate cb_notifyHandlers_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
		#pragma warning disable 0169
		static Delegate GetNotifyHandlers_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
		{
			if (cb_notifyHandlers_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
				cb_notifyHandlers_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_NotifyHandlers_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
			return cb_notifyHandlers_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
		}

		/// <summary>
		/// Lets Java reach the protected NotifyHandlers, so a managed subclass that overrides it
		/// receives Java's calls too.
		/// </summary>
		static bool n_NotifyHandlers_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
			return __this.NotifyHandlers (result);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Protected, so only this class and its subclasses can ask the Java side to notify
		/// registered handlers of a result; the Java boolean result is returned unchanged.
		/// </summary>
		[Register ("notifyHandlers", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z", "GetNotifyHandlers_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler")]
		protected virtual unsafe bool NotifyHandlers (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result)
		{
			const string __id = "notifyHandlers.(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (result);
			}
		}

		static Delegate cb_removeResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_;
		#pragma warning disable 0169
		static Delegate GetRemoveResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_Handler ()
		{
			if (cb_removeResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_ == null)
				cb_removeResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_);
			return cb_removeResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_;
		}

		/// <summary>
		/// Mirrors the add callback: the handler is resolved to a managed object, an invoker if
		/// needed, then passed to the virtual RemoveResultHandler.
		/// </summary>
		static void n_RemoveResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var handler = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler.IResultHandler> (native_handler, JniHandleOwnership.DoNotTransfer);
			__this.RemoveResultHandler (handler);
		}
		#pragma warning restore 0169

		[Register ("removeResultHandler", "(Lnet/lanmeno/snap/mrzscanner/MRZScannerFrameHandler$ResultHandler;)V", "GetRemoveResultHandler_Lnet_lanmeno_snap_mrzscanner_MRZScannerFrameHandler_ResultHandler_Handler")]
		public virtual unsafe void RemoveResultHandler (global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler.IResultHandler handler)
		{
			const string __id = "removeResultHandler.(Lnet/lanmeno/snap/mrzscanner/MRZScannerFrameHandler$ResultHandler;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the handler reachable until Java has finished with its handle, even if the
				// call throws.
				GC.KeepAlive (handler);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='MRZScannerFrameHandler']/interface[@name='MRZScannerFrameHandler.ResultHandler']"
		[Register ("net/lanmeno/snap/mrzscanner/MRZScannerFrameHandler$ResultHandler", "", "Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler/IResultHandlerInvoker")]
		public partial interface IResultHandler : global::Java.Interop.IJavaPeerable, global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler {
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.mrzscanner']/class[@name='MRZScannerFrameHandler']/interface[@name='MRZScannerFrameHandler.ResultHandler']"
		[Register ("net/lanmeno/snap/mrzscanner/MRZScannerFrameHandler$ResultHandler", DoNotGenerateAcw=true)]
		internal class IResultHandlerInvoker : global::Java.Lang.Object, IResultHandler {

			/// <summary>
			/// A separate member table keyed to the interface's Java name, so the invoker's lookups
			/// resolve against ResultHandler and not the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/mrzscanner/MRZScannerFrameHandler$ResultHandler", typeof (IResultHandlerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the runtime class of the wrapped object, held in the instance field, and not
			/// the interface class from _members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// A global reference to the wrapped object's runtime class, held for the invoker's
			/// lifetime and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Gets the managed IResultHandler for a Java handle; transfer decides whether the
			/// wrapper takes ownership of that handle.
			/// </summary>
			public static IResultHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IResultHandler> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object does not implement
			/// ResultHandler is rejected with InvalidCastException and is never wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.mrzscanner.MRZScannerFrameHandler.ResultHandler"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference once and zeroes the field, so a second Dispose
			/// does not delete it again; base disposal follows.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only in the current JNI
				// frame, so it is promoted to a global reference for later calls and the local one
				// is deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
#pragma warning disable 0169
			static Delegate GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
			{
				if (cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
					cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
				return cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			}

			/// <summary>
			/// Java-to-managed entry for handle; the call goes through IBaseResultHandler, since
			/// that interface declares Handle.
			/// </summary>
			static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler.IResultHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.MRZScannerFrameHandler.IResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
				return ((global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler) __this).Handle (result);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker and looked up on first use against this object's
			/// runtime class, so later calls skip GetMethodID.
			/// </summary>
			IntPtr id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			public unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result)
			{
				if (id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == IntPtr.Zero)
					id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNIEnv.GetMethodID (class_ref, "handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// CallBooleanMethod dispatches virtually, so the Java object's own handle
				// implementation runs, and its boolean is returned unchanged.
				var __ret = JNIEnv.CallBooleanMethod (base.Handle, id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_, __args);
				return __ret;
			}

		}
	}
}
