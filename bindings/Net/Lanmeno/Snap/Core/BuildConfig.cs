/*
 * Binds a Java build-configuration class, exposing its build values as managed constants and
 * wrapping Java instances of it. Every handle, threshold and constructor path reads the one static
 * _members table, which ties the Java class name to this managed type. The public constructor
 * creates a Java object only when no handle is set yet, while the internal constructor wraps a
 * reference that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.core']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/core/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.core']/class[@name='BuildConfig']/field[@name='APPLICATION_ID' and count(@value) = 0]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "net.lanmeno.snap.core";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.core']/class[@name='BuildConfig']/field[@name='BUILD_TYPE' and count(@value) = 0]"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.core']/class[@name='BuildConfig']/field[@name='DEBUG' and count(@value) = 0]"
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.core']/class[@name='BuildConfig']/field[@name='FLAVOR' and count(@value) = 0]"
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.core']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME' and count(@value) = 0]"
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "net.lanmeno.snap.core";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.core']/class[@name='BuildConfig']/field[@name='VERSION_CODE' and count(@value) = 0]"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.core']/class[@name='BuildConfig']/field[@name='VERSION_NAME' and count(@value) = 0]"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";

		/// <summary>
		/// Returns the JNI class handle held by _members, the same handle that ThresholdClass
		/// reports.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports the Java class from _members, so the base class sees this binding's Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is typeof(BuildConfig).
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether this object takes
		/// ownership of that handle.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.core']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a nonzero handle here means a Java peer was
			// already attached and no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing this.GetType() rather than typeof(BuildConfig) lets a derived managed type
			// drive instance creation with the no-argument "()V" signature.
			var __ret = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle must be set before FinishCreateInstance runs. TransferLocalRef makes this
			// object the owner of the returned local reference.
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction by running the "()V" constructor on the instance whose handle
			// was just set.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Static and readonly, so it is built once and shared by every member above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/core/BuildConfig", typeof (BuildConfig));
	}
}
