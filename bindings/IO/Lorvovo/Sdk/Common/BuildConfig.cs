/*
 * Exposes the Java BuildConfig class to .NET. Its build values appear as C# constants, and the
 * class itself is bound as a Java peer that can either wrap an existing handle or create a new
 * Java instance. Runtime lookups go through the static _members table, which ties the JNI class
 * name to this managed type. Because the values are const, they are compiled into callers and
 * never read from Java at run time.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.common']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/common/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.common']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Obsolete ("deprecated")]
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "io.lorvovo.sdk.common";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.common']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.common']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.common']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) "";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.common']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "io.lorvovo.sdk.common";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.common']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.common']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";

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
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the given reference, so a caller passing TransferLocalRef must not delete that
		/// reference itself.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.common']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor has already attached a Java object, so no
			// second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// Creation runs in two steps. StartCreateInstance yields the Java object reference,
			// and SetHandle attaches it and takes over that reference. FinishCreateInstance then
			// completes the no-argument ()V constructor on this peer, which needs the handle to be
			// set already.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Ties the JNI class name to this type; the constructor and the handle properties all
		/// resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/common/BuildConfig", typeof (BuildConfig));
	}
}
