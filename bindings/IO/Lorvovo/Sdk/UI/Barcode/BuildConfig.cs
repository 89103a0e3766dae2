/*
 * Exposes the Java class holding this barcode UI package's build settings to .NET. The settings
 * are C# constants, so reading them never calls into Java. The class itself is wrapped as a Java
 * peer, and one static member table supplies its JNI class handle and runs its no-argument Java
 * constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace IO.Lorvovo.Sdk.UI.Barcode
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.barcode']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/barcode/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.barcode']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = "io.lorvovo.sdk.ui.barcode";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.barcode']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.barcode']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.barcode']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.barcode']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "io.lorvovo.sdk.ui.barcode";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.barcode']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int)1;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.barcode']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "1.0";

		/// <summary>
		/// Returns the JNI class handle held by the shared member table; new hides the inherited
		/// property of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both name this exact class, giving the runtime a class
		/// handle and a managed type to compare an instance's real type against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Static table that caches JNI lookups for the Java type named here. Every member above
		/// reads through it, so the name must match the Java class exactly or lookups fail at
		/// runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/barcode/BuildConfig", typeof (BuildConfig));

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.barcode']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached when the base constructor returns, no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// ()V is the JNI signature of a constructor with no parameters. These three calls must
			// run in order: start creation to get a local reference, let SetHandle take ownership
			// of it, then finish creation on the now-bound wrapper.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
