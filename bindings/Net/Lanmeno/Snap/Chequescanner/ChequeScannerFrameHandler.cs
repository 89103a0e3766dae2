/*
 * Exposes a Java frame-handler class to C#, so managed code can construct it, switch it on or off,
 * attach it to a camera view, register result handlers and pass preview frames through JNI. Each
 * managed member packs its arguments into a JNI argument array, invokes the Java method by name
 * and signature through the shared _members table, and keeps managed arguments reachable until the
 * call returns. The static "n_" methods handle calls in the other direction: when Java calls a
 * method that a managed subclass overrides, they turn raw handles into managed peers and forward
 * to the virtual member. The nested abstract class, the interface and their invoker classes let
 * Java result handlers be used from C#, and let C# result handlers be called from Java.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Chequescanner {
	/// <summary>
	/// <para>Use this class in conjunction with the LorvovoCameraView when you want to scan and process cheques in real-time. The attach() method tells the camera view that we want to start receiving image data from it</para>
	/// <para>This class needs to know then the following two things:</para><para>- the cameraView - we need to know which camera view to attach.</para><para>- the ChequeScanner - the actual cheque scanner that wants to receive images.</para>
	/// </summary>
	/// <java-name>net/lanmeno/snap/chequescanner/ChequeScannerFrameHandler</java-name>
	[Register ("net/lanmeno/snap/chequescanner/ChequeScannerFrameHandler", DoNotGenerateAcw=true)]
	public class ChequeScannerFrameHandler : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Camera.IPreviewBufferFrameHandler {
		// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler']"
		[Register ("net/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ChequeResultHandler", DoNotGenerateAcw = true)]
		public abstract class ChequeResultHandler : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler, global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler.ChequeResultHandler']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult']]"
			[Register ("handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z", "GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler")]
			public abstract bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result);

			/// <summary>
			/// Returns the JNI class handle of the nested Java class, looked up through this type's
			/// own member table rather than the outer class's table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the nested class's member table, so that instance calls made on this peer
			/// resolve against the nested Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the runtime the Java class handle and the managed type that it compares
			/// against when it decides how to dispatch calls for this peer.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java object that already exists; transfer says whether
			/// this wrapper takes ownership of the given reference.
			/// </summary>
			protected ChequeResultHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler.ChequeResultHandler']/constructor[@name='ChequeScannerFrameHandler.ChequeResultHandler' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.chequescanner.ChequeScannerFrameHandler']]"
			[Register (".ctor", "(Lnet/lanmeno/snap/chequescanner/ChequeScannerFrameHandler;)V", "")]
			public unsafe ChequeResultHandler (global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler? __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The constructor signature is built at run time with one object parameter, whose
				// JNI class name comes from the declaring type of the runtime type, matching the
				// outer-instance parameter of the registered constructor.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				// A non-zero handle means the Java instance already exists and is only being
				// wrapped, so creating a second Java object here would leave one of them with no
				// peer.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// A null outer instance is passed to Java as a null reference, not as a missing
				// argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
				// Creation happens in steps: allocate the Java object, bind its handle to this
				// peer, then run the Java constructor. The handle is set first so that any Java
				// code in the constructor that calls back into managed code finds this instance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Cached delegate for the Java-to-managed Handle callback. It is created on first
			/// request and then reused for every later registration.
			/// </summary>
			static Delegate? cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the Register attribute on Handle. The runtime calls it by name
			/// when it registers native methods for a managed subclass, so it has no direct callers
			/// in C#.
			/// </summary>
			static Delegate GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
			{
				if (cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
					cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
				return cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			}

			/// <summary>
			/// Java entry point for handle. It wraps the raw receiver, which is asserted non-null,
			/// and the result argument, which may be null, without taking ownership of either
			/// reference. It then calls the abstract Handle, so the managed subclass's override
			/// supplies the boolean that Java receives.
			/// </summary>
			static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.ChequeResultHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.ChequeResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
				bool __result = __this.Handle (result);
				return __result;
			}
#pragma warning restore 0169

			/// <summary>
			/// Member table bound to the nested Java class. Every JNI lookup in this class goes
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ChequeResultHandler", typeof (ChequeResultHandler));
		}

		[global::Android.Runtime.Register ("net/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ChequeResultHandler", DoNotGenerateAcw=true)]
		internal class ChequeResultHandlerInvoker : ChequeResultHandler {
			/// <summary>
			/// Wraps an existing Java handle only; this class has no constructor that creates Java
			/// objects.
			/// </summary>
			public ChequeResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler.ChequeResultHandler']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.camera.FrameHandlerResult']]"
			[Register ("handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z", "GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler")]
			public override unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result)
			{
				// The id string is method name plus JNI signature; the boolean return type Z must
				// match the Java declaration or the lookup fails.
				const string __id = "handle.(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// Invokes the Java handle method on this object, so the Java implementation runs
				// instead of any managed override.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				// Keeps the result wrapper reachable until Java has finished with its raw handle,
				// so the wrapper cannot be finalized while the call is still running.
				GC.KeepAlive (result);
				return __rm;
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ChequeResultHandler", typeof (ChequeResultHandlerInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler']/interface[@name='ChequeScannerFrameHandler.ResultHandler']"
		[Register ("net/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ResultHandler", "", "Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler/IResultHandlerInvoker")]
		public partial interface IResultHandler : global::Java.Interop.IJavaPeerable, global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler {
		}

		/// <summary>
		/// Wraps Java objects that implement the ResultHandler interface, so C# can call handle on
		/// them through the IResultHandler type.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ResultHandler", DoNotGenerateAcw=true)]
		internal class IResultHandlerInvoker : global::Java.Lang.Object, IResultHandler {

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, which may be a class
			/// that implements the interface. This instance owns it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Class handle of the interface itself, used only by Validate to check that a handle
			/// implements the interface.
			/// </summary>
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
			/// Returns the existing managed peer for the handle, or a new wrapper, typed as the
			/// interface.
			/// </summary>
			public static global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor. A handle whose object does not implement the
			/// interface fails here with an InvalidCastException that names both classes, so no
			/// wrapper is ever built around it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.chequescanner.ChequeScannerFrameHandler.ResultHandler"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference only once. Zeroing it makes a repeated Dispose skip the
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base call, so the class lookup below only happens for
			/// handles that passed the check.
			/// </summary>
			public IResultHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference comes back as a local reference, which stops being valid
				// when the current native frame ends. It is promoted to a global reference for
				// later calls, and the local one is deleted so that local references do not pile
				// up.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
#pragma warning disable 0169
			/// <summary>
			/// Connector the runtime uses to register the Java-to-managed handle callback for
			/// managed implementers of the interface.
			/// </summary>
			static Delegate GetHandle_Lio_lorvovo_sdk_camera_FrameHandlerResult_Handler ()
			{
				if (cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == null)
					cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_);
				return cb_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			}

			/// <summary>
			/// Forwards a Java call to the managed implementer. The cast is needed because Handle
			/// is declared on the base result-handler interface, not on IResultHandler.
			/// </summary>
			static bool n_Handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult> (native_result, JniHandleOwnership.DoNotTransfer);
				bool __result = ((global::IO.Lorvovo.Sdk.Camera.IBaseResultHandler) __this).Handle (result);
				return __result;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for handle, looked up lazily on the object's own class and then cached for
			/// this instance. It stays valid while class_ref keeps that class loaded.
			/// </summary>
			IntPtr id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_;
			public unsafe bool Handle (global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult? result)
			{
				if (id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ == IntPtr.Zero)
					id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_ = JNIEnv.GetMethodID (class_ref, "handle", "(Lio/lorvovo/sdk/camera/FrameHandlerResult;)Z");
				// The result is passed as a null reference when it is null, and CallBooleanMethod
				// dispatches virtually on the Java object.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_handle_Lio_lorvovo_sdk_camera_FrameHandlerResult_, __args);
				return __ret;
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ResultHandler", typeof (IResultHandlerInvoker));
		}

		/// <summary>
		/// JNI class handle of the outer Java class, taken from this type's member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table for the outer Java class, used for all of its instance and static calls.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle and managed type that the runtime compares against when it dispatches calls
		/// on this peer or on managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without creating a new one; transfer controls who owns the
		/// reference.
		/// </summary>
		protected ChequeScannerFrameHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler']/constructor[@name='ChequeScannerFrameHandler' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='net.lanmeno.snap.chequescanner.ChequeScanner']]"
		[Register (".ctor", "(Landroid/content/Context;Lnet/lanmeno/snap/chequescanner/ChequeScanner;)V", "")]
		public unsafe ChequeScannerFrameHandler (global::Android.Content.Context? context, global::Net.Lanmeno.Snap.Chequescanner.IChequeScanner? chequeScanner)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Signature of the Java constructor that takes a context and a cheque scanner.
			const string __id = "(Landroid/content/Context;Lnet/lanmeno/snap/chequescanner/ChequeScanner;)V";
			// Skips creation when a Java handle already exists, for example when the runtime is
			// building a peer for an object that Java created.
			if (Handle != IntPtr.Zero)
				return;

			// Null arguments become null Java references; whether Java accepts them depends on the
			// Java constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((chequeScanner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chequeScanner).Handle);
			// The handle is bound before FinishCreateInstance runs the Java constructor, so
			// callbacks made during construction reach this peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps both argument wrappers alive until construction has finished with their raw
			// handles.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (chequeScanner);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed isEnabled callback, created the first time it is
		/// requested.
		/// </summary>
		static Delegate? cb_isEnabled;
#pragma warning disable 0169
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Lets Java read Enabled from a managed subclass: it resolves the peer and returns its
		/// Enabled value, which may be an override.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Enabled;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Java-to-managed setEnabled callback.
		/// </summary>
		static Delegate? cb_setEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Forwards a Java setEnabled call to the managed Enabled setter, so an override of the
		/// setter runs.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Enabled = enabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler']/method[@name='isEnabled' and count(parameter)=0]"
		public virtual unsafe bool Enabled {
			// The getter and the setter are registered separately, each with its own connector,
			// because Java sees them as two methods.
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				const string __id = "isEnabled.()Z";
				// A method with no parameters is called with a null argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				const string __id = "setEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is passed straight through as a JNI argument value.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed addResultHandler callback.
		/// </summary>
		static Delegate? cb_addResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_;
#pragma warning disable 0169
		static Delegate GetAddResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_Handler ()
		{
			if (cb_addResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_ == null)
				cb_addResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_);
			return cb_addResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_;
		}

		/// <summary>
		/// Wraps the incoming handler, which may be null, and forwards it to the possibly
		/// overridden AddResultHandler.
		/// </summary>
		static void n_AddResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler? handler = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler> (native_handler, JniHandleOwnership.DoNotTransfer);
			__this.AddResultHandler (handler);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler']/method[@name='addResultHandler' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.chequescanner.ChequeScannerFrameHandler.ResultHandler']]"
		[Register ("addResultHandler", "(Lnet/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ResultHandler;)V", "GetAddResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_Handler")]
		public virtual unsafe void AddResultHandler (global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler? handler)
		{
			// The signature names the nested interface with a '$' separator, which is how JNI
			// writes nested class names.
			const string __id = "addResultHandler.(Lnet/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ResultHandler;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null handler is sent as a null Java reference; the Java method decides what
			// happens then.
			__args [0] = new JniArgumentValue (handler == null ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the handler wrapper alive until the Java call has returned, so its handle
			// stays valid during the call.
			GC.KeepAlive (handler);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.camera.LorvovoCameraView'] and parameter[2][@type='net.lanmeno.snap.chequescanner.ChequeScanner']]"
		[Register ("attach", "(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/chequescanner/ChequeScanner;)Lnet/lanmeno/snap/chequescanner/ChequeScannerFrameHandler;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler? Attach (global::Net.Lanmeno.Snap.Camera.LorvovoCameraView? cameraView, global::Net.Lanmeno.Snap.Chequescanner.IChequeScanner? chequeScanner)
		{
			// Static factory. It calls the Java attach method on the class, not on an instance,
			// and returns the frame handler that Java creates.
			const string __id = "attach.(Lnet/lanmeno/snap/camera/LorvovoCameraView;Lnet/lanmeno/snap/chequescanner/ChequeScanner;)Lnet/lanmeno/snap/chequescanner/ChequeScannerFrameHandler;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((cameraView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraView).Handle);
			__args [1] = new JniArgumentValue ((chequeScanner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chequeScanner).Handle);
			// The call returns a local reference to the Java result.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Takes ownership of that local reference and returns the existing managed peer or a
			// new wrapper. A null Java result gives null.
			var __r = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps both argument wrappers alive until the static call is done with their handles.
			global::System.GC.KeepAlive (cameraView);
			global::System.GC.KeepAlive (chequeScanner);
			return __r;
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed handleFrame callback.
		/// </summary>
		static Delegate? cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
#pragma warning disable 0169
		static Delegate GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler ()
		{
			if (cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ == null)
				cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_);
			return cb_handleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_;
		}

		/// <summary>
		/// Java entry point for frames. It wraps the receiver and the frame, then returns the
		/// boolean from the possibly overridden HandleFrame back to Java.
		/// </summary>
		static bool n_HandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_previewFrame)
		{
			global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame? previewFrame = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame> (native_previewFrame, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.HandleFrame (previewFrame);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler']/method[@name='handleFrame' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.camera.PreviewBuffer.FrameHandler.Frame']]"
		[Register ("handleFrame", "(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z", "GetHandleFrame_Lnet_lanmeno_snap_camera_PreviewBuffer_FrameHandler_Frame_Handler")]
		public virtual unsafe bool HandleFrame (global::Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame? previewFrame)
		{
			// The frame type is nested two levels deep in Java, so the signature has two '$'
			// separators.
			const string __id = "handleFrame.(Lnet/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((previewFrame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) previewFrame).Handle);
			// Invokes Java's handleFrame virtually and returns its boolean unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// Keeps the frame wrapper reachable until Java has returned from the call.
			GC.KeepAlive (previewFrame);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed removeResultHandler callback.
		/// </summary>
		static Delegate? cb_removeResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_;
#pragma warning disable 0169
		static Delegate GetRemoveResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_Handler ()
		{
			if (cb_removeResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_ == null)
				cb_removeResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_);
			return cb_removeResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_;
		}

		/// <summary>
		/// Wraps the incoming handler, which may be null, and forwards it to the possibly
		/// overridden RemoveResultHandler.
		/// </summary>
		static void n_RemoveResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler? handler = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler> (native_handler, JniHandleOwnership.DoNotTransfer);
			__this.RemoveResultHandler (handler);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/class[@name='ChequeScannerFrameHandler']/method[@name='removeResultHandler' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.chequescanner.ChequeScannerFrameHandler.ResultHandler']]"
		[Register ("removeResultHandler", "(Lnet/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ResultHandler;)V", "GetRemoveResultHandler_Lnet_lanmeno_snap_chequescanner_ChequeScannerFrameHandler_ResultHandler_Handler")]
		public virtual unsafe void RemoveResultHandler (global::Net.Lanmeno.Snap.Chequescanner.ChequeScannerFrameHandler.IResultHandler? handler)
		{
			const string __id = "removeResultHandler.(Lnet/lanmeno/snap/chequescanner/ChequeScannerFrameHandler$ResultHandler;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null handler becomes a null Java reference. Which handler gets removed is decided
			// by the Java method.
			__args [0] = new JniArgumentValue (handler == null ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the handler wrapper alive for the duration of the Java call.
			GC.KeepAlive (handler);
		}

		/// <summary>
		/// Member table bound to the outer Java class, shared by every constructor, method and
		/// property on this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/chequescanner/ChequeScannerFrameHandler", typeof (ChequeScannerFrameHandler));
	}
}
