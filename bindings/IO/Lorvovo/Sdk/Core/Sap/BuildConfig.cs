/*
 * Mirrors a Java library's build constants as C# constants and wraps the Java class so it can also
 * be created from managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Core.Sap
{
	[global::Android.Runtime.RegisterAttribute ("io/lorvovo/sdk/core/sap/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// Each Register attribute ties a constant to the Java static field of that name. Because
		/// these are C# consts, they are copied into any assembly that uses them at that assembly's
		/// compile time. A change here reaches those callers only once they are rebuilt.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		[global::Android.Runtime.RegisterAttribute ("DEBUG")]
		public const bool Debug = (bool) false;

		[global::Android.Runtime.RegisterAttribute ("FLAVOR")]
		public const string Flavor = (string) "";

		/// <summary>
		/// Marked obsolete, so any use of it raises a compiler warning. LibraryPackageName holds
		/// the same value.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("APPLICATION_ID")]
		[global::System.Obsolete ("deprecated")]
		public const string ApplicationId = (string) "io.lorvovo.sdk.core.sap";

		[global::Android.Runtime.RegisterAttribute ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "io.lorvovo.sdk.core.sap";

		[global::Android.Runtime.RegisterAttribute ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		[global::Android.Runtime.RegisterAttribute ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/core/sap/BuildConfig", typeof (BuildConfig));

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
		/// Internal, so only this assembly can wrap an existing Java handle as this type.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (  IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation pattern as the other wrappers: skip creation when a handle already
			// exists. Otherwise create the Java object for GetType() and adopt its local
			// reference.
			if (Handle != IntPtr.Zero)
				return;
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
