/*
 * Wraps a Java class whose static fields are exposed here as C# constants for the build type,
 * debug flag, flavor, package names and version, alongside a JNI peer for creating and wrapping
 * instances. All peer lookups go through one shared JNI member cache keyed by the Java class name.
 * Because these are C# const fields, callers compile the values into their own code, so changing
 * one here only reaches callers after they are rebuilt.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Base
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.base']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/base/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : Java.Lang.Object {

		/// <summary>
		/// One cache per class resolves the Java class from its JNI name; every handle-returning
		/// property below reads from it, so they all yield the same class reference.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/base/BuildConfig", typeof (BuildConfig));
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; the transfer argument decides whether this wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.base']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists, so creating a second one would
			// orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// Start allocates the Java object, SetHandle binds it to this wrapper and takes
			// ownership of the local reference, and Finish runs the no-argument constructor;
			// Finish needs the handle already set.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.base']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		[Obsolete ("deprecated")]
		public const string ApplicationId = (string) "io.lorvovo.sdk.base";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.base']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.base']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.base']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) "";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.base']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "io.lorvovo.sdk.base";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.base']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.base']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";
	}
}
