/*
 * Wraps a Java workflow-step result that holds a step and two pages and can be written to an
 * Android parcel. Unlike the sealed barcode subclass, this class can be extended in managed code,
 * so describeContents and writeToParcel each come as a pair: a managed override that C# calls, and
 * a static n_ callback that Java invokes when a managed subclass's Java counterpart receives the
 * call. The handler name in each Register attribute ties a pair together, and its getter builds
 * the delegate once and caches it in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.Entity.Workflow {

	[Register ("io/lorvovo/sdk/ui/entity/workflow/BasicWorkflowStepResult", DoNotGenerateAcw=true)]
	public class BasicWorkflowStepResult : WorkflowStepResult {

		/// <summary>
		/// These delegate caches are filled on first use by the handler getters below, and holding
		/// them in static fields keeps the delegates alive for as long as native code may call
		/// them.
		/// </summary>
		static Delegate cb_describeContents;
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/BasicWorkflowStepResult", typeof (BasicWorkflowStepResult));

		internal static new IntPtr class_ref {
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

		/// <summary>
		/// This constructor is protected so that subclasses can chain to it when the runtime wraps
		/// an existing Java object.
		/// </summary>
		protected BasicWorkflowStepResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;)V", "")]
		public unsafe BasicWorkflowStepResult (WorkflowStep step, global::IO.Lorvovo.Sdk.Persistence.Page capturedPage, global::IO.Lorvovo.Sdk.Persistence.Page videoFramePage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the peer already has a Java handle, so the Java constructor runs
			// only once.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((step == null) ? IntPtr.Zero : step.Handle);
			__args [1] = new JniArgumentValue ((capturedPage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) capturedPage).Handle);
			__args [2] = new JniArgumentValue ((videoFramePage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoFramePage).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;)V", this, __args);
			GC.KeepAlive (step);
			GC.KeepAlive (capturedPage);
			GC.KeepAlive (videoFramePage);
		}

		static Delegate GetDescribeContentsHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the callback so that a managed exception is
			// handed back to Java instead of crossing the native boundary.
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_DescribeContents));
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI call owns native__this and the wrapper must
			// not release it. The call then dispatches virtually, so a managed override runs if
			// there is one.
			var __this = global::Java.Lang.Object.GetObject<BasicWorkflowStepResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			// If the instance is exactly this type, the Java method is called virtually. For a
			// managed subclass, the runtime uses ThresholdClass and ThresholdType to call this
			// class's Java implementation nonvirtually, so an override that calls
			// base.DescribeContents() does not loop back into itself through the callback.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
		}

		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, int> (n_WriteToParcel_Landroid_os_Parcel_I));
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_parcel, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<BasicWorkflowStepResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var parcel = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_parcel, JniHandleOwnership.DoNotTransfer);
			// The raw int flags from Java are cast straight to ParcelableWriteFlags, and any bits
			// the enum does not name are kept as they are.
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (parcel, flags);
		}

		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
			__args [1] = new JniArgumentValue ((int) flags);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			// Only the parcel needs KeepAlive, because flags is a plain value.
			GC.KeepAlive (parcel);
		}

		/// <summary>
		/// Binds the Java parcel factory for this class. CreateFromParcel returns an untyped
		/// Java.Lang.Object and NewArray returns a managed Java.Lang.Object array, so callers cast
		/// the results.
		/// </summary>
		[Register ("io/lorvovo/sdk/ui/entity/workflow/BasicWorkflowStepResult$Creator", DoNotGenerateAcw=true)]
		public sealed class Creator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator, IJavaObject, IDisposable, IJavaPeerable {

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/entity/workflow/BasicWorkflowStepResult$Creator", typeof (Creator));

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
				return (global::Java.Lang.Object[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
			}
		}
	}
}
