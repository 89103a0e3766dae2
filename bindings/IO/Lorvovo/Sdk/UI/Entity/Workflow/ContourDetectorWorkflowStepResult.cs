/*
 * Wraps a Java result object for a contour-detection workflow step so managed code can create it,
 * read it and copy it through JNI. Every member goes through the shared _members table. The
 * constructor and Copy marshal six arguments into a stack array, turning the polygon list into a
 * temporary Java list reference. The getters call Java methods non-virtually and wrap each
 * returned local reference in a managed peer. The nested Creator wraps the Java parcel creator
 * that rebuilds these objects from a Parcel, and GC.KeepAlive holds every argument alive until its
 * JNI call has returned.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using IO.Lorvovo.Sdk.Persistence;
using Java.Interop;
using Net.Lanmeno.Snap.Lib.Detector;

namespace IO.Lorvovo.Sdk.UI.Entity.Workflow
{
    /// <summary>
    /// DoNotGenerateAcw stops the build from emitting a Java wrapper class, so this type binds to
    /// the existing Java class named in the attribute.
    /// </summary>
    [Register("io/lorvovo/sdk/ui/entity/workflow/ContourDetectorWorkflowStepResult", DoNotGenerateAcw = true)]
    public sealed class ContourDetectorWorkflowStepResult : BasicWorkflowStepResult
    {
        /// <summary>
        /// Lookup table for the Java class: it resolves the class reference and the method IDs used
        /// by every call below, keyed by name and JNI signature.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/entity/workflow/ContourDetectorWorkflowStepResult", typeof(ContourDetectorWorkflowStepResult));

        /// <summary>
        /// Class handle for other code in the assembly; ThresholdClass and ThresholdType below
        /// report the same Java class and this managed type to the base class.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this peer takes over the reference
        /// passed in, as GetObject does with TransferLocalRef.
        /// </summary>
        internal ContourDetectorWorkflowStepResult(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The D in the signature is the Java double for detectionScore; the parameters must stay
        /// in this order because the argument array is filled by position.
        /// </summary>
        [Register(".ctor", "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Ljava/util/List;Lnet/lanmeno/snap/lib/detector/DetectionResult;DLio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;)V", "")]
        public unsafe ContourDetectorWorkflowStepResult(WorkflowStep step, IList<PointF> polygon, DetectionResult detectionResult, double detectionScore, Page capturedPage, Page videoFramePage)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java object already exists for this peer, and
            // creating another would leave two Java objects behind one wrapper.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            const string signature = "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Ljava/util/List;Lnet/lanmeno/snap/lib/detector/DetectionResult;DLio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;)V";
            // Copies the managed list into a new Java list and returns a local reference. The
            // finally block deletes it whether or not construction throws, since JNI allows only a
            // limited number of local references per frame.
            IntPtr polygonHandle = JavaList<PointF>.ToLocalJniHandle(polygon);
            try
            {
                // Six slots, one per Java constructor parameter in signature order; HandleOf turns
                // a null argument into a zero handle, which reaches Java as null.
                JniArgumentValue* args = stackalloc JniArgumentValue[6];
                args[0] = new JniArgumentValue(HandleOf(step));
                args[1] = new JniArgumentValue(polygonHandle);
                args[2] = new JniArgumentValue(HandleOf(detectionResult));
                args[3] = new JniArgumentValue(detectionScore);
                args[4] = new JniArgumentValue(HandleOf(capturedPage));
                args[5] = new JniArgumentValue(HandleOf(videoFramePage));

                // StartCreateInstance allocates the Java object, SetHandle binds it to this peer
                // and takes ownership of the local reference, and FinishCreateInstance completes
                // construction. The handle must be set before that last call because the call
                // receives this peer.
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(polygonHandle);
                // Keeps the managed wrappers reachable until the JNI call returns, so a collection
                // cannot release a Java reference that is still being passed.
                GC.KeepAlive(step);
                GC.KeepAlive(polygon);
                GC.KeepAlive(detectionResult);
                GC.KeepAlive(capturedPage);
                GC.KeepAlive(videoFramePage);
            }
        }

        /// <summary>
        /// Calls getDetectionResult non-virtually and hands the returned local reference to
        /// GetObject, which takes ownership of it; a null result gives null.
        /// </summary>
        public unsafe DetectionResult DetectionResult
        {
            [Register("getDetectionResult", "()Lnet/lanmeno/snap/lib/detector/DetectionResult;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getDetectionResult.()Lnet/lanmeno/snap/lib/detector/DetectionResult;", this, null);
                return Java.Lang.Object.GetObject<DetectionResult>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe double DetectionScore
        {
            [Register("getDetectionScore", "()D", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualDoubleMethod("getDetectionScore.()D", this, null);
            }
        }

        /// <summary>
        /// Wraps the Java list returned by getPolygon in a JavaList, which takes over the local
        /// reference.
        /// </summary>
        public unsafe IList<PointF> Polygon
        {
            [Register("getPolygon", "()Ljava/util/List;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getPolygon.()Ljava/util/List;", this, null);
                return JavaList<PointF>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Component1 through Component6 each call the Java method of the same name and return, in
        /// order, the types of the constructor's six parameters: step, polygon, detection result,
        /// score, captured page and video-frame page.
        /// </summary>
        [Register("component1", "()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;", "")]
        public unsafe WorkflowStep Component1()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;", this, null);
            return Java.Lang.Object.GetObject<WorkflowStep>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component2", "()Ljava/util/List;", "")]
        public unsafe IList<PointF> Component2()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component2.()Ljava/util/List;", this, null);
            return JavaList<PointF>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component3", "()Lnet/lanmeno/snap/lib/detector/DetectionResult;", "")]
        public unsafe DetectionResult Component3()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component3.()Lnet/lanmeno/snap/lib/detector/DetectionResult;", this, null);
            return Java.Lang.Object.GetObject<DetectionResult>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component4", "()D", "")]
        public unsafe double Component4()
        {
            return _members.InstanceMethods.InvokeNonvirtualDoubleMethod("component4.()D", this, null);
        }

        [Register("component5", "()Lio/lorvovo/sdk/persistence/Page;", "")]
        public unsafe Page Component5()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component5.()Lio/lorvovo/sdk/persistence/Page;", this, null);
            return Java.Lang.Object.GetObject<Page>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component6", "()Lio/lorvovo/sdk/persistence/Page;", "")]
        public unsafe Page Component6()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component6.()Lio/lorvovo/sdk/persistence/Page;", this, null);
            return Java.Lang.Object.GetObject<Page>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Builds a new Java result from six fresh arguments, marshalled exactly as in the
        /// constructor, and wraps the Java object it returns.
        /// </summary>
        [Register("copy", "(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Ljava/util/List;Lnet/lanmeno/snap/lib/detector/DetectionResult;DLio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;)Lio/lorvovo/sdk/ui/entity/workflow/ContourDetectorWorkflowStepResult;", "")]
        public unsafe ContourDetectorWorkflowStepResult Copy(WorkflowStep step, IList<PointF> polygon, DetectionResult detectionResult, double detectionScore, Page capturedPage, Page videoFramePage)
        {
            // Temporary Java list for the polygon, deleted in the finally block after the call.
            IntPtr polygonHandle = JavaList<PointF>.ToLocalJniHandle(polygon);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[6];
                args[0] = new JniArgumentValue(HandleOf(step));
                args[1] = new JniArgumentValue(polygonHandle);
                args[2] = new JniArgumentValue(HandleOf(detectionResult));
                args[3] = new JniArgumentValue(detectionScore);
                args[4] = new JniArgumentValue(HandleOf(capturedPage));
                args[5] = new JniArgumentValue(HandleOf(videoFramePage));

                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Lio/lorvovo/sdk/ui/entity/workflow/WorkflowStep;Ljava/util/List;Lnet/lanmeno/snap/lib/detector/DetectionResult;DLio/lorvovo/sdk/persistence/Page;Lio/lorvovo/sdk/persistence/Page;)Lio/lorvovo/sdk/ui/entity/workflow/ContourDetectorWorkflowStepResult;", this, args);
                return Java.Lang.Object.GetObject<ContourDetectorWorkflowStepResult>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(polygonHandle);
                GC.KeepAlive(step);
                GC.KeepAlive(polygon);
                GC.KeepAlive(detectionResult);
                GC.KeepAlive(capturedPage);
                GC.KeepAlive(videoFramePage);
            }
        }

        /// <summary>
        /// Maps a null wrapper to a zero handle, so optional arguments reach JNI as Java null
        /// instead of throwing.
        /// </summary>
        private static IntPtr HandleOf(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        /// <summary>
        /// Wraps the Java Parcelable creator for this result type, which Android uses to rebuild
        /// instances from a Parcel and to allocate arrays of them.
        /// </summary>
        [Register("io/lorvovo/sdk/ui/entity/workflow/ContourDetectorWorkflowStepResult$Creator", DoNotGenerateAcw = true)]
        public sealed class Creator : Java.Lang.Object, Android.OS.IParcelableCreator
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/entity/workflow/ContourDetectorWorkflowStepResult$Creator", typeof(Creator));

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
            /// Passes the parcel handle to Java and returns the rebuilt object typed as
            /// Java.Lang.Object, as IParcelableCreator declares.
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
            /// Asks the Java creator for an array of the given length and converts the returned
            /// Java array into a managed Java.Lang.Object array, taking over the local reference.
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
