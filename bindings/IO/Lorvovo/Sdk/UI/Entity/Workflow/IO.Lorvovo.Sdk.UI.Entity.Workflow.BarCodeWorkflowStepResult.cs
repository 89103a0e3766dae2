/*
 * Wraps, as a sealed class, a Java result type that adds a barcode scanning result to
 * BasicWorkflowStepResult, and lets managed code build one, read its parts and copy it. Every call
 * goes through the shared static _members, which resolves the Java class and its method IDs from
 * the JNI names and signatures in the strings. Arguments become raw handles in a stack buffer, the
 * Java method runs, and any returned reference is wrapped with GetObject, which takes over that
 * local reference. The nested Creator wraps the Java parcel factory for this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.Entity.Workflow {

	[Register ("io/lorvovo/sdk/ui/entity/workflow/BarCodeWorkflowStepResult", DoNotGenerateAcw=true)]
	public sealed class BarCodeWorkflowStepResult : BasicWorkflowStepResult {

		/// <summary>
		/// Keyed by the Java class name, and every member below looks up its Java method through
		/// this one instance, so the string must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/BarCodeWorkflowStepResult", typeof (BarCodeWorkflowStepResult));

		/// <summary>
		/// Hides the base class_ref, so code that names this type gets this Java class and not the
		/// parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These report this type's Java class and managed type to the runtime, which compares them
		/// with the actual instance when it chooses between virtual and nonvirtual dispatch in
		/// inherited calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of the reference.
		/// </summary>
		internal BarCodeWorkflowStepResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;)V", "")]
		public unsafe BarCodeWorkflowStepResult (WorkflowStep step, global::IO.Lorvovo.Sdk.Persistence.Page capturedPage, global::IO.Lorvovo.Sdk.Persistence.Page videoFramePage, global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult barcodeResults) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// There are four argument slots on the stack, in the order of the JNI signature, and a
			// null argument goes in as IntPtr.Zero, which Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((step == null) ? IntPtr.Zero : step.Handle);
			__args [1] = new JniArgumentValue ((capturedPage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) capturedPage).Handle);
			__args [2] = new JniArgumentValue ((videoFramePage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoFramePage).Handle);
			__args [3] = new JniArgumentValue ((barcodeResults == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeResults).Handle);
			// StartCreateInstance allocates the Java object for the runtime type and SetHandle
			// adopts its local reference as this wrapper's handle. Only then does
			// FinishCreateInstance run the Java constructor with the same arguments, because it
			// works through this wrapper's handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;)V", this, __args);
			// Keeps the argument wrappers reachable until the Java call has returned, so a
			// finalizer cannot release a handle that is still sitting in __args.
			GC.KeepAlive (step);
			GC.KeepAlive (capturedPage);
			GC.KeepAlive (videoFramePage);
			GC.KeepAlive (barcodeResults);
		}

		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult BarcodeResults {
			[Register ("getBarcodeResults", "()Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
			get {
				// A nonvirtual call is enough because the class is sealed. The returned local
				// reference goes to GetObject, which yields null for a null reference and may
				// reuse a wrapper already bound to that Java object.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBarcodeResults.()Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Component1 through Component4 have return types that follow the constructor's parameter
		/// order: the step, two pages, then the barcode result.
		/// </summary>
		[Register ("component1", "()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;", "")]
		public unsafe WorkflowStep Component1 ()
		{
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;", this, null);
			return global::Java.Lang.Object.GetObject<WorkflowStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component2", "()Lio/lorvovo/sdk/persistence/Page;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Persistence.Page Component2 ()
		{
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Lio/lorvovo/sdk/persistence/Page;", this, null);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component3", "()Lio/lorvovo/sdk/persistence/Page;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Persistence.Page Component3 ()
		{
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Lio/lorvovo/sdk/persistence/Page;", this, null);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component4", "()Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult Component4 ()
		{
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;", this, null);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Passes all four values, any of which may be null, to the Java copy method and wraps
		/// whatever object the Java side returns.
		/// </summary>
		[Register ("copy", "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;)Lio/lorvovo/sdk/ui/entity/workflow/BarCodeWorkflowStepResult;", "")]
		public unsafe BarCodeWorkflowStepResult Copy (WorkflowStep step, global::IO.Lorvovo.Sdk.Persistence.Page capturedPage, global::IO.Lorvovo.Sdk.Persistence.Page videoFramePage, global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult barcodeResults)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((step == null) ? IntPtr.Zero : step.Handle);
			__args [1] = new JniArgumentValue ((capturedPage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) capturedPage).Handle);
			__args [2] = new JniArgumentValue ((videoFramePage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoFramePage).Handle);
			__args [3] = new JniArgumentValue ((barcodeResults == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeResults).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;)Lio/lorvovo/sdk/ui/entity/workflow/BarCodeWorkflowStepResult;", this, __args);
			// The result is wrapped before the KeepAlive calls, so the arguments stay reachable
			// through the whole Java call and the wrapping step.
			var __ret = global::Java.Lang.Object.GetObject<BarCodeWorkflowStepResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (step);
			GC.KeepAlive (capturedPage);
			GC.KeepAlive (videoFramePage);
			GC.KeepAlive (barcodeResults);
			return __ret;
		}

		/// <summary>
		/// Declared new because it hides the Creator nested in BasicWorkflowStepResult; it binds a
		/// separate Java class that handles this type's parcels.
		/// </summary>
		[Register ("io/lorvovo/sdk/ui/entity/workflow/BarCodeWorkflowStepResult$Creator", DoNotGenerateAcw=true)]
		public new sealed class Creator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator, IJavaObject, IDisposable, IJavaPeerable {

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/BarCodeWorkflowStepResult$Creator", typeof (Creator));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Creator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe Creator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Returns a plain Java.Lang.Object, so callers must cast it to the result type they
			/// expect.
			/// </summary>
			[Register ("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel @in)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;", this, __args);
				var __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (@in);
				return __ret;
			}

			[Register ("newArray", "(I)[Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object[] NewArray (int size)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (size);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newArray.(I)[Ljava/lang/Object;", this, __args);
				// JNIEnv.GetArray turns the returned Java array into a managed Java.Lang.Object
				// array and releases the local reference.
				return (global::Java.Lang.Object[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
			}
		}
	}
}
