/*
 * Binds the sealed WorkflowStep subclass ScanDisabilityCertificateWorkflowStep to its Java class,
 * so managed code can create instances, read their five values, copy them and write them to an
 * Android Parcel. Every member goes through one JniPeerMembers cache: the constructors create the
 * Java object and bind its reference with SetHandle, and the accessors, Copy and the parcel
 * methods look up a Java method by a "name.signature" key and convert the JNI result into managed
 * types. Strings and the aspect-ratio list are turned into JNI local references before a call and
 * deleted in finally blocks afterwards. The nested Creator uses its own cache for the Java
 * $Creator class, which rebuilds objects from a Parcel and makes object arrays.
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

// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']"
[global::Android.Runtime.RegisterAttribute ("io/lorvovo/sdk/ui/entity/workflow/ScanDisabilityCertificateWorkflowStep", DoNotGenerateAcw=true)]
public sealed partial class ScanDisabilityCertificateWorkflowStep : global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep {

	/// <summary>
	/// Cache of JNI class and method lookups for the Java class named here, shared by all
	/// instances. Each __id string below is a key into it, and the typeof argument ties that Java
	/// class to this managed type.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/ScanDisabilityCertificateWorkflowStep", typeof (ScanDisabilityCertificateWorkflowStep));

	/// <summary>
	/// Hides the base class's class_ref. It returns the JNI class handle that _members already
	/// resolved, so the class is not looked up again.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Points the runtime at this type's member cache, so members called on an instance resolve
	/// against this Java class rather than against WorkflowStep's.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Gives the same class handle as class_ref. Together with ThresholdType it names the Java
	/// class and managed type that this binding stands for.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// The managed type registered with _members, which is ScanDisabilityCertificateWorkflowStep
	/// itself.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The runtime uses this constructor when it wraps a Java object that already exists, for
	/// example a result passed to GetObject. The transfer argument says whether the wrapper takes
	/// over the given reference or leaves it with the caller.
	/// </summary>
	internal ScanDisabilityCertificateWorkflowStep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']/constructor[@name='ScanDisabilityCertificateWorkflowStep' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe ScanDisabilityCertificateWorkflowStep ()
		: base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base constructor was given IntPtr.Zero, so Handle stays zero unless a Java object is
		// already bound to this instance. In that case the constructor returns early and no second
		// Java object is made.
		if (Handle != global::System.IntPtr.Zero)
			return;

		// StartCreateInstance creates the Java object for this runtime type and the no-argument
		// signature. SetHandle then takes over the returned local reference, and
		// FinishCreateInstance completes construction on the now-bound instance. The three calls
		// only work in this order.
		JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
		SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']/constructor[@name='ScanDisabilityCertificateWorkflowStep' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.List&lt;net.lanmeno.snap.lib.detector.PageAspectRatio&gt;'] and parameter[4][@type='boolean'] and parameter[5][@type='io.lorvovo.sdk.ui.entity.workflow.WorkflowStep.WorkflowStepValidationHandler']]"
	[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;ZLio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;)V", "")]
	public unsafe ScanDisabilityCertificateWorkflowStep (string title, string message, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio> requiredAspectRatios, bool wantsCapturedPage, global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep.IWorkflowStepValidationHandler workflowStepValidation)
		: base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != global::System.IntPtr.Zero)
			return;

		// Each string becomes a new JNI local reference that this constructor owns and must
		// delete. The list becomes a java.util.List local reference in the same way.
		IntPtr native_title = JNIEnv.NewString (title);
		IntPtr native_message = JNIEnv.NewString (message);
		IntPtr native_requiredAspectRatios = JavaList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio>.ToLocalJniHandle (requiredAspectRatios);
		try {
			// There are five slots, one for each parameter of the Java signature and in the same
			// order: title, message, list, boolean, handler. A different order would pass values
			// to the wrong Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (native_title);
			__args [1] = new JniArgumentValue (native_message);
			__args [2] = new JniArgumentValue (native_requiredAspectRatios);
			__args [3] = new JniArgumentValue (wantsCapturedPage);
			// A null handler goes across as a zero handle, which Java receives as null. A non-null
			// handler passes its existing handle, which this code does not own and therefore never
			// deletes.
			__args [4] = new JniArgumentValue ((workflowStepValidation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) workflowStepValidation).Handle);
			// The signature string must match the Java constructor exactly. The same string and
			// the same arguments go to both Start and Finish.
			JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;ZLio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;)V", this.GetType (), __args);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;ZLio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;)V", this, __args);
		} finally {
			// Runs even when construction throws, and deletes only the three local references
			// created above.
			JNIEnv.DeleteLocalRef (native_title);
			JNIEnv.DeleteLocalRef (native_message);
			JNIEnv.DeleteLocalRef (native_requiredAspectRatios);
			// Keeps the managed list and the handler reachable until this point, so their Java
			// objects are not released while the call may still be using their handles.
			global::System.GC.KeepAlive (requiredAspectRatios);
			global::System.GC.KeepAlive (workflowStepValidation);
		}
	}

	/// <summary>
	/// A second member cache, for the nested Java class $Creator. Only the Creator type below uses
	/// it.
	/// </summary>
	static readonly JniPeerMembers _members_io_ixrodex_ui_entity_workflow_ScanDisabilityCertificateWorkflowStep_Creator = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/ScanDisabilityCertificateWorkflowStep$Creator", typeof (ScanDisabilityCertificateWorkflowStep.Creator));

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']/method[@name='component1' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute ("component1", "()Ljava/lang/String;", "")]
	public unsafe string Component1 ()
	{
		// The key is the Java method name, a dot, then its JNI signature, here with no arguments
		// and a String result. The return types of Component1 through Component5 match the five
		// constructor parameters in order.
		const string __id = "component1.()Ljava/lang/String;";

		try {
			// Calls this class's own component1 without virtual dispatch. GetString then converts
			// the string, and TransferLocalRef lets it free the local reference.
			JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']/method[@name='component2' and count(parameter)=0]"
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

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']/method[@name='component3' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute ("component3", "()Ljava/util/List;", "")]
	public unsafe global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio> Component3 ()
	{
		const string __id = "component3.()Ljava/util/List;";

		try {
			// Converts the returned java.util.List handle into an IList of PageAspectRatio and
			// hands over the local reference.
			JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JavaList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']/method[@name='component4' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute ("component4", "()Z", "")]
	public unsafe bool Component4 ()
	{
		const string __id = "component4.()Z";

		try {
			// The boolean comes back as a primitive, so there is no reference to release.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']/method[@name='component5' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute ("component5", "()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;", "")]
	public unsafe global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep.IWorkflowStepValidationHandler Component5 ()
	{
		const string __id = "component5.()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;";

		try {
			JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetObject reuses or creates a managed wrapper for the returned handler, and gives
			// null when Java returns null.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep.IWorkflowStepValidationHandler> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']/method[@name='copy' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.List&lt;net.lanmeno.snap.lib.detector.PageAspectRatio&gt;'] and parameter[4][@type='boolean'] and parameter[5][@type='io.lorvovo.sdk.ui.entity.workflow.WorkflowStep.WorkflowStepValidationHandler']]"
	[global::Android.Runtime.RegisterAttribute ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;ZLio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;)Lio/lorvovo/sdk/ui/entity/workflow/ScanDisabilityCertificateWorkflowStep;", "")]
	public unsafe global::IO.Lorvovo.Sdk.UI.Entity.Workflow.ScanDisabilityCertificateWorkflowStep Copy (string title, string message, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio> requiredAspectRatios, bool wantsCapturedPage, global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep.IWorkflowStepValidationHandler workflowStepValidation)
	{
		// Marshals its arguments exactly as the five-argument constructor does, with the same
		// ownership and cleanup rules. It then invokes copy on this existing instance instead of
		// creating an object directly.
		const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;ZLio/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler;)Lio/lorvovo/sdk/ui/entity/workflow/ScanDisabilityCertificateWorkflowStep;";
		IntPtr native_title = JNIEnv.NewString (title);
		IntPtr native_message = JNIEnv.NewString (message);
		IntPtr native_requiredAspectRatios = JavaList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio>.ToLocalJniHandle (requiredAspectRatios);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (native_title);
			__args [1] = new JniArgumentValue (native_message);
			__args [2] = new JniArgumentValue (native_requiredAspectRatios);
			__args [3] = new JniArgumentValue (wantsCapturedPage);
			__args [4] = new JniArgumentValue ((workflowStepValidation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) workflowStepValidation).Handle);
			JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The Java result is wrapped as a ScanDisabilityCertificateWorkflowStep by GetObject,
			// which takes over the local reference.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.ScanDisabilityCertificateWorkflowStep> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_title);
			JNIEnv.DeleteLocalRef (native_message);
			JNIEnv.DeleteLocalRef (native_requiredAspectRatios);
			global::System.GC.KeepAlive (requiredAspectRatios);
			global::System.GC.KeepAlive (workflowStepValidation);
		}
	}

	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/entity/workflow/ScanDisabilityCertificateWorkflowStep$Creator", DoNotGenerateAcw=true)]
	public sealed partial class Creator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {

		/// <summary>
		/// The JNI class handle of the Java $Creator class, read from the Creator cache, not from
		/// _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members_io_ixrodex_ui_entity_workflow_ScanDisabilityCertificateWorkflowStep_Creator.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes Creator instances resolve their members through the $Creator cache.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_io_ixrodex_ui_entity_workflow_ScanDisabilityCertificateWorkflowStep_Creator; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_io_ixrodex_ui_entity_workflow_ScanDisabilityCertificateWorkflowStep_Creator.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_io_ixrodex_ui_entity_workflow_ScanDisabilityCertificateWorkflowStep_Creator.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java $Creator object. The transfer argument decides who owns the
		/// reference.
		/// </summary>
		internal Creator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep.Creator']/constructor[@name='ScanDisabilityCertificateWorkflowStep.Creator' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Creator ()
			: base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Follows the same create-bind-finish order as the step's own constructors, but uses
			// the $Creator cache and its no-argument constructor.
			if (Handle != global::System.IntPtr.Zero)
				return;

			JniObjectReference __result = _members_io_ixrodex_ui_entity_workflow_ScanDisabilityCertificateWorkflowStep_Creator.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members_io_ixrodex_ui_entity_workflow_ScanDisabilityCertificateWorkflowStep_Creator.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep.Creator']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::Android.Runtime.RegisterAttribute ("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel @in)
		{
			const string __id = "createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null parcel goes across as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
			// The result is a plain Java.Lang.Object, not the step type, so callers have to cast
			// it themselves.
			JniObjectReference __result = _members_io_ixrodex_ui_entity_workflow_ScanDisabilityCertificateWorkflowStep_Creator.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			var __rsval = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the managed Parcel wrapper reachable until the Java call has finished with its
			// handle.
			global::System.GC.KeepAlive (@in);
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep.Creator']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("newArray", "(I)[Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object[] NewArray (int size)
		{
			const string __id = "newArray.(I)[Ljava/lang/Object;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The size goes across as a Java int. The returned Java array is converted into a
			// managed Java.Lang.Object[], and its local reference is released.
			__args [0] = new JniArgumentValue (size);
			JniObjectReference __result = _members_io_ixrodex_ui_entity_workflow_ScanDisabilityCertificateWorkflowStep_Creator.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return (global::Java.Lang.Object[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
		}

	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']/method[@name='describeContents' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute ("describeContents", "()I", "")]
	public override unsafe int DescribeContents ()
	{
		const string __id = "describeContents.()I";

		try {
			// InvokeAbstractInt32Method dispatches virtually, so the Java object's own
			// describeContents runs. This member is an override because the base type declares it.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='ScanDisabilityCertificateWorkflowStep']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
	[global::Android.Runtime.RegisterAttribute ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
	public override unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
	{
		const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";

		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
		// The ParcelableWriteFlags value is cast to int because the Java method takes an int flags
		// argument.
		__args [1] = new JniArgumentValue ((int) flags);
		// Dispatched virtually in the same way as DescribeContents, and the Java object writes its
		// state into the given parcel. There is no result to convert.
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		global::System.GC.KeepAlive (parcel);
	}

}
}
