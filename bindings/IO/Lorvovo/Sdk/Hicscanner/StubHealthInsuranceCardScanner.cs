/*
 * Binds a Java scanner class that implements IHealthInsuranceCardScanner and is built from a
 * SapManager; every scanning call is forwarded to the Java object by name and signature. The
 * raw-image overloads take a byte array plus width, height and orientation. For these, the array
 * is copied into a new Java array, the Java method runs, and the Java array's contents are copied
 * back into the caller's array before its local reference is deleted. The Bitmap overloads pass
 * the bitmap's handle instead, and the finder-overlay overloads add a Rect. Each result is a
 * nullable recognition result wrapped from the returned local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Hicscanner
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']"
	[Register ("io/lorvovo/sdk/hicscanner/StubHealthInsuranceCardScanner", DoNotGenerateAcw=true)]
	public sealed class StubHealthInsuranceCardScanner : global::Java.Lang.Object, IHealthInsuranceCardScanner {
		/// <summary>
		/// Returns the JNI class handle from _members for other binding code in this assembly; it
		/// is not a new reference, and nothing here releases it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Object the shared member table that every call below resolves through.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so they name the same Java
		/// class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and ownership follows transfer; no new Java scanner is
		/// created.
		/// </summary>
		internal StubHealthInsuranceCardScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']/constructor[@name='StubHealthInsuranceCardScanner' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sap.SapManager']]"
		[Register (".ctor", "(Lio/lorvovo/sap/SapManager;)V", "")]
		public unsafe StubHealthInsuranceCardScanner (global::IO.Lorvovo.Sap.SapManager? sapManager)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the constructor returns without creating another
			// one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null sapManager is sent as a null handle, so the Java constructor receives
				// null.
				__args [0] = new JniArgumentValue ((sapManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sapManager).Handle);
				// Creation follows a fixed order: StartCreateInstance, then SetHandle to take over
				// the returned local reference, then FinishCreateInstance with the same signature
				// and argument.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sap/SapManager;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sap/SapManager;)V", this, __args);
			} finally {
				// Keeps sapManager reachable until construction finishes, because only its raw
				// handle was passed.
				global::System.GC.KeepAlive (sapManager);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']/method[@name='detectAndRecognize' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("detectAndRecognize", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult? DetectAndRecognize (byte[]? image, int width, int height, int orientation)
		{
			// NewArray makes a Java byte array holding a copy of image; everything that uses it
			// sits inside try, so the finally below always releases it.
			IntPtr native_image = global::Android.Runtime.JNIEnv.NewArray (image);
			try {
				// Four slots in the order of the Java signature ([BIII): the array, width, height
				// and orientation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// InvokeAbstractObjectMethod dispatches by name and signature through _members, so
				// the Java object's own class supplies the implementation.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectAndRecognize.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", this, __args);
				// Wraps the returned local reference and takes ownership of it; the declared
				// return type allows null.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back example: for a 4-byte image, the Java array also holds 4 bytes, and
				// CopyArray writes them back into image, so any byte the Java method changed shows
				// up in the caller's array; this runs even if the call throws, and the local
				// reference is deleted afterwards.
				if (image != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_image, image);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_image);
				}
				// Keeps the managed array reachable until the copy-back is done.
				global::System.GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']/method[@name='detectAndRecognizeBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("detectAndRecognizeBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult? DetectAndRecognizeBitmap (global::Android.Graphics.Bitmap? image, int orientation)
		{
			// The Bitmap overload passes the bitmap's handle directly, so no array copy or
			// copy-back is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue (orientation);
			try {
				// Same dispatch as DetectAndRecognize, against the (Bitmap, int) signature.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectAndRecognizeBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the bitmap wrapper alive so its handle stays valid while Java uses it.
				global::System.GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']/method[@name='detectAndRecognizeJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("detectAndRecognizeJPEG", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult? DetectAndRecognizeJPEG (byte[]? image, int width, int height, int orientation)
		{
			// Marshals exactly like DetectAndRecognize; only the Java method name differs, and the
			// bytes are still copied in and back.
			IntPtr native_image = global::Android.Runtime.JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectAndRecognizeJPEG.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", this, __args);
				// Wraps the JPEG call's result and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies back and frees the Java array even when detectAndRecognizeJPEG throws.
				if (image != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_image, image);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_image);
				}
				global::System.GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']/method[@name='detectAndRecognizeWithFinderOverlay' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.graphics.Rect']]"
		[Register ("detectAndRecognizeWithFinderOverlay", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult? DetectAndRecognizeWithFinderOverlay (byte[]? image, int width, int height, int orientation, global::Android.Graphics.Rect? finderRect)
		{
			// Same array handling as DetectAndRecognize, with a fifth argument slot for the finder
			// rectangle.
			IntPtr native_image = global::Android.Runtime.JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// A null finderRect is sent as a null handle; otherwise the Rect's own handle goes
				// last, matching the Java signature.
				__args [4] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("detectAndRecognizeWithFinderOverlay.([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (image != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_image, image);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_image);
				}
				// Both image and finderRect were passed as raw handles, so both stay reachable
				// until the finally block ends.
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (finderRect);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']/method[@name='recognize' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognize", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult? Recognize (byte[]? image, int width, int height, int orientation)
		{
			// Same marshaling as DetectAndRecognize, but it calls Java recognize.
			IntPtr native_image = global::Android.Runtime.JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("recognize.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", this, __args);
				// Wraps recognize's result as a nullable recognition result.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and local-reference cleanup, run only when a managed array was given.
				if (image != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_image, image);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_image);
				}
				global::System.GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']/method[@name='recognizeBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("recognizeBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult? RecognizeBitmap (global::Android.Graphics.Bitmap? image, int orientation)
		{
			// Bitmap variant of Recognize; the handle is passed directly, with no array copy.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue (orientation);
			try {
				// Dispatches to Java recognizeBitmap by name and signature.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("recognizeBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']/method[@name='recognizeJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeJPEG", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult? RecognizeJPEG (byte[]? image, int width, int height, int orientation)
		{
			// Same byte-array marshaling as Recognize, calling Java recognizeJPEG.
			IntPtr native_image = global::Android.Runtime.JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("recognizeJPEG.([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Writes the Java array back into image and deletes its local reference, even if
				// the call failed.
				if (image != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_image, image);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_image);
				}
				global::System.GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']/method[@name='recognizeWithFinderOverlay' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.graphics.Rect']]"
		[Register ("recognizeWithFinderOverlay", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "")]
		public unsafe global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult? RecognizeWithFinderOverlay (byte[]? image, int width, int height, int orientation, global::Android.Graphics.Rect? finderRect)
		{
			// Finder-overlay variant of Recognize: four image arguments followed by the Rect.
			IntPtr native_image = global::Android.Runtime.JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// Null finderRect becomes a null handle for the Java call.
				__args [4] = new JniArgumentValue ((finderRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("recognizeWithFinderOverlay.([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (image != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_image, image);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_image);
				}
				// Keeps both argument wrappers reachable until Java has returned and the array has
				// been copied back.
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (finderRect);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/class[@name='StubHealthInsuranceCardScanner']/method[@name='reinitWithValidationType' and count(parameter)=1 and parameter[1][@type='io.lorvovo.hicscanner.HealthInsuranceCardValidationType']]"
		[Register ("reinitWithValidationType", "(Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V", "")]
		public unsafe void ReinitWithValidationType (global::IO.Lorvovo.Hicscanner.HealthInsuranceCardValidationType? validationType)
		{
			// A single argument slot; a null validationType is sent as a null handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((validationType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) validationType).Handle);
			try {
				// A void call, so there is no result to wrap.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("reinitWithValidationType.(Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V", this, __args);
			} finally {
				// Keeps the validationType wrapper alive for the duration of the call.
				global::System.GC.KeepAlive (validationType);
			}
		}

		/// <summary>
		/// Static member table keyed by the scanner's JNI class name and shared by every instance
		/// and member above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/hicscanner/StubHealthInsuranceCardScanner", typeof (StubHealthInsuranceCardScanner));
	}
}
