/*
 * Wraps a Java class for managed code. The static member table ties this type to its registered
 * Java name, and each instance wraps an object that already exists on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Util.Bitmap {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='BitmapLruCache']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/bitmap/BitmapLruCache", DoNotGenerateAcw=true)]
	public class BitmapLruCache : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/bitmap/BitmapLruCache", typeof (BitmapLruCache));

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

		/// <summary>
		/// Reports this managed type. The runtime compares an instance's actual type with it to
		/// tell whether a managed subclass stands behind the call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		protected BitmapLruCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
