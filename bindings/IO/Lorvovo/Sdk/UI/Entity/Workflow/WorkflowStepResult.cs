/*
 * Wraps an abstract Java class that pairs a workflow step with up to two pages and can be written
 * into an Android Parcel. Managed code reads and writes the pages through JNI calls to the Java
 * getters and setters. In the other direction, Java calls that reach a managed override go through
 * static callbacks, which find the managed peer and forward to the property or abstract method.
 * When Java hands back an instance of this abstract type, the internal invoker subclass at the end
 * of the file serves as its concrete wrapper. All members share one cached peer-members table
 * keyed by the Java class path.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.Entity.Workflow
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStepResult", DoNotGenerateAcw=true)]
	public abstract class WorkflowStepResult : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Resolves the Java class and its method IDs by the path given here, once per AppDomain;
		/// every property and callback in this class looks up its member through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStepResult", typeof (WorkflowStepResult));

		/// <summary>
		/// Handle of the Java class object; it is shared and stays valid for the process, so
		/// callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this binding level maps to, so it can pick virtual or non-virtual dispatch
		/// for a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped; `transfer` decides whether this wrapper
		/// takes over the reference or leaves it with the caller.
		/// </summary>
		protected WorkflowStepResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/constructor[@name='WorkflowStepResult' and count(parameter)=3 and parameter[1][@type='io.lorvovo.sdk.ui.entity.workflow.WorkflowStep'] and parameter[2][@type='io.lorvovo.sdk.persistence.Page'] and parameter[3][@type='io.lorvovo.sdk.persistence.Page']]"
		[Register (".ctor", "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;)V", "")]
		public unsafe WorkflowStepResult (global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep step, global::IO.Lorvovo.Sdk.Persistence.Page? capturedPage, global::IO.Lorvovo.Sdk.Persistence.Page? videoFramePage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it and then activated this managed peer, so no second Java instance may be
			// made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;)V";
			// The three slots follow the JNI signature order: step, captured page, video frame
			// page; a null argument becomes a Java null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((step == null) ? IntPtr.Zero : step.Handle);
			__args [1] = new JniArgumentValue ((capturedPage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) capturedPage).Handle);
			__args [2] = new JniArgumentValue ((videoFramePage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoFramePage).Handle);
			// The runtime type is passed in, so a managed subclass is built through its own Java
			// counterpart and not through this abstract class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Takes over the local reference that creation returned, so the wrapper owns the new
			// Java object from here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Must run after SetHandle, because it invokes the Java constructor on the handle that
			// was just stored.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Lazily built delegate that Java calls for getCapturedPage when a managed subclass
		/// overrides CapturedPage; it is cached so each call reuses one native-callable wrapper.
		/// </summary>
		static Delegate cb_getCapturedPage;
#pragma warning disable 0169
		static Delegate GetGetCapturedPageHandler ()
		{
			if (cb_getCapturedPage == null)
				cb_getCapturedPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCapturedPage);
			return cb_getCapturedPage;
		}

		/// <summary>
		/// Entry point from Java: `native__this` is the Java object, and the managed peer found for
		/// it runs the possibly overridden getter.
		/// </summary>
		static IntPtr n_GetCapturedPage (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the JNI caller and is freed by the
			// JVM when the native call returns.
			global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java expects a fresh local reference as the return value; a null page becomes
			// IntPtr.Zero, which Java reads as null.
			return JNIEnv.ToLocalJniHandle (__this.CapturedPage);
		}
#pragma warning restore 0169

		static Delegate cb_setCapturedPage_Lio_ixrodex_persistence_Page_;
#pragma warning disable 0169
		static Delegate GetSetCapturedPage_Lio_ixrodex_persistence_Page_Handler ()
		{
			if (cb_setCapturedPage_Lio_ixrodex_persistence_Page_ == null)
				cb_setCapturedPage_Lio_ixrodex_persistence_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCapturedPage_Lio_ixrodex_persistence_Page_);
			return cb_setCapturedPage_Lio_ixrodex_persistence_Page_;
		}

		/// <summary>
		/// Same pattern as the getter callback, with the incoming Java page turned into its managed
		/// wrapper before the setter runs.
		/// </summary>
		static void n_SetCapturedPage_Lio_ixrodex_persistence_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null gives a null managed value, which the next line still passes to the
			// setter.
			global::IO.Lorvovo.Sdk.Persistence.Page? value = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.Page> (native_value, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator only hides the warning, so an overriding setter can
			// receive null.
			__this.CapturedPage = value!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/field[@name='capturedPage']"
		public virtual unsafe global::IO.Lorvovo.Sdk.Persistence.Page CapturedPage {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/method[@name='getCapturedPage' and count(parameter)=0]"
			[Register ("getCapturedPage", "()Lio/lorvovo/sdk/persistence/Page;", "GetGetCapturedPageHandler")]
			get {
				const string __id = "getCapturedPage.()Lio/lorvovo/sdk/persistence/Page;";
				// Virtual invocation, so a Java subclass override of getCapturedPage is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference moves to the wrapper; the `!` does not stop a null
				// result when the Java field is null.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/method[@name='setCapturedPage' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.persistence.Page']]"
			[Register ("setCapturedPage", "(Lio/lorvovo/sdk/persistence/Page;)V", "GetSetCapturedPage_Lio_ixrodex_persistence_Page_Handler")]
			set {
				const string __id = "setCapturedPage.(Lio/lorvovo/sdk/persistence/Page;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passing null sends a Java null, so the captured page can be cleared this way.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// Runs as a virtual call on the Java object, so a managed override reached from
				// Java would re-enter through n_SetCapturedPage_Lio_ixrodex_persistence_Page_.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getStep;
#pragma warning disable 0169
		static Delegate GetGetStepHandler ()
		{
			if (cb_getStep == null)
				cb_getStep = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStep);
			return cb_getStep;
		}

		static IntPtr n_GetStep (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Step has a getter callback only; no setter is registered, so Step is read-only on
			// both sides and is set only through the constructor.
			return JNIEnv.ToLocalJniHandle (__this.Step);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/field[@name='step']"
		public virtual unsafe global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep Step {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/method[@name='getStep' and count(parameter)=0]"
			[Register ("getStep", "()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;", "GetGetStepHandler")]
			get {
				const string __id = "getStep.()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;";
				// Follows the same ownership rule as CapturedPage: the returned local reference
				// goes to the new wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getVideoFramePage;
#pragma warning disable 0169
		static Delegate GetGetVideoFramePageHandler ()
		{
			if (cb_getVideoFramePage == null)
				cb_getVideoFramePage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoFramePage);
			return cb_getVideoFramePage;
		}

		static IntPtr n_GetVideoFramePage (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.VideoFramePage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback for VideoFramePage; it mirrors the CapturedPage one, including passing a
		/// null page through.
		/// </summary>
		static Delegate cb_setVideoFramePage_Lio_ixrodex_persistence_Page_;
#pragma warning disable 0169
		static Delegate GetSetVideoFramePage_Lio_ixrodex_persistence_Page_Handler ()
		{
			if (cb_setVideoFramePage_Lio_ixrodex_persistence_Page_ == null)
				cb_setVideoFramePage_Lio_ixrodex_persistence_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideoFramePage_Lio_ixrodex_persistence_Page_);
			return cb_setVideoFramePage_Lio_ixrodex_persistence_Page_;
		}

		static void n_SetVideoFramePage_Lio_ixrodex_persistence_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Lorvovo.Sdk.Persistence.Page? value = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.Page> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.VideoFramePage = value!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/field[@name='videoFramePage']"
		public virtual unsafe global::IO.Lorvovo.Sdk.Persistence.Page VideoFramePage {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/method[@name='getVideoFramePage' and count(parameter)=0]"
			[Register ("getVideoFramePage", "()Lio/lorvovo/sdk/persistence/Page;", "GetGetVideoFramePageHandler")]
			get {
				const string __id = "getVideoFramePage.()Lio/lorvovo/sdk/persistence/Page;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/method[@name='setVideoFramePage' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.persistence.Page']]"
			[Register ("setVideoFramePage", "(Lio/lorvovo/sdk/persistence/Page;)V", "GetSetVideoFramePage_Lio_ixrodex_persistence_Page_Handler")]
			set {
				const string __id = "setVideoFramePage.(Lio/lorvovo/sdk/persistence/Page;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the abstract method, so the concrete subclass's answer reaches Java
			// unchanged.
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Called from Java during parceling; the Parcel and flags arrive as a raw handle and an
		/// int and are converted before the override runs.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The int is cast straight to the enum, so flag bits with no named member pass through
			// unchanged.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest!, flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public abstract int DescribeContents ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public abstract void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags);
	}

	/// <summary>
	/// Registered under the same Java class name as the abstract type, so the runtime can use this
	/// class to wrap a Java object of that class.
	/// </summary>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStepResult", DoNotGenerateAcw=true)]
	internal class WorkflowStepResultInvoker : WorkflowStepResult {
		/// <summary>
		/// The only constructor; the invoker exists only to wrap a Java object that already exists,
		/// never to create one.
		/// </summary>
		public WorkflowStepResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			// Abstract dispatch calls the Java object's own describeContents, so the concrete Java
			// subclass supplies the answer.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepResult']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null Parcel is passed as Java null rather than rejected here.
			__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
			__args [1] = new JniArgumentValue ((int) flags);
			// The two argument slots match the signature order: Parcel handle first, then the
			// flags as an int.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps the Parcel wrapper reachable until the JNI call has returned, so its handle
			// cannot be released mid-call.
			GC.KeepAlive (dest);
		}

		/// <summary>
		/// A separate table whose managed type is the invoker, which ThresholdType reports; member
		/// lookups still hit the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStepResult", typeof (WorkflowStepResultInvoker));
	}
}
