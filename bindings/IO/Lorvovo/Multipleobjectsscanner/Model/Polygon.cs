/*
 * Wraps a Java polygon object so managed code can build one from a detection result plus integer
 * and float point lists, and read those three values back. Every call goes through the static
 * _members table, which names the Java class and finds each method by its JNI signature. The
 * constructor turns the managed lists into temporary Java lists, creates the Java object and binds
 * its handle to this wrapper. The getters call the Java accessors and wrap each returned local
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Multipleobjectsscanner.Model
{
    /// <summary>
    /// Represents a detected polygon in a video frame or an image.
    /// </summary>
    [global::Android.Runtime.Register ("io/lorvovo/multipleobjectsscanner/model/Polygon", DoNotGenerateAcw=true)]
    public sealed class Polygon : global::Java.Lang.Object {
        /// <summary>
        /// Handle of the Java class, read from _members.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        internal Polygon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        { }

        [Register (".ctor", "(Lnet/lanmeno/snap/lib/detector/DetectionResult;Ljava/util/List;Ljava/util/List;)V", "")]
        public unsafe Polygon (global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult? detectionResult, global::System.Collections.Generic.IList<global::Android.Graphics.Point>? polygon, global::System.Collections.Generic.IList<global::Android.Graphics.PointF>? polygonF)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already bound, so no second Java object is
            // created for this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // Both lists become Java list local references used as constructor arguments; finally
            // releases them whether or not construction succeeds.
            IntPtr native_polygon = global::Android.Runtime.JavaList<global::Android.Graphics.Point>.ToLocalJniHandle (polygon);
            IntPtr native_polygonF = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (polygonF);

            try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue ((detectionResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) detectionResult).Handle);
            __args [1] = new JniArgumentValue (native_polygon);
            __args [2] = new JniArgumentValue (native_polygonF);
                // StartCreateInstance makes the Java object and SetHandle binds it and takes over
                // its local reference. FinishCreateInstance receives this, so the handle must
                // already be set; the three steps must stay in this order.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/lib/detector/DetectionResult;Ljava/util/List;Ljava/util/List;)V", GetType (), __args);
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/lib/detector/DetectionResult;Ljava/util/List;Ljava/util/List;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_polygon);
                JNIEnv.DeleteLocalRef (native_polygonF);
                // Keeps the managed arguments reachable until after the JNI call, so their Java
                // references are not released while the constructor still uses them.
                GC.KeepAlive (detectionResult);
                GC.KeepAlive (polygon);
                GC.KeepAlive (polygonF);
            }
        }

        public unsafe global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult? DetectionResult {
            [Register ("getDetectionResult", "()Lnet/lanmeno/snap/lib/detector/DetectionResult;", "")]
            get {
                const string __id = "getDetectionResult.()Lnet/lanmeno/snap/lib/detector/DetectionResult;";
                try {
                    // Calls the Java getter without virtual dispatch; TransferLocalRef lets the
                    // returned wrapper own and release the local reference, and a null Java result
                    // gives null.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public unsafe global::System.Collections.Generic.IList<global::Android.Graphics.PointF> PolygonF {
            [Register ("getPolygonF", "()Ljava/util/List;", "")]
            get {
                const string __id = "getPolygonF.()Ljava/util/List;";
                try {
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    // Same pattern as DetectionResult, but the returned Java list reference is
                    // wrapped as an IList of PointF.
                    return global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Reads the integer-point list the same way PolygonF reads the float one, but as a method
        /// rather than a property.
        /// </summary>
        [Register ("getPolygon", "()Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::Android.Graphics.Point>? GetPolygon ()
        {
            const string __id = "getPolygon.()Ljava/util/List;";
            try {
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Android.Runtime.JavaList<global::Android.Graphics.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Binds this type to its Java class; class_ref, the threshold members, the constructor and
        /// every getter resolve through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/multipleobjectsscanner/model/Polygon", typeof (Polygon));
    }
}
