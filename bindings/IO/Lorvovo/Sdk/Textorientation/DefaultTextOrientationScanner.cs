/*
 * Wraps a Java text-orientation scanner so managed code can build one from a BlobManager and ask
 * it to classify a Bitmap or a JPEG byte array. Every call goes through the shared _members table,
 * which resolves each Java method by its JNI signature string. Arguments are packed into
 * stack-allocated JniArgumentValue slots. The Java result comes back as a local reference and is
 * turned into a managed TextOrientation wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace IO.Lorvovo.Sdk.Textorientation {
	[global::Android.Runtime.Register ("io/lorvovo/sdk/textorientation/DefaultTextOrientationScanner", DoNotGenerateAcw=true)]
	public sealed partial class DefaultTextOrientationScanner : global::Java.Lang.Object, ITextOrientationScanner {
		/// <summary>
		/// One table per class, shared by all instances, that looks up and caches the Java class
		/// and its method IDs by the signature strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/textorientation/DefaultTextOrientationScanner", typeof (DefaultTextOrientationScanner));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same cached peer type.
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
		/// These report the Java class and managed type this wrapper binds, so the runtime can tell
		/// this binding apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java object; transfer decides whether the given reference is taken
		/// over or left to the caller.
		/// </summary>
		internal DefaultTextOrientationScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/class[@name='DefaultTextOrientationScanner']/constructor[@name='DefaultTextOrientationScanner' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.blob.BlobManager']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/blob/BlobManager;)V", "")]
		public unsafe DefaultTextOrientationScanner (global::Net.Lanmeno.Snap.Blob.BlobManager? blobManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and this wrapper is
			// being attached to it, so creating a second instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((blobManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blobManager).Handle);
			// Construction runs in two steps: the instance is allocated and its handle is stored
			// by SetHandle before the Java constructor runs, so the wrapper is already tied to the
			// object when FinishCreateInstance runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/blob/BlobManager;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/blob/BlobManager;)V", this, __args);
			// Keeps the argument's wrapper reachable until the Java call returns, so its handle
			// cannot be released mid-call.
			GC.KeepAlive (blobManager);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/class[@name='DefaultTextOrientationScanner']/method[@name='recognizeBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='float']]"
		[Register ("recognizeBitmap", "(Landroid/graphics/Bitmap;F)Lio/lorvovo/textorientation/model/TextOrientation;", "")]
		public unsafe IO.Lorvovo.Textorientation.Model.TextOrientation? RecognizeBitmap (global::Android.Graphics.Bitmap? bitmap, float requestedConfidence)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [1] = new JniArgumentValue (requestedConfidence);
			// Dispatched virtually through the Java object, so an overriding Java implementation
			// is the one that runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("recognizeBitmap.(Landroid/graphics/Bitmap;F)Lio/lorvovo/textorientation/model/TextOrientation;", this, __args);
			// TransferLocalRef hands the returned local reference to the wrapper; a zero handle
			// (Java null) yields null.
			var __ret = global::Java.Lang.Object.GetObject<IO.Lorvovo.Textorientation.Model.TextOrientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (bitmap);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/class[@name='DefaultTextOrientationScanner']/method[@name='recognizeJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='float']]"
		[Register ("recognizeJPEG", "([BIIF)Lio/lorvovo/textorientation/model/TextOrientation;", "")]
		public unsafe IO.Lorvovo.Textorientation.Model.TextOrientation? RecognizeJPEG (byte[] jpeg, int width, int height, float requestedConfidence)
		{
			// Copies the managed bytes into a new Java byte[]; a 3-byte input becomes a 3-element
			// Java array that the call sees instead of the managed one.
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_jpeg);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (requestedConfidence);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("recognizeJPEG.([BIIF)Lio/lorvovo/textorientation/model/TextOrientation;", this, __args);
				// Returning inside try still runs the finally block after the wrapper is built.
				return global::Java.Lang.Object.GetObject<IO.Lorvovo.Textorientation.Model.TextOrientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (jpeg != null) {
					// Copies the Java array back into the managed one, so any bytes the Java side
					// changed are visible to the caller, and then frees the local reference.
					JNIEnv.CopyArray (native_jpeg, jpeg);
					JNIEnv.DeleteLocalRef (native_jpeg);
				}
				GC.KeepAlive (jpeg);
			}
		}

	}
}
