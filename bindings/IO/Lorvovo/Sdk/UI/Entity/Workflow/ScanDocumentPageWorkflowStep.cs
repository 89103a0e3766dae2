/*
 * Binds the sealed WorkflowStep subclass ScanDocumentPageWorkflowStep to its Java class, so
 * managed code can create instances, read their four values, copy them and write them to an
 * Android Parcel. A single JniPeerMembers cache serves all of these members. Constructors bind the
 * new Java object through SetHandle, and other calls find Java methods by "name.signature" keys
 * and convert the results. String and list arguments become local references that finally blocks
 * delete. The nested Creator has its own cache for the Java $Creator class and produces objects
 * from a Parcel or object arrays.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Net.Lanmeno.Snap.Lib.Detector;
using Android.Content;
using Java.IO;

namespace IO.Lorvovo.Sdk.UI.Entity.Workflow {

// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep']"
[global::Android.Runtime.RegisterAttribute ("io/lorvovo/sdk/ui/entity/workflow/ScanDocumentPageWorkflowStep", DoNotGenerateAcw=true)]
public sealed partial class ScanDocumentPageWorkflowStep : global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep {

	/// <summary>
	/// Member cache for this Java class, shared by all instances. The __id strings below are keys
	/// into it, and the typeof argument links the Java class to this managed type.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/ScanDocumentPageWorkflowStep", typeof (ScanDocumentPageWorkflowStep));

	/// <summary>
	/// Hides the base class_ref and returns this Java class's handle, as already resolved by
	/// _members.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Directs member lookups on an instance to this class's cache, not to WorkflowStep's.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Gives the same class handle as class_ref. With ThresholdType, it identifies the Java class
	/// and managed type behind this binding.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The runtime uses this constructor to wrap a Java object that already exists. The transfer
	/// argument says whether the wrapper owns the reference it is given.
	/// </summary>
	internal ScanDocumentPageWorkflowStep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep']/constructor[@name='ScanDocumentPageWorkflowStep' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe ScanDocumentPageWorkflowStep ()
		: base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Handle is still zero after the base call unless a Java object is already bound to this
		// instance. In that case no new object is created.
		if (Handle != global::System.IntPtr.Zero)
			return;

		// The Java object is created first, then SetHandle binds its local reference to this
		// instance, then FinishCreateInstance completes construction. Finish needs the handle set,
		// so this order must stay.
		JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
		SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep']/constructor[@name='ScanDocumentPageWorkflowStep' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.List&lt;net.lanmeno.snap.lib.detector.PageAspectRatio&gt;'] and parameter[4][@type='io.lorvovo.sdk.ui.entity.workflow.WorkflowStep.WorkflowStepValidationHandler']]"
	[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;)V", "")]
	public unsafe ScanDocumentPageWorkflowStep (string title, string message, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio> requiredAspectRatios, global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep.IWorkflowStepValidationHandler workflowStepValidation)
		: base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != global::System.IntPtr.Zero)
			return;

		// The two strings and the list become JNI local references owned here. They must be
		// released in the finally block.
		IntPtr native_title = JNIEnv.NewString (title);
		IntPtr native_message = JNIEnv.NewString (message);
		IntPtr native_requiredAspectRatios = JavaList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio>.ToLocalJniHandle (requiredAspectRatios);
		try {
			// There are four slots, matching the Java signature in order: title, message, list,
			// handler. This constructor has no boolean argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_title);
			__args [1] = new JniArgumentValue (native_message);
			__args [2] = new JniArgumentValue (native_requiredAspectRatios);
			// A null handler is sent as a zero handle, meaning Java null. Otherwise its existing
			// handle is borrowed and never deleted here.
			__args [3] = new JniArgumentValue ((workflowStepValidation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) workflowStepValidation).Handle);
			// The same exact signature string and the same arguments go to both
			// StartCreateInstance and FinishCreateInstance.
			JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;)V", this.GetType (), __args);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;)V", this, __args);
		} finally {
			// Runs whether or not construction succeeds, and frees only the three references this
			// constructor created.
			JNIEnv.DeleteLocalRef (native_title);
			JNIEnv.DeleteLocalRef (native_message);
			JNIEnv.DeleteLocalRef (native_requiredAspectRatios);
			// Keeps the list and the handler alive until the Java constructor can no longer be
			// using their handles.
			global::System.GC.KeepAlive (requiredAspectRatios);
			global::System.GC.KeepAlive (workflowStepValidation);
		}
	}

	/// <summary>
	/// Separate member cache for the nested Java class $Creator. The Creator type below is its only
	/// user.
	/// </summary>
	static readonly JniPeerMembers _members_io_ixrodex_ui_entity_workflow_ScanDocumentPageWorkflowStep_Creator = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/ScanDocumentPageWorkflowStep$Creator", typeof (ScanDocumentPageWorkflowStep.Creator));

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep']/method[@name='component1' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute ("component1", "()Ljava/lang/String;", "")]
	public unsafe string Component1 ()
	{
		// The key joins the method name and its JNI signature with a dot. The return types of
		// Component1 through Component4 line up with the four constructor parameters.
		const string __id = "component1.()Ljava/lang/String;";

		try {
			// Calls this class's component1 without virtual dispatch. TransferLocalRef lets
			// GetString free the returned reference after conversion.
			JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep']/method[@name='component2' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute ("component2", "()Ljava/lang/String;", "")]
	public unsafe string Component2 ()
	{
		const string __id = "component2.()Ljava/lang/String;";

		try {
			JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep']/method[@name='component3' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute ("component3", "()Ljava/util/List;", "")]
	public unsafe global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio> Component3 ()
	{
		const string __id = "component3.()Ljava/util/List;";

		try {
			JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Converts the returned java.util.List into an IList of PageAspectRatio and passes
			// ownership of the local reference to the conversion.
			return JavaList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep']/method[@name='component4' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute ("component4", "()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;", "")]
	public unsafe global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep.IWorkflowStepValidationHandler Component4 ()
	{
		const string __id = "component4.()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;";

		try {
			JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Returns a managed wrapper for the Java handler, existing or new, or null when Java
			// returns null.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep.IWorkflowStepValidationHandler> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep']/method[@name='copy' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.List&lt;net.lanmeno.snap.lib.detector.PageAspectRatio&gt;'] and parameter[4][@type='io.lorvovo.sdk.ui.entity.workflow.WorkflowStep.WorkflowStepValidationHandler']]"
	[global::Android.Runtime.RegisterAttribute ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;)Lio/lorvovo/sdk/ui/entity/workflow/ScanDocumentPageWorkflowStep;", "")]
	public unsafe global::IO.Lorvovo.Sdk.UI.Entity.Workflow.ScanDocumentPageWorkflowStep Copy (string title, string message, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio> requiredAspectRatios, global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep.IWorkflowStepValidationHandler workflowStepValidation)
	{
		// Uses the same marshalling and cleanup as the four-argument constructor, but calls copy
		// on this existing instance.
		const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;)Lio/lorvovo/sdk/ui/entity/workflow/ScanDocumentPageWorkflowStep;";
		IntPtr native_title = JNIEnv.NewString (title);
		IntPtr native_message = JNIEnv.NewString (message);
		IntPtr native_requiredAspectRatios = JavaList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio>.ToLocalJniHandle (requiredAspectRatios);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_title);
			__args [1] = new JniArgumentValue (native_message);
			__args [2] = new JniArgumentValue (native_requiredAspectRatios);
			__args [3] = new JniArgumentValue ((workflowStepValidation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) workflowStepValidation).Handle);
			JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// GetObject wraps the returned Java object as a ScanDocumentPageWorkflowStep and takes
			// over its local reference.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.ScanDocumentPageWorkflowStep> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_title);
			JNIEnv.DeleteLocalRef (native_message);
			JNIEnv.DeleteLocalRef (native_requiredAspectRatios);
			global::System.GC.KeepAlive (requiredAspectRatios);
			global::System.GC.KeepAlive (workflowStepValidation);
		}
	}

	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/entity/workflow/ScanDocumentPageWorkflowStep$Creator", DoNotGenerateAcw=true)]
	public sealed partial class Creator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {

		/// <summary>
		/// Handle of the Java $Creator class, read from the Creator cache.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members_io_ixrodex_ui_entity_workflow_ScanDocumentPageWorkflowStep_Creator.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes Creator member lookups through the $Creator cache.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_io_ixrodex_ui_entity_workflow_ScanDocumentPageWorkflowStep_Creator; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_io_ixrodex_ui_entity_workflow_ScanDocumentPageWorkflowStep_Creator.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_io_ixrodex_ui_entity_workflow_ScanDocumentPageWorkflowStep_Creator.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java $Creator object with the given ownership.
		/// </summary>
		internal Creator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep.Creator']/constructor[@name='ScanDocumentPageWorkflowStep.Creator' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Creator ()
			: base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same create-bind-finish pattern as above, using the $Creator cache.
			if (Handle != global::System.IntPtr.Zero)
				return;

			JniObjectReference __result = _members_io_ixrodex_ui_entity_workflow_ScanDocumentPageWorkflowStep_Creator.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members_io_ixrodex_ui_entity_workflow_ScanDocumentPageWorkflowStep_Creator.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep.Creator']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::Android.Runtime.RegisterAttribute ("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel @in)
		{
			const string __id = "createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Sends a zero handle when no parcel is given.
			__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
			JniObjectReference __result = _members_io_ixrodex_ui_entity_workflow_ScanDocumentPageWorkflowStep_Creator.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// Returned as a plain Java.Lang.Object, so callers must cast it to the step type.
			var __rsval = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the Parcel wrapper reachable until the Java call has returned.
			global::System.GC.KeepAlive (@in);
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep.Creator']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("newArray", "(I)[Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object[] NewArray (int size)
		{
			const string __id = "newArray.(I)[Ljava/lang/Object;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the size as a Java int. The Java array that comes back is converted into a
			// managed Java.Lang.Object[].
			__args [0] = new JniArgumentValue (size);
			JniObjectReference __result = _members_io_ixrodex_ui_entity_workflow_ScanDocumentPageWorkflowStep_Creator.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return (global::Java.Lang.Object[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
		}

	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep']/method[@name='describeContents' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute ("describeContents", "()I", "")]
	public override unsafe int DescribeContents ()
	{
		const string __id = "describeContents.()I";

		try {
			// Virtual dispatch means the Java object's own describeContents provides the value.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDocumentPageWorkflowStep']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
	[global::Android.Runtime.RegisterAttribute ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
	public override unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
	{
		const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";

		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
		// The flags enum is cast to the int that the Java method expects.
		__args [1] = new JniArgumentValue ((int) flags);
		// Dispatched virtually like DescribeContents, and the Java object writes itself into the
		// parcel.
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		global::System.GC.KeepAlive (parcel);
	}

}
}
