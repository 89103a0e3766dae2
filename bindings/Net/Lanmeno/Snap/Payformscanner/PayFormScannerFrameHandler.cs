using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Payformscanner {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/class[@name='PayFormScannerFrameHandler']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/payformscanner/PayFormScannerFrameHandler", DoNotGenerateAcw=true)]
	public partial class PayFormScannerFrameHandler : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/payformscanner/PayFormScannerFrameHandler", typeof (PayFormScannerFrameHandler));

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

		protected PayFormScannerFrameHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/class[@name='PayFormScannerFrameHandler']/constructor[@name='PayFormScannerFrameHandler' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='net.lanmeno.snap.payformscanner.PayFormScanner']]"
		[Register (".ctor", "(Landroid/content/Context;Lnet/lanmeno/snap/payformscanner/PayFormScanner;)V", "")]
		public PayFormScannerFrameHandler (global::Android.Content.Context context, global::Net.Lanmeno.Snap.Payformscanner.IPayFormScanner payFormScanner) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			unsafe {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((payFormScanner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payFormScanner).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lnet/lanmeno/snap/payformscanner/PayFormScanner;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lnet/lanmeno/snap/payformscanner/PayFormScanner;)V", this, __args);
				GC.KeepAlive (context);
				GC.KeepAlive (payFormScanner);
			}
		}

#pragma warning disable 0169
		static Delegate cb_isEnabled;
#pragma warning restore 0169

		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Enabled;
		}

#pragma warning disable 0169
		static Delegate cb_setEnabled_Z;
#pragma warning restore 0169

		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Enabled = enabled;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/class[@name='PayFormScannerFrameHandler']/method[@name='isEnabled' and count(parameter)=0]"
		public virtual unsafe bool Enabled {
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				const string __id = "isEnabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				const string __id = "setEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate cb_addResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_;
#pragma warning restore 0169

		static Delegate GetAddResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_Handler ()
		{
			if (cb_addResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_ == null)
				cb_addResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_);
			return cb_addResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_;
		}

		static void n_AddResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler.IResultHandler handler = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler.IResultHandler> (native_handler, JniHandleOwnership.DoNotTransfer);
			__this.AddResultHandler (handler);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/class[@name='PayFormScannerFrameHandler']/method[@name='addResultHandler' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.payformscanner.PayFormScannerFrameHandler.ResultHandler']]"
		[Register ("addResultHandler", "(Lnet/lanmeno/snap/payformscanner/PayFormScannerFrameHandler$ResultHandler;)V", "GetAddResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_Handler")]
		public virtual unsafe void AddResultHandler (global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler.IResultHandler handler)
		{
			const string __id = "addResultHandler.(Lnet/lanmeno/snap/payformscanner/PayFormScannerFrameHandler$ResultHandler;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (handler);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/class[@name='PayFormScannerFrameHandler']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='net.lanmeno.snap.payformscanner.PayFormScanner']]"
		[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/payformscanner/PayFormScanner;)Lnet/lanmeno/snap/payformscanner/PayFormScannerFrameHandler;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView cameraView, global::Net.Lanmeno.Snap.Payformscanner.IPayFormScanner payFormScanner)
		{
			const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/payformscanner/PayFormScanner;)Lnet/lanmeno/snap/payformscanner/PayFormScannerFrameHandler;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
			__args [1] = new JniArgumentValue ((payFormScanner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payFormScanner).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __retVal = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (cameraView);
			GC.KeepAlive (payFormScanner);
			return __retVal;
		}

#pragma warning disable 0169
		static Delegate cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
#pragma warning restore 0169

		static Delegate GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler ()
		{
			if (cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ == null)
				cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_);
			return cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
		}

		static bool n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_previewFrame)
		{
			global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame previewFrame = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame> (native_previewFrame, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HandleFrame (previewFrame);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/class[@name='PayFormScannerFrameHandler']/method[@name='handleFrame' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.PreviewBuffer.FrameHandler.Frame']]"
		[Register ("handleFrame", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z", "GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler")]
		public virtual unsafe bool HandleFrame (global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame previewFrame)
		{
			const string __id = "handleFrame.(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((previewFrame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) previewFrame).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (previewFrame);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate cb_removeResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_;
#pragma warning restore 0169

		static Delegate GetRemoveResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_Handler ()
		{
			if (cb_removeResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_ == null)
				cb_removeResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_);
			return cb_removeResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_;
		}

		static void n_RemoveResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler.IResultHandler handler = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler.IResultHandler> (native_handler, JniHandleOwnership.DoNotTransfer);
			__this.RemoveResultHandler (handler);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/class[@name='PayFormScannerFrameHandler']/method[@name='removeResultHandler' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.payformscanner.PayFormScannerFrameHandler.ResultHandler']]"
		[Register ("removeResultHandler", "(Lnet/lanmeno/snap/payformscanner/PayFormScannerFrameHandler$ResultHandler;)V", "GetRemoveResultHandler_Lnet_lanmeno_snap_payformscanner_PayFormScannerFrameHandler_ResultHandler_Handler")]
		public virtual unsafe void RemoveResultHandler (global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler.IResultHandler handler)
		{
			const string __id = "removeResultHandler.(Lnet/lanmeno/snap/payformscanner/PayFormScannerFrameHandler$ResultHandler;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (handler);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/class[@name='PayFormScannerFrameHandler']/interface[@name='PayFormScannerFrameHandler.ResultHandler']"
		[Register ("net/lanmeno/snap/payformscanner/PayFormScannerFrameHandler$ResultHandler", "", "Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler/IResultHandlerInvoker")]
		public partial interface IResultHandler : global::Java.Interop.IJavaPeerable, global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler {
		}

		[global::Android.Runtime.Register ("net/lanmeno/snap/payformscanner/PayFormScannerFrameHandler$ResultHandler", DoNotGenerateAcw=true)]
		internal class IResultHandlerInvoker : global::Java.Lang.Object, IResultHandler, global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler {
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/payformscanner/PayFormScannerFrameHandler$ResultHandler", typeof (IResultHandlerInvoker));

			IntPtr class_ref;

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

			public static new IResultHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IResultHandler> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.payformscanner.PayFormScannerFrameHandler.ResultHandler"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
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

			static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler.IResultHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Payformscanner.PayFormScannerFrameHandler.IResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
				bool __ret = ((global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler) __this).Handle (result);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			public unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult result)
			{
				if (id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == IntPtr.Zero)
					id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNIEnv.GetMethodID (class_ref, "handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_, __args);
				return __ret;
			}

		}
	}
}
