/*
 * Exposes a static Java routine that takes a byte array together with an image width, height and
 * rotation, and returns a byte array. The bytes cross the JNI boundary by copying. They go into a
 * new Java array before the call and back into the caller's array after it, and the result comes
 * out as a new managed array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='YUVUtil']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/YUVUtil", DoNotGenerateAcw=true)]
	public class YUVUtil : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/YUVUtil", typeof (YUVUtil));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected YUVUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='YUVUtil']/constructor[@name='YUVUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe YUVUtil ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='YUVUtil']/method[@name='rotateYUV21Image' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("rotateYUV21Image", "(I[BII)[B", "")]
		public static unsafe byte[] RotateYUV21Image (int cameraRotation, byte[] data, int imageWidth, int imageHeight)
		{
			// Makes a full copy of data in a new Java byte array; a null data gives a zero handle,
			// which is why the finally block checks data before touching native_data.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (cameraRotation);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (imageWidth);
				__args [3] = new JniArgumentValue (imageHeight);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("rotateYUV21Image.(I[BII)[B", __args);
				// The result is copied into a new managed byte array, separate from data.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					// Copies the Java array back into data, so any change the Java routine made to
					// its input shows up in the caller's array. With 1,000 bytes of data, 1,000
					// bytes go in before the call and 1,000 come back here, on top of the result's
					// own copy.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}
	}
}
