/*
 * Managed peer for the Java class StubTextOrientationScanner, which implements the scanner
 * interface. Constructing it with a SapManager creates and binds the Java object, and the two
 * recognize methods forward to Java. Method lookup and dispatch go through the shared
 * JniPeerMembers, keyed by strings that join the Java method name and its JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;
using IO.Lorvovo.Sap;

namespace IO.Lorvovo.Sdk.Textorientation {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/class[@name='StubTextOrientationScanner']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/textorientation/StubTextOrientationScanner", DoNotGenerateAcw=true)]
	public sealed class StubTextOrientationScanner : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/textorientation/StubTextOrientationScanner", typeof (StubTextOrientationScanner));
		/// <summary>
		/// Hides the base member of the same name and yields the class handle from the peer members
		/// instead of a per-instance field.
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
		/// Binds to an existing Java reference without creating a new Java object.
		/// </summary>
		internal StubTextOrientationScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/class[@name='StubTextOrientationScanner']/constructor[@name='StubTextOrientationScanner' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sap.SapManager']]"
		[Register (".ctor", "(Lio/lorvovo/sap/SapManager;)V", "")]
		public unsafe StubTextOrientationScanner (global::IO.Lorvovo.Sap.SapManager sapManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java instance is already bound to Handle, so no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((sapManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sapManager).Handle);
			// StartCreateInstance allocates the Java object, SetHandle takes ownership of its
			// local reference, and FinishCreateInstance then runs the Java constructor with the
			// same arguments; the order is needed because the peer must hold the handle before
			// construction finishes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sap/SapManager;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sap/SapManager;)V", this, __args);
			// Keeps sapManager reachable until the Java constructor has run, so its handle stays
			// valid during the call.
			GC.KeepAlive (sapManager);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/class[@name='StubTextOrientationScanner']/method[@name='recognizeBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='float']]"
		[Register ("recognizeBitmap", "(Landroid/graphics/Bitmap;F)Lio/lorvovo/textorientation/model/TextOrientation;", "")]
		public unsafe global::IO.Lorvovo.Textorientation.Model.TextOrientation RecognizeBitmap (global::Android.Graphics.Bitmap bitmap, float requestedConfidence)
		{
			const string __id = "recognizeBitmap.(Landroid/graphics/Bitmap;F)Lio/lorvovo/textorientation/model/TextOrientation;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [1] = new JniArgumentValue (requestedConfidence);
			// InvokeAbstractObjectMethod dispatches virtually, so the call reaches whatever Java
			// class the bound object actually is.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Textorientation.Model.TextOrientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps bitmap reachable until after the JNI call that used its handle.
			GC.KeepAlive (bitmap);
			return __r;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/class[@name='StubTextOrientationScanner']/method[@name='recognizeJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='float']]"
		[Register ("recognizeJPEG", "([BIIF)Lio/lorvovo/textorientation/model/TextOrientation;", "")]
		public unsafe global::IO.Lorvovo.Textorientation.Model.TextOrientation RecognizeJPEG (byte[] jpeg, int width, int height, float requestedConfidence)
		{
			const string __id = "recognizeJPEG.([BIIF)Lio/lorvovo/textorientation/model/TextOrientation;";
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			global::IO.Lorvovo.Textorientation.Model.TextOrientation __r;
			// The try/finally makes the copy-back and the release of the temporary Java array
			// happen even when the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_jpeg);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (requestedConfidence);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				__r = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Textorientation.Model.TextOrientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// A null jpeg skips both the copy-back and the DeleteLocalRef.
				if (jpeg != null) {
					JNIEnv.CopyArray (native_jpeg, jpeg);
					JNIEnv.DeleteLocalRef (native_jpeg);
				}
			}
			// Keeps jpeg reachable through the whole call and copy-back.
			GC.KeepAlive (jpeg);
			return __r;
		}

	}
}
