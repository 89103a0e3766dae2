/*
 * Wraps the Java class io.lorvovo.sdk.ui.utils.events.Signal, either by creating a new Java
 * instance through its no-argument constructor or by obtaining one from its static signal()
 * method.
 */
using Android.Runtime;
using System;

namespace IO.Lorvovo.Sdk.UI.Utils.Events
{
    [global::Android.Runtime.Register("io/lorvovo/sdk/ui/utils/events/Signal", DoNotGenerateAcw = true)]
    public class Signal : global::Java.Lang.Object
    {
        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/utils/events/Signal", typeof(Signal));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this peer takes ownership of
        /// it.
        /// </summary>
        protected Signal(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe Signal()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already bound to this peer, so no second
            // instance is created.
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
            // The peer takes over the new local reference before FinishCreateInstance completes
            // construction with the same ()V signature.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Calls the static Java signal() method and wraps its result, taking ownership of the
        /// returned local reference.
        /// </summary>
        [Register("signal", "()Lio/lorvovo/sdk/ui/utils/events/Signal;", "")]
        public static unsafe global::IO.Lorvovo.Sdk.UI.Utils.Events.Signal InvokeSignal()
        {
            return Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.Utils.Events.Signal>(_members.StaticMethods.InvokeObjectMethod("signal.()Lio/lorvovo/sdk/ui/utils/events/Signal;", null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
