/*
 * Exposes the Java BuildConfig class of the io.lorvovo.sdk.mrz package to managed code. Its build
 * values appear as C# constants, and a managed peer can either wrap an existing Java object or
 * create a new one. Every JNI lookup goes through one static _members table keyed by the Java
 * class name. class_ref, JniPeerMembers, ThresholdClass and ThresholdType all read from that
 * table.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;
using Android.Graphics;

namespace IO.Lorvovo.Sdk.Mrz {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.mrz']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/mrz/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.mrz']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Obsolete ("deprecated")]
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) @"io.lorvovo.sdk.mrz";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.mrz']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) @"release";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.mrz']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.mrz']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) @"";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.mrz']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) @"io.lorvovo.sdk.mrz";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.mrz']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.mrz']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) @"1.0";

		/// <summary>
		/// Created once for the type; binds the JNI class name to BuildConfig so that every member
		/// lookup below resolves against the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/mrz/BuildConfig", typeof (BuildConfig));
		/// <summary>
		/// The new modifier hides the base member, so this binding reports its own JNI class handle
		/// rather than the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Wraps a Java reference that already exists; transfer decides whether this peer takes
		/// over the reference or only borrows it.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.mrz']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so a peer that already has a Java
			// object is never given a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for this instance's runtime type. SetHandle then takes
			// ownership of the returned local reference and links it to this peer before
			// FinishCreateInstance runs the no-argument Java constructor.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
