/*
 * Managed wrappers that let .NET code hold and pass instances of a Java class and its nested class
 * DetectedFrameData through JNI. Each wrapper keeps one static member table keyed by its
 * registered Java name. Every override here answers from that table, so the class handle, peer
 * members and threshold type always describe the same class. Every instance, including a
 * subclass's, is built by a handle constructor around an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Workflow.Camera {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.workflow.camera']/class[@name='WorkflowFrameHandler']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/workflow/camera/WorkflowFrameHandler", DoNotGenerateAcw=true)]
	public class WorkflowFrameHandler : global::Java.Lang.Object {
		/// <summary>
		/// The Java name here must match the one in the Register attribute, or member lookups would
		/// go to another class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/workflow/camera/WorkflowFrameHandler", typeof (WorkflowFrameHandler));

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

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// transfer tells the base whether this wrapper takes over the passed JNI reference or
		/// leaves it to the caller.
		/// </summary>
		protected WorkflowFrameHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.workflow.camera']/class[@name='WorkflowFrameHandler.DetectedFrameData']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/workflow/camera/WorkflowFrameHandler$DetectedFrameData", DoNotGenerateAcw=true)]
		public sealed class DetectedFrameData : global::Java.Lang.Object {
			/// <summary>
			/// The $ is JNI naming for a nested class, so lookups reach the inner Java class and
			/// not the outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/workflow/camera/WorkflowFrameHandler$DetectedFrameData", typeof (DetectedFrameData));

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

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal on a sealed class, so code outside this assembly gets an instance only by
			/// having the runtime wrap a Java reference.
			/// </summary>
			internal DetectedFrameData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
