/*
 * Exposes a Java build-constants class to .NET as a managed peer type. Its values are C# const
 * fields, so they are compiled into calling code and read without any JNI call. One static
 * JniPeerMembers instance links the managed type to the Java class, and class_ref, JniPeerMembers,
 * ThresholdClass and ThresholdType all read from it. The internal constructor wraps an existing
 * Java reference. The public constructor creates a new Java instance in three steps.
 */
namespace IO.Lorvovo.Sdk.UI.Base
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.base']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/base/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// Created once for the type; the string must match the Java class's JNI name, or looking
		/// up the peer type fails.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/ui/base/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// Hides the inherited member and returns the JNI class handle for this binding.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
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
		/// The base class compares this class handle and the type below against the object's
		/// runtime type when choosing how to dispatch calls.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes ownership of
		/// that reference.
		/// </summary>
		internal BuildConfig (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.base']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "io.lorvovo.sdk.ui.base";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.base']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.base']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.base']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.base']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "io.lorvovo.sdk.ui.base";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.base']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.base']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.base']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this peer, return so a second one is not
			// created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Starts creation using the no-argument constructor signature and the peer's runtime
			// type.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The peer takes over the local reference, so it must not be released separately
			// afterwards.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs after SetHandle, so the new Java object is already tied to this peer when
			// creation finishes.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
