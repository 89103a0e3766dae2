/*
 * Wraps a Java detector object behind the managed IMultipleObjectsDetector interface. Each detect
 * overload packs its arguments into a stack array of JniArgumentValue and calls the Java method
 * named by its JNI signature through _members. It then wraps the returned Java list reference as
 * an IList of Polygon. The NV21 overload first copies the byte array into a Java array, and after
 * the call copies it back and deletes it. SetParams passes a parameters object to the Java side
 * and returns nothing.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Multipleobjectsscanner
{
    [global::Android.Runtime.Register("io/lorvovo/multipleobjectsscanner/StubMultipleObjectsDetector", DoNotGenerateAcw=true)]
    public sealed class StubMultipleObjectsDetector : global::Java.Lang.Object, global::IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetector
    {
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        internal StubMultipleObjectsDetector(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe StubMultipleObjectsDetector() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already bound to this wrapper, no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Creates the Java object through its no-argument constructor; the handle must be
                // set before FinishCreateInstance, which receives this.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }
            finally
            {
            }
        }


        [Register("detectOnBitmap", "(Landroid/graphics/Bitmap;)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon> DetectOnBitmap(global::Android.Graphics.Bitmap image)
        {
            const string __id = "detectOnBitmap.(Landroid/graphics/Bitmap;)Ljava/util/List;";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // A null bitmap is sent as a null Java reference; nothing here checks it, so the
                // Java method decides what happens.
                __args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
                // The call dispatches to the Java object's own method; TransferLocalRef hands the
                // returned list's local reference to the wrapper.
                var __rm = global::Android.Runtime.JavaList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                // Runs after the call returns, so the bitmap's Java reference stays valid for the
                // whole call.
                GC.KeepAlive (image);
                return __rm;
            }
            finally
            {
            }
        }

        [Register("detectOnBitmap", "(Landroid/graphics/Bitmap;I)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon> DetectOnBitmap(global::Android.Graphics.Bitmap image, int orientation)
        {
            const string __id = "detectOnBitmap.(Landroid/graphics/Bitmap;I)Ljava/util/List;";
            try
            {
                var __args = stackalloc JniArgumentValue[2];
                __args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
                // Orientation is passed as a raw int with no range check on the managed side.
                __args [1] = new JniArgumentValue (orientation);
                var __rm = global::Android.Runtime.JavaList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                GC.KeepAlive (image);
                return __rm;
            }
            finally
            {
            }
        }

        [Register("detectOnNV21", "([BIII)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon> DetectOnNV21(byte[] nv21, int width, int height, int orientation)
        {
            const string __id = "detectOnNV21.([BIII)Ljava/util/List;";
            // Copies nv21 into a new Java byte array local reference. Nothing compares its length
            // with width and height. For reference, an NV21 frame of 640 by 480 holds 640*480 luma
            // bytes plus 640*480/2 chroma bytes, 460800 in all.
            IntPtr native_nv21 = JNIEnv.NewArray (nv21);
            try
            {
                var __args = stackalloc JniArgumentValue[4];
                __args [0] = new JniArgumentValue (native_nv21);
                __args [1] = new JniArgumentValue (width);
                __args [2] = new JniArgumentValue (height);
                __args [3] = new JniArgumentValue (orientation);
                var __rm = global::Android.Runtime.JavaList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __rm;
            }
            finally
            {
                // Runs on success and on exception. Any writes the Java method made to its array
                // are copied back into nv21, then the local reference is freed; with a null nv21
                // nothing is copied or deleted.
                if (nv21 != null)
                {
                    JNIEnv.CopyArray (native_nv21, nv21);
                    JNIEnv.DeleteLocalRef (native_nv21);
                }
                GC.KeepAlive (nv21);
            }
        }

        [Register("setParams", "(Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$Params;)V", "")]
        public unsafe void SetParams(global::IO.Lorvovo.Multipleobjectsscanner.MultipleObjectsDetectorParams @params)
        {
            const string __id = "setParams.(Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$Params;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // A null params is sent as a null Java reference.
                __args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                GC.KeepAlive (@params);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Ties this type to its Java class; class_ref, the threshold members and every call above
        /// resolve methods through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/multipleobjectsscanner/StubMultipleObjectsDetector", typeof (StubMultipleObjectsDetector));
    }

}
