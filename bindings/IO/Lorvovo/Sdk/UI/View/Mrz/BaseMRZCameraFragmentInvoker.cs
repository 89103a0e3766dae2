/*
 * Managed wrapper bound to the same Java class as BaseMRZCameraFragment, so a Java instance can be
 * wrapped from a raw JNI handle. DoNotGenerateAcw stops a Java callable wrapper being generated
 * for it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Mrz
{
    [global::Android.Runtime.Register("io/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment", DoNotGenerateAcw = true)]
    internal class BaseMRZCameraFragmentInvoker : BaseMRZCameraFragment
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment", typeof(BaseMRZCameraFragmentInvoker));

        /// <summary>
        /// The handle and ownership flag go straight to the base constructor, which decides whether
        /// the JNI reference is kept, copied or released.
        /// </summary>
        public BaseMRZCameraFragmentInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override System.Type ThresholdType => _members.ManagedPeerType;
    }
}
