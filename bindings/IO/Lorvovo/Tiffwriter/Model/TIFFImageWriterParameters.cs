/*
 * Gives managed code a JNI peer for a Java class. Its overrides all point at the single static
 * member table, and each instance wraps a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Tiffwriter.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.tiffwriter.model']/class[@name='TIFFImageWriterParameters']"
	[global::Android.Runtime.Register ("io/lorvovo/tiffwriter/model/TIFFImageWriterParameters", DoNotGenerateAcw=true)]
	public class TIFFImageWriterParameters : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/tiffwriter/model/TIFFImageWriterParameters", typeof (TIFFImageWriterParameters));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Raw JNI class handle. Together with ThresholdType, it lets the runtime choose between a
		/// virtual and a non-virtual Java call when a managed subclass overrides a method.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected TIFFImageWriterParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
