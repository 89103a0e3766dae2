/*
 * Represents the Java enum CameraImageFormat as a sealed subclass of Java.Lang.Enum. Each managed
 * value wraps one Java enum constant, and the class is sealed because Java enums cannot be
 * extended.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Persistence {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/class[@name='CameraImageFormat']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/persistence/CameraImageFormat", DoNotGenerateAcw=true)]
	public sealed class CameraImageFormat : global::Java.Lang.Enum {
		/// <summary>
		/// Keyed to the Java enum's class name; ThresholdClass and JniPeerMembers below both
		/// resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/persistence/CameraImageFormat", typeof (CameraImageFormat));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the enum class's JNI handle so the runtime can check a wrapped constant against
		/// this exact Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Enum peers are only obtained from Java; no managed constructor creates one.
		/// </summary>
		internal CameraImageFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
