using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Hic.Configuration {
    public sealed partial class HealthInsuranceCardScannerConfiguration
    {
      /// <summary>
      /// Creates the Java-side object through its no-argument constructor, unless the managed peer
      /// already has a handle.
      /// </summary>
      [global::Android.Runtime.Register(".ctor", "()V", "")]
      public unsafe HealthInsuranceCardScannerConfiguration() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
      {
          // A subclass or activation path may already have bound a Java instance, and creating a
          // second one would orphan it.
          if (Handle != IntPtr.Zero)
              return;

          // StartCreateInstance, SetHandle and FinishCreateInstance must run in this order, so the
          // peer owns the local reference before the Java constructor completes.
          var __id = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
          SetHandle(__id.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance("()V", this, null);
      }

    }
}
