/*
 * Wraps a Java class and its nested enum Type for use from managed code over JNI. Each of the two
 * wrappers has its own static member table, so the nested one resolves against the $-named inner
 * class and not the outer one. Instances of both come only from handle constructors around
 * existing Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Lib.Detector {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.lib.detector']/class[@name='ContourDetector']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/lib/detector/ContourDetector", DoNotGenerateAcw=true)]
	public class ContourDetector : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/lib/detector/ContourDetector", typeof (ContourDetector));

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


		protected ContourDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.lib.detector']/class[@name='ContourDetector.Type']"
		[global::Android.Runtime.Register ("net/lanmeno/snap/lib/detector/ContourDetector$Type", DoNotGenerateAcw=true)]
		public sealed class Type : global::Java.Lang.Enum {
			/// <summary>
			/// This _members hides the outer class's field of the same name. Without it, Type's
			/// overrides would resolve against the outer Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/lib/detector/ContourDetector$Type", typeof (Type));

			/// <summary>
			/// Marked new because the enum base class already declares a class_ref.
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
			/// Internal on a sealed enum wrapper, so managed code cannot create enum values; it can
			/// only wrap ones that Java hands over.
			/// </summary>
			internal Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
