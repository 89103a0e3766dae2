/*
 * Wraps a Java result object for a disability-certificate workflow step so managed code can
 * create, read and copy it through JNI. The step is built from a workflow step, two pages and a
 * recognizer result. The constructor and Copy pack four object handles into a stack array and call
 * Java through the shared _members table. The property and Component methods call Java getters
 * non-virtually and wrap each returned local reference. The nested Creator wraps the Java parcel
 * creator, and since every argument is an existing object reference, no temporary Java objects are
 * made and nothing needs freeing after a call.
 */
using System;
using Android.Runtime;
using IO.Lorvovo.Dcscanner.Model;
using IO.Lorvovo.Sdk.Persistence;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.Entity.Workflow
{
    /// <summary>
    /// Binds to the existing Java class named here; no Java wrapper class is generated for it.
    /// </summary>
    [Register("io/lorvovo/sdk/ui/entity/workflow/DisabilityCertificateWorkflowStepResult", DoNotGenerateAcw = true)]
    public sealed class DisabilityCertificateWorkflowStepResult : BasicWorkflowStepResult
    {
        /// <summary>
        /// Resolves the Java class and the method IDs used by every member, looked up by name and
        /// JNI signature.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/entity/workflow/DisabilityCertificateWorkflowStepResult", typeof(DisabilityCertificateWorkflowStepResult));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java reference, used when GetObject turns a returned handle into this
        /// type.
        /// </summary>
        internal DisabilityCertificateWorkflowStepResult(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Parameter order must match the signature, since arguments are placed into the array by
        /// position.
        /// </summary>
        [Register(".ctor", "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;)V", "")]
        public unsafe DisabilityCertificateWorkflowStepResult(WorkflowStep step, Page capturedPage, Page videoFramePage, DisabilityCertificateRecognizerResultInfo disabilityCertificateResult)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A set handle means the Java object already exists for this peer, so no second one is
            // created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            const string signature = "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;)V";
            // Four slots, one per constructor parameter; HandleOf turns a null argument into a
            // zero handle, which Java receives as null.
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            args[0] = new JniArgumentValue(HandleOf(step));
            args[1] = new JniArgumentValue(HandleOf(capturedPage));
            args[2] = new JniArgumentValue(HandleOf(videoFramePage));
            args[3] = new JniArgumentValue(HandleOf(disabilityCertificateResult));

            // Allocate, bind, then finish. The handle must be attached to this peer, which also
            // takes ownership of the local reference, before FinishCreateInstance is given the
            // peer.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);

            // Keeps the argument wrappers reachable until construction has returned, so their Java
            // references stay valid during the call.
            GC.KeepAlive(step);
            GC.KeepAlive(capturedPage);
            GC.KeepAlive(videoFramePage);
            GC.KeepAlive(disabilityCertificateResult);
        }

        /// <summary>
        /// Calls getDisabilityCertificateResult without virtual dispatch and wraps the returned
        /// local reference; a null result gives null.
        /// </summary>
        public unsafe DisabilityCertificateRecognizerResultInfo DisabilityCertificateResult
        {
            [Register("getDisabilityCertificateResult", "()Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getDisabilityCertificateResult.()Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", this, null);
                return Java.Lang.Object.GetObject<DisabilityCertificateRecognizerResultInfo>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Component1 to Component4 return, in order, the types of the constructor's parameters:
        /// step, captured page, video-frame page and recognizer result.
        /// </summary>
        [Register("component1", "()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;", "")]
        public unsafe WorkflowStep Component1()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;", this, null);
            return Java.Lang.Object.GetObject<WorkflowStep>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component2", "()Lio/lorvovo/sdk/persistence/Page;", "")]
        public unsafe Page Component2()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component2.()Lio/lorvovo/sdk/persistence/Page;", this, null);
            return Java.Lang.Object.GetObject<Page>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component3", "()Lio/lorvovo/sdk/persistence/Page;", "")]
        public unsafe Page Component3()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component3.()Lio/lorvovo/sdk/persistence/Page;", this, null);
            return Java.Lang.Object.GetObject<Page>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component4", "()Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "")]
        public unsafe DisabilityCertificateRecognizerResultInfo Component4()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component4.()Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", this, null);
            return Java.Lang.Object.GetObject<DisabilityCertificateRecognizerResultInfo>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Asks Java to build a new result from four new arguments and wraps the returned object.
        /// </summary>
        [Register("copy", "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;)Lio/lorvovo/sdk/ui/entity/workflow/DisabilityCertificateWorkflowStepResult;", "")]
        public unsafe DisabilityCertificateWorkflowStepResult Copy(WorkflowStep step, Page capturedPage, Page videoFramePage, DisabilityCertificateRecognizerResultInfo disabilityCertificateResult)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            args[0] = new JniArgumentValue(HandleOf(step));
            args[1] = new JniArgumentValue(HandleOf(capturedPage));
            args[2] = new JniArgumentValue(HandleOf(videoFramePage));
            args[3] = new JniArgumentValue(HandleOf(disabilityCertificateResult));

            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;)Lio/lorvovo/sdk/ui/entity/workflow/DisabilityCertificateWorkflowStepResult;", this, args);
            // The result is held in a local so the KeepAlive calls run after it has been wrapped.
            DisabilityCertificateWorkflowStepResult copy = Java.Lang.Object.GetObject<DisabilityCertificateWorkflowStepResult>(result.Handle, JniHandleOwnership.TransferLocalRef);

            GC.KeepAlive(step);
            GC.KeepAlive(capturedPage);
            GC.KeepAlive(videoFramePage);
            GC.KeepAlive(disabilityCertificateResult);
            return copy;
        }

        /// <summary>
        /// A null wrapper becomes a zero handle, which is passed to Java as null.
        /// </summary>
        private static IntPtr HandleOf(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        /// <summary>
        /// Wraps the Java Parcelable creator that rebuilds these results from a Parcel and
        /// allocates arrays of them.
        /// </summary>
        [Register("io/lorvovo/sdk/ui/entity/workflow/DisabilityCertificateWorkflowStepResult$Creator", DoNotGenerateAcw = true)]
        public sealed class Creator : Java.Lang.Object, Android.OS.IParcelableCreator
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/entity/workflow/DisabilityCertificateWorkflowStepResult$Creator", typeof(Creator));

            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            public override JniPeerMembers JniPeerMembers => _members;

            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            protected override Type ThresholdType => _members.ManagedPeerType;

            internal Creator(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates the Java creator through its no-argument constructor, with the same early
            /// return and three-step creation as the outer constructor.
            /// </summary>
            [Register(".ctor", "()V", "")]
            public unsafe Creator()
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                {
                    return;
                }

                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }

            /// <summary>
            /// Passes the parcel handle to Java and wraps the returned object as Java.Lang.Object,
            /// as IParcelableCreator declares; the parcel stays reachable until the call returns.
            /// </summary>
            [Register("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
            public unsafe Java.Lang.Object CreateFromParcel(Android.OS.Parcel @in)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(HandleOf(@in));
                    JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;", this, args);
                    return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(@in);
                }
            }

            /// <summary>
            /// Gets a Java array of the requested length from the creator and converts it to a
            /// managed array, taking over the local reference.
            /// </summary>
            [Register("newArray", "(I)[Ljava/lang/Object;", "")]
            public unsafe Java.Lang.Object[] NewArray(int size)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(size);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("newArray.(I)[Ljava/lang/Object;", this, args);
                return (Java.Lang.Object[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(Java.Lang.Object));
            }
        }
    }
}
