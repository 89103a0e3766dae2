using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Core.Barcode
{
	/// <summary>
	/// <para>Automatically generated file. DO NOT MODIFY </para>
	/// </summary>
	/// <java-name>
	/// io/lorvovo/sdk/core/barcode/BuildConfig
	/// </java-name>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/core/barcode/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// <para><c> io.lorvovo.sdk.core.barcode </c> </para>
		/// </summary>
		/// <java-name>
		/// APPLICATION_ID
		/// </java-name>
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		[global::System.Obsolete (@"deprecated")]
		public const string ApplicationId = "io.lorvovo.sdk.core.barcode";

		/// <summary>
		/// <para><c> release </c> </para>
		/// </summary>
		/// <java-name>
		/// BUILD_TYPE
		/// </java-name>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		/// <summary>
		/// <para><c> false </c> </para>
		/// </summary>
		/// <java-name>
		/// DEBUG
		/// </java-name>
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = false;

		/// <java-name>
		/// FLAVOR
		/// </java-name>
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = "";

		/// <summary>
		/// <para><c> io.lorvovo.sdk.core.barcode </c> </para>
		/// </summary>
		/// <java-name>
		/// LIBRARY_PACKAGE_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "io.lorvovo.sdk.core.barcode";

		/// <summary>
		/// <para><c> 1 </c> </para>
		/// </summary>
		/// <java-name>
		/// VERSION_CODE
		/// </java-name>
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = 1;

		/// <summary>
		/// <para><c> 1.0 </c> </para>
		/// </summary>
		/// <java-name>
		/// VERSION_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "1.0";

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig ()
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means the Java object already exists, so the no-argument Java
			// constructor is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument constructor takes no argument array, so null is passed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Class handle from the shared member table, not from any instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Internal so only the runtime wraps existing Java instances of this sealed class.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// All members resolve against this Java class name; renaming it breaks every lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/core/barcode/BuildConfig", typeof (BuildConfig));
	}
}
