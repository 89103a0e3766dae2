/*
 * Exposes a Java build-constants class to .NET as compile-time constants, plus a managed peer that
 * can create or wrap an instance of that Java class through JNI. Every JNI lookup here goes
 * through the single static _members table, which the constructors and the class_ref,
 * ThresholdClass and ThresholdType members read.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace IO.Lorvovo.Sdk.Imageprocessing
{
    [Register("io/lorvovo/sdk/imageprocessing/BuildConfig", DoNotGenerateAcw = true)]
    public sealed class BuildConfig : Java.Lang.Object
    {
        /// <summary>
        /// Raw JNI class handle, taken from the peer type held in _members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [Obsolete("deprecated")]
        [Register("APPLICATION_ID")]
        public const string ApplicationId = "io.lorvovo.sdk.imageprocessing";

        [Register("BUILD_TYPE")]
        public const string BuildType = "release";

        [Register("DEBUG")]
        public const bool Debug = false;

        [Register("FLAVOR")]
        public const string Flavor = "";

        [Register("LIBRARY_PACKAGE_NAME")]
        public const string LibraryPackageName = "io.lorvovo.sdk.imageprocessing";

        [Register("VERSION_CODE")]
        public const int VersionCode = 1;

        [Register("VERSION_NAME")]
        public const string VersionName = "1.0";
        /// <summary>
        /// Ties the Java class name to this managed type, so the name must match the Register
        /// attribute on the class.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/imageprocessing/BuildConfig", typeof(global::IO.Lorvovo.Sdk.Imageprocessing.BuildConfig));

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe BuildConfig() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already attached, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // Construction happens in two steps: the new object's local reference is adopted with
            // TransferLocalRef, then FinishCreateInstance completes it using the same "()V"
            // signature.
            SetHandle(_members.InstanceMethods.StartCreateInstance("()V", GetType(), null).Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Wraps an existing Java reference, and transfer says whether this peer takes ownership of
        /// it.
        /// </summary>
        internal BuildConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
    }
}
