/*
 * Wraps a Java class so managed code can hold its instances over JNI. All its overrides read the
 * one static member table, and every instance comes from the handle constructor around an existing
 * Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Textorientation.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.textorientation.model']/class[@name='TextOrientation']"
	[global::Android.Runtime.Register ("io/lorvovo/textorientation/model/TextOrientation", DoNotGenerateAcw=true)]
	public class TextOrientation : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/textorientation/model/TextOrientation", typeof (TextOrientation));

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
		/// Protected, so apart from subclasses, wrappers are made by the runtime from an existing
		/// reference.
		/// </summary>
		protected TextOrientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
