/*
 * Wraps a Java blur estimator so managed code can call it through JNI. Every constructor, property
 * and method puts its arguments into JniArgumentValue slots and sends them to the Java peer
 * through the static _members table. The same table also backs class_ref, ThresholdClass and
 * ThresholdType. The three byte-array estimators copy the managed buffer into a new Java array,
 * call Java, then copy the array back and release it. The Bitmap estimator passes the bitmap's own
 * handle instead. Each estimator returns Java's float result without changing it.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.Process
{
	/// <summary>
	/// <para>The default blur estimator</para>
	/// </summary>
	/// <java-name>
	/// io/lorvovo/sdk/process/DefaultBlurEstimator
	/// </java-name>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/DefaultBlurEstimator", DoNotGenerateAcw=true)]
	public sealed class DefaultBlurEstimator : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.Process.IBlurEstimator {
		/// <summary>
		/// Returns the JNI class handle that _members resolved for the Java type; all instances
		/// share it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points base-class JNI lookups for this type at this class's own _members table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, gives the Java.Lang.Object base this class's Java
		/// class handle and managed type, both taken from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value tells the base how to treat that
		/// reference, so it must match how the caller got javaReference.
		/// </summary>
		internal DefaultBlurEstimator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='DefaultBlurEstimator']/constructor[@name='DefaultBlurEstimator' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.blob.BlobManager']]"
		[global::Android.Runtime.Register (".ctor", "(Lnet/lanmeno/snap/blob/BlobManager;)V", "")]
		public unsafe DefaultBlurEstimator (global::Net.Lanmeno.Snap.Blob.BlobManager blobManager) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so no new
			// one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null blobManager is sent as a zero handle, which Java receives as null.
			__args [0] = new global::Java.Interop.JniArgumentValue (blobManager == null ? IntPtr.Zero : ((global::Java.Lang.Object) blobManager).Handle);
			// StartCreateInstance builds the Java object from the one-argument signature.
			// SetHandle must take over its local reference before FinishCreateInstance completes
			// construction, so these three calls have to stay in this order.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/blob/BlobManager;)V", ((global::System.Object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/blob/BlobManager;)V", this, __args);

			// Only blobManager's raw handle crossed into Java, so the managed wrapper is kept
			// reachable until the JNI calls above have finished.
			global::System.GC.KeepAlive (blobManager);
		}

		// NonvirtualManagedMethodCallGetter
		public unsafe global::IO.Lorvovo.Sdk.Process.NativeBlurEstimator BlurEstimator {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='DefaultBlurEstimator']/method[@name='getBlurEstimator' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBlurEstimator", "()Lio/lorvovo/sdk/process/NativeBlurEstimator;", "")]
			get {
				// Calls getBlurEstimator without virtual dispatch. The new wrapper takes ownership
				// of the returned local reference, so nothing here releases it.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.NativeBlurEstimator> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBlurEstimator.()Lio/lorvovo/sdk/process/NativeBlurEstimator;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='DefaultBlurEstimator']/method[@name='setBlurEstimator' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.process.NativeBlurEstimator']]"
			[global::Android.Runtime.Register ("setBlurEstimator", "(Lio/lorvovo/sdk/process/NativeBlurEstimator;)V", "")]
			set {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null value is passed to setBlurEstimator as a zero handle.
				__args [0] = new global::Java.Interop.JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBlurEstimator.(Lio/lorvovo/sdk/process/NativeBlurEstimator;)V", this, __args);
				global::System.GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='DefaultBlurEstimator']/method[@name='estimate' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("estimate", "([BIII)F", "")]
		public unsafe float Estimate (byte[] nv21, int width, int height, int orientation)
		{
			// Copies nv21 into a new Java byte array. Java works on that copy, not on the managed
			// array.
			IntPtr native_nv21 = global::Android.Runtime.JNIEnv.NewArray (nv21);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_nv21);
				__args [1] = new global::Java.Interop.JniArgumentValue (width);
				__args [2] = new global::Java.Interop.JniArgumentValue (height);
				__args [3] = new global::Java.Interop.JniArgumentValue (orientation);
				// Uses virtual dispatch on the Java object. Width, height and orientation are
				// forwarded as given, with no check here against the length of nv21.
				float __ret = _members.InstanceMethods.InvokeAbstractSingleMethod ("estimate.([BIII)F", this, __args);
				return __ret;
			} finally {
				if (nv21 != null) {
					// Runs even if the call throws. It copies the Java array back into nv21, so
					// any change Java made is visible to the caller, then frees the local
					// reference. Both steps are skipped when nv21 is null.
					global::Android.Runtime.JNIEnv.CopyArray (native_nv21, nv21);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nv21);
				}
				global::System.GC.KeepAlive (nv21);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='DefaultBlurEstimator']/method[@name='estimateInBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("estimateInBGR", "([BIII)F", "")]
		public unsafe float EstimateInBGR (byte[] bgr, int width, int height, int orientation)
		{
			// Follows the same copy-in, call, copy-back and release steps as Estimate, but calls
			// estimateInBGR.
			IntPtr native_bgr = global::Android.Runtime.JNIEnv.NewArray (bgr);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_bgr);
				__args [1] = new global::Java.Interop.JniArgumentValue (width);
				__args [2] = new global::Java.Interop.JniArgumentValue (height);
				__args [3] = new global::Java.Interop.JniArgumentValue (orientation);
				float __ret = _members.InstanceMethods.InvokeAbstractSingleMethod ("estimateInBGR.([BIII)F", this, __args);
				return __ret;
			} finally {
				if (bgr != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_bgr, bgr);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bgr);
				}
				global::System.GC.KeepAlive (bgr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='DefaultBlurEstimator']/method[@name='estimateInBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("estimateInBitmap", "(Landroid/graphics/Bitmap;I)F", "")]
		public unsafe float EstimateInBitmap (global::Android.Graphics.Bitmap bitmap, int orientation)
		{
			// No array copy is made here. The bitmap's Java handle is passed directly, or zero for
			// null, and the finally block keeps the wrapper alive until Java returns.
			const string __id = "estimateInBitmap.(Landroid/graphics/Bitmap;I)F";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (bitmap == null ? IntPtr.Zero : bitmap.Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (orientation);
				float __ret = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, __args);
				return __ret;
			} finally {
				global::System.GC.KeepAlive (bitmap);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='DefaultBlurEstimator']/method[@name='estimateInJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("estimateInJPEG", "([BIII)F", "")]
		public unsafe float EstimateInJPEG (byte[] jpeg, int width, int height, int orientation)
		{
			// Follows the same copy-in, call, copy-back and release steps as Estimate, but calls
			// estimateInJPEG.
			IntPtr native_jpeg = global::Android.Runtime.JNIEnv.NewArray (jpeg);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_jpeg);
				__args [1] = new global::Java.Interop.JniArgumentValue (width);
				__args [2] = new global::Java.Interop.JniArgumentValue (height);
				__args [3] = new global::Java.Interop.JniArgumentValue (orientation);
				float __ret = _members.InstanceMethods.InvokeAbstractSingleMethod ("estimateInJPEG.([BIII)F", this, __args);
				return __ret;
			} finally {
				if (jpeg != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_jpeg, jpeg);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_jpeg);
				}
				global::System.GC.KeepAlive (jpeg);
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type once. Every member above looks up its
		/// Java method through this table, using the signature string it passes.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/process/DefaultBlurEstimator", typeof (DefaultBlurEstimator));
	}
}
