/*
 * Makes a Java class's build constants available to .NET through Java.Interop. The constants are
 * compiled into callers directly, so reading them makes no JNI call. The class handle, the peer
 * overrides and the constructor all go through the shared _members table. Constructing an instance
 * first asks Java to create the object and then binds its handle to this wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap {

	[global::Android.Runtime.Register ("net/lanmeno/snap/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, read from the peer-member table; the new modifier hides
		/// the class_ref of the base Java.Lang.Object.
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
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which class and managed
		/// type this binding stands for, so calls are resolved against this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "net.lanmeno.snap";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) "";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "net.lanmeno.snap";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) -1;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "";

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI name and signature of the no-argument constructor, used as the lookup key in
			// _members.
			const string __id = "()V";

			// A handle is already set when the runtime builds this wrapper around an object Java
			// created, so the constructor returns here instead of creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The order matters: StartCreateInstance creates the Java object, SetHandle adopts its
			// local reference, and FinishCreateInstance runs the Java constructor on it.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Per-class JNI lookup table, created once with the Java class name; every member above
		/// reads through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/BuildConfig", typeof (BuildConfig));
	}
}
