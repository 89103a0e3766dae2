/*
 * Exposes a Java abstract class that implements Android's Parcelable interface as an abstract .NET
 * peer, and supplies WorkflowStepInvoker as the concrete wrapper for Java instances whose managed
 * type would otherwise be abstract. The invoker forwards DescribeContents and WriteToParcel across
 * JNI to whatever Java subclass backs the handle. Each class keeps its own static JniPeerMembers
 * bound to the same Java class name, and the (IntPtr, JniHandleOwnership) constructors attach a
 * managed object to an existing Java object instead of creating one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.Entity.Workflow {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStep']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStep", DoNotGenerateAcw=true)]
	public abstract class WorkflowStep : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Caches the JNI class lookup and method IDs; class_ref, ThresholdClass and ThresholdType
		/// all read from this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStep", typeof (WorkflowStep));

		internal static IntPtr class_ref {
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

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base whether this wrapper takes
		/// over the JNI reference or leaves it with the caller.
		/// </summary>
		protected WorkflowStep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The attribute binds the Java name and JNI signature "()I" (no arguments, int result);
		/// subclasses must supply the body.
		/// </summary>
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public abstract int DescribeContents ();

		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public abstract void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags);

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/interface[@name='WorkflowStep.WorkflowStepValidationHandler']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStep$WorkflowStepValidationHandler", "", "")]
		public interface IWorkflowStepValidationHandler : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStep']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStep", DoNotGenerateAcw=true)]
	internal class WorkflowStepInvoker : IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStep {

		public WorkflowStepInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to typeof(WorkflowStepInvoker) rather than the abstract type, so ManagedPeerType
		/// reports the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStep", typeof (WorkflowStepInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStep']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			// The id joins method name and JNI signature, which together pick the Java method to
			// look up.
			const string __id = "describeContents.()I";
			try {
				// The abstract-method call dispatches virtually, so the Java subclass's
				// implementation runs; null means no arguments.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStep']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				// Two argument slots on the stack, matching the Parcel and int in the signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null dest is passed to Java as a null reference rather than failing on the
				// cast.
				__args [0] = new global::Java.Interop.JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				// The flags enum is sent as its raw int, matching the "I" in the signature.
				__args [1] = new global::Java.Interop.JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps dest reachable until the JNI call returns, so its handle stays valid while
				// Java uses it.
				GC.KeepAlive (dest);
			}
		}

	}
}
