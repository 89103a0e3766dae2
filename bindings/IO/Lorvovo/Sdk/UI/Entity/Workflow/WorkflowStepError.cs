/*
 * Wraps a sealed Java class that carries an int error code, a localized description string and a
 * ShowMode value, plus its nested ShowMode enum. The public constructor builds a new Java object
 * through JNI: it converts the string to a JNI local reference, allocates the object, attaches the
 * handle to this wrapper, then runs the Java constructor, releasing the temporary string reference
 * afterwards. The getters call the Java getters nonvirtually and convert what comes back, copying
 * the string into a .NET string and mapping the ShowMode reference to its managed peer. ShowMode
 * reads its DIALOG and TOAST constants from Java static fields on each access and forwards ValueOf
 * and Values to the Java enum's static methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.Entity.Workflow {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStepError", DoNotGenerateAcw=true)]
	public sealed class WorkflowStepError : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class, taken from the cached peer members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Holds the class lookup and the constructor, getter and method IDs used throughout this
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStepError", typeof (WorkflowStepError));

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
		/// Used when an existing Java WorkflowStepError reference is wrapped rather than created
		/// here.
		/// </summary>
		internal WorkflowStepError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError']/constructor[@name='WorkflowStepError' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.lorvovo.sdk.ui.entity.workflow.WorkflowStepError.ShowMode']]"
		[Register (".ctor", "(ILjava/lang/String;Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode;)V", "")]
		public unsafe WorkflowStepError (int errorWithCode, string localizedDescription, global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepError.ShowMode showMode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given IntPtr.Zero, so Handle is normally zero here; a nonzero value
			// means a Java object is already attached, and building a second one must be skipped.
			if (Handle != IntPtr.Zero)
				return;
			// Creates a Java string as a JNI local reference; the finally block deletes it whether
			// or not construction succeeds.
			IntPtr native_localizedDescription = JNIEnv.NewString (localizedDescription);
			try {
			// Constructor signature: int, String and ShowMode arguments, void result.
			const string __id = "(ILjava/lang/String;Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (errorWithCode);
			__args [1] = new JniArgumentValue (native_localizedDescription);
			// A null showMode reaches Java as a null reference.
			__args [2] = new JniArgumentValue ((showMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) showMode).Handle);
			// StartCreateInstance allocates the Java object, SetHandle binds this wrapper to it
			// and takes ownership of the local reference, and only then does FinishCreateInstance
			// run the Java constructor, so the managed object is bound before that constructor
			// body executes.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The string's local reference is freed after the call; KeepAlive holds showMode
				// until here so its handle stays valid during construction.
				JNIEnv.DeleteLocalRef (native_localizedDescription);
				GC.KeepAlive (showMode);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError']/field[@name='errorWithCode']"
		public unsafe int ErrorWithCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError']/method[@name='getErrorWithCode' and count(parameter)=0]"
			[Register ("getErrorWithCode", "()I", "")]
			get {
				// Invoked nonvirtually: the class is sealed, so the method declared on this class
				// is called directly.
				const string __id = "getErrorWithCode.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError']/field[@name='localizedDescription']"
		public unsafe string LocalizedDescription {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError']/method[@name='getLocalizedDescription' and count(parameter)=0]"
			[Register ("getLocalizedDescription", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLocalizedDescription.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Copies the Java string into a .NET string and releases the local reference
					// that the call returned.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError']/field[@name='showMode']"
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError']/method[@name='getShowMode' and count(parameter)=0]"
		[Register ("getShowMode", "()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode;", "")]
		public unsafe global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepError.ShowMode GetShowMode ()
		{
			const string __id = "getShowMode.()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Returns the managed ShowMode peer for the handle, taking over the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepError.ShowMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError.ShowMode']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode", DoNotGenerateAcw=true)]
		public sealed class ShowMode : global::Java.Lang.Enum {


			/// <summary>
			/// Separate peer members for the nested enum class, used by its static fields and
			/// methods.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode", typeof (ShowMode));

			// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError.ShowMode']/field[@name='DIALOG']"
			[Register ("DIALOG")]
			public static global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepError.ShowMode Dialog {
				get {
					// Each access reads the DIALOG static field over JNI again; nothing is cached
					// on the managed side.
					return Java.Lang.Object.GetObject<ShowMode> (_members.StaticFields.GetObjectValue ("DIALOG.Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError.ShowMode']/field[@name='TOAST']"
			[Register ("TOAST")]
			public static global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepError.ShowMode Toast {
				get {
					// Same lookup as Dialog, for the TOAST field.
					return Java.Lang.Object.GetObject<ShowMode> (_members.StaticFields.GetObjectValue ("TOAST.Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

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
			/// Used when Java enum references, such as the static fields above, are wrapped as
			/// managed peers.
			/// </summary>
			internal ShowMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError.ShowMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode;", "")]
			public static unsafe global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepError.ShowMode ValueOf (string p0)
			{
				// The name is passed to the Java enum's valueOf, which rejects a name matching no
				// constant; the local string reference is deleted in the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode;", __args);
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepError.ShowMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.entity.workflow']/class[@name='WorkflowStepError.ShowMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode;", "")]
			public static unsafe global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepError.ShowMode[] Values ()
			{
				// Java's values() returns a new array of the constants in declaration order;
				// GetArray converts it into a managed ShowMode array and releases the local
				// reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod  ("values.()[Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStepError$ShowMode;", null);
				return (global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepError.ShowMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Lorvovo.Sdk.UI.Entity.Workflow.WorkflowStepError.ShowMode));
			}
		}
	}
}
