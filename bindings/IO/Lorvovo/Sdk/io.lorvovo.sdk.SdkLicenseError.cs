/*
 * Wraps the Java error class io/lorvovo/sdk/SdkLicenseError as a sealed managed subclass of
 * Java.Lang.Error, so the Java error can reach managed code and be caught there as this type. The
 * shared _members table resolves the Java class and its constructor once, and the parameterless
 * constructor creates the Java object and binds its handle to this wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='SdkLicenseError']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/SdkLicenseError", DoNotGenerateAcw=true)]
	public sealed class SdkLicenseError : global::Java.Lang.Error {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/SdkLicenseError", typeof (SdkLicenseError));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		internal SdkLicenseError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk']/class[@name='SdkLicenseError']/constructor[@name='SdkLicenseError' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SdkLicenseError () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this object is already bound to a Java instance.
			if (((global::Java.Lang.Throwable) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

	}
}
