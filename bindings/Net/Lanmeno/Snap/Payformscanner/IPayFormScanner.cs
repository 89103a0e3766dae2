/*
 * Exposes a Java scanner interface to .NET and lets managed code call a Java implementation of it.
 * The interface declares five operations. Each takes a byte array plus width, height and
 * orientation ints, and returns either a detection result or a recognition result. The Register
 * attributes bind each operation to its Java name and JNI signature, and name the invoker handler
 * used when a managed type implements it. The invoker wraps a Java object handle: its constructor
 * checks the type and pins the object's class, and each method looks up its method ID once, copies
 * the array into Java, calls, then copies it back. The static n_ methods carry the reverse path,
 * for calls coming from Java into a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Net.Lanmeno.Snap.Payformscanner {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']"
	[Register ("net/lanmeno/snap/payformscanner/PayFormScanner", "", "Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker")]
	public partial interface IPayFormScanner : IJavaObject {


		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']/method[@name='preVerifyForm' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("preVerifyForm", "([BIII)Lio/lorvovo/payformscanner/PayFormScanner$DetectionResult;", "GetPreVerifyForm_arrayBIIIHandler:Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker, LorvovoPayformscannerBindings")]
		global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult? PreVerifyForm (byte[]? nv21, int previewWidth, int previewHeight, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']/method[@name='preVerifyFormBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("preVerifyFormBGR", "([BIII)Lio/lorvovo/payformscanner/PayFormScanner$DetectionResult;", "GetPreVerifyFormBGR_arrayBIIIHandler:Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker, LorvovoPayformscannerBindings")]
		global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult? PreVerifyFormBGR (byte[]? bgr, int previewWidth, int previewHeight, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']/method[@name='recognizeForm' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeForm", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", "GetRecognizeForm_arrayBIIIHandler:Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker, LorvovoPayformscannerBindings")]
		global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult? RecognizeForm (byte[]? nv21, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']/method[@name='recognizeFormBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeFormBGR", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", "GetRecognizeFormBGR_arrayBIIIHandler:Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker, LorvovoPayformscannerBindings")]
		global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult? RecognizeFormBGR (byte[]? bgr, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.payformscanner']/interface[@name='PayFormScanner']/method[@name='recognizeFormJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeFormJPEG", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", "GetRecognizeFormJPEG_arrayBIIIHandler:Net.Lanmeno.Snap.Payformscanner.IPayFormScannerInvoker, LorvovoPayformscannerBindings")]
		global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult? RecognizeFormJPEG (byte[]? jpeg, int width, int height, int orientation);
	}

	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is generated for this type, so it only
	/// wraps Java objects that already exist and is never instantiated from Java.
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/payformscanner/PayFormScanner", DoNotGenerateAcw=true)]
	internal class IPayFormScannerInvoker : global::Java.Lang.Object, IPayFormScanner {

		/// <summary>
		/// Shared by all invoker instances and built from the interface's JNI name, so it supplies
		/// the interface class reference and the managed peer type, not the wrapped object's
		/// concrete class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/lanmeno/snap/payformscanner/PayFormScanner", typeof (IPayFormScannerInvoker));

		/// <summary>
		/// Class reference of the interface itself, used by Validate for the instance check;
		/// class_ref, by contrast, holds the wrapped object's runtime class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports the runtime class captured in the constructor rather than the interface class;
		/// after Dispose it is zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Global reference owned by this instance, created in the constructor and released in
		/// Dispose; every method ID lookup below uses it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing managed peer for the handle or creates one; transfer says whether
		/// the caller's reference is handed over to the wrapper.
		/// </summary>
		public static new IPayFormScanner GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPayFormScanner> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface throws InvalidCastException, naming the object's actual Java class, before any
		/// wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.payformscanner.PayFormScanner"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once, because zeroing it makes a repeated
		/// Dispose skip the delete; base.Dispose then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is chained into the base call, so Handle is already set and checked when the
		/// body runs.
		/// </summary>
		public IPayFormScannerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame; it is promoted to a global reference so class_ref outlives this call, and the
			// local one is deleted so local references do not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created once and reused for every registration of this Java method; the static field
		/// also keeps the delegate referenced while native code may call it.
		/// </summary>
		static Delegate cb_preVerifyForm_arrayBIII;
		/// <summary>
		/// Per-instance JNI method ID cache, zero until the first call looks it up.
		/// </summary>
		IntPtr id_preVerifyForm_arrayBIII;

		/// <summary>
		/// Named in the Register attribute on the interface method; the runtime calls it to get the
		/// native callback when a managed implementation is registered with Java.
		/// </summary>
		static Delegate GetPreVerifyForm_arrayBIIIHandler ()
		{
			if (cb_preVerifyForm_arrayBIII is null)
				cb_preVerifyForm_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_PreVerifyForm_arrayBIII);
			return cb_preVerifyForm_arrayBIII;
		}

		/// <summary>
		/// Entry point for Java calls to preVerifyForm on a managed implementation: it finds the
		/// managed object, converts the array, calls the managed method and hands back a local
		/// reference to the result.
		/// </summary>
		static IntPtr n_PreVerifyForm_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int previewWidth, int previewHeight, int orientation)
		{
			// DoNotTransfer because Java still owns the this and array references for the call;
			// the wrapper must not release them. The ! assumes a managed peer exists for
			// native__this.
			IPayFormScanner __this = global::Java.Lang.Object.GetObject<IPayFormScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array's contents into a new managed array, so the managed code works
			// on a separate copy; the null check below covers a null array.
			byte[] nv21 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// ToLocalJniHandle creates a new local reference for the returned object, which the
			// Java caller receives as the return value.
			var __ret = JNIEnv.ToLocalJniHandle (__this.PreVerifyForm (nv21, previewWidth, previewHeight, orientation));
			// Because the managed array is a copy, writing it back after the call makes any
			// changes the implementation made visible in the caller's Java array.
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return __ret;
		}

		/// <summary>
		/// Calls the Java method on the wrapped object, marshalling the byte array in both
		/// directions.
		/// </summary>
		public unsafe global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult? PreVerifyForm (byte[]? nv21, int previewWidth, int previewHeight, int orientation)
		{
			// Looked up on the first call against the object's own class; the signature string
			// must match the Java method exactly or the lookup fails.
			if (id_preVerifyForm_arrayBIII == IntPtr.Zero)
				id_preVerifyForm_arrayBIII = JNIEnv.GetMethodID (class_ref, "preVerifyForm", "([BIII)Lio/lorvovo/payformscanner/PayFormScanner$DetectionResult;");
			// Copies the managed bytes into a new Java array held as a local reference; a null
			// array becomes a null Java argument.
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			// Four stack slots in the order the ([BIII) signature expects: the array, then the
			// three ints.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_nv21);
			__args [1] = new JValue (previewWidth);
			__args [2] = new JValue (previewHeight);
			__args [3] = new JValue (orientation);
			// TransferLocalRef hands the returned local reference to the wrapper, which releases
			// it, so no explicit delete is needed for the result.
			var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult> (JNIEnv.CallObjectMethod  (Handle, id_preVerifyForm_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			// Copying back puts any changes Java made to its array into the caller's byte[]; the
			// local array reference exists only when nv21 was non-null, so it is deleted only
			// here.
			if (nv21 != null) {
				JNIEnv.CopyArray (native_nv21, nv21);
				JNIEnv.DeleteLocalRef (native_nv21);
			}
			return __rm;
		}

		/// <summary>
		/// Same delegate and method ID caching as preVerifyForm, for preVerifyFormBGR.
		/// </summary>
		static Delegate cb_preVerifyFormBGR_arrayBIII;
		IntPtr id_preVerifyFormBGR_arrayBIII;

		static Delegate GetPreVerifyFormBGR_arrayBIIIHandler ()
		{
			if (cb_preVerifyFormBGR_arrayBIII is null)
				cb_preVerifyFormBGR_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_PreVerifyFormBGR_arrayBIII);
			return cb_preVerifyFormBGR_arrayBIII;
		}

		/// <summary>
		/// Same callback path as n_PreVerifyForm, with the array named bgr; changes made by the
		/// managed method are copied back to the Java array.
		/// </summary>
		static IntPtr n_PreVerifyFormBGR_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, int previewWidth, int previewHeight, int orientation)
		{
			IPayFormScanner __this = global::Java.Lang.Object.GetObject<IPayFormScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] bgr = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.PreVerifyFormBGR (bgr, previewWidth, previewHeight, orientation));
			if (bgr != null)
				JNIEnv.CopyArray (bgr, native_bgr);
			return __ret;
		}

		/// <summary>
		/// Same marshalling as PreVerifyForm; only the Java method name and the array parameter
		/// differ, and the result is again a DetectionResult.
		/// </summary>
		public unsafe global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult? PreVerifyFormBGR (byte[]? bgr, int previewWidth, int previewHeight, int orientation)
		{
			if (id_preVerifyFormBGR_arrayBIII == IntPtr.Zero)
				id_preVerifyFormBGR_arrayBIII = JNIEnv.GetMethodID (class_ref, "preVerifyFormBGR", "([BIII)Lio/lorvovo/payformscanner/PayFormScanner$DetectionResult;");
			IntPtr native_bgr = JNIEnv.NewArray (bgr);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_bgr);
			__args [1] = new JValue (previewWidth);
			__args [2] = new JValue (previewHeight);
			__args [3] = new JValue (orientation);
			// The result's local reference passes to the wrapper, as in PreVerifyForm.
			var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult> (JNIEnv.CallObjectMethod  (Handle, id_preVerifyFormBGR_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			if (bgr != null) {
				JNIEnv.CopyArray (native_bgr, bgr);
				JNIEnv.DeleteLocalRef (native_bgr);
			}
			return __rm;
		}

		/// <summary>
		/// Caches for recognizeForm, which returns a PayFormRecognitionResult instead of a
		/// DetectionResult.
		/// </summary>
		static Delegate cb_recognizeForm_arrayBIII;
		IntPtr id_recognizeForm_arrayBIII;

		static Delegate GetRecognizeForm_arrayBIIIHandler ()
		{
			if (cb_recognizeForm_arrayBIII is null)
				cb_recognizeForm_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeForm_arrayBIII);
			return cb_recognizeForm_arrayBIII;
		}

		/// <summary>
		/// Callback for Java calls to recognizeForm on a managed implementation, following the same
		/// copy-in, call, copy-back order.
		/// </summary>
		static IntPtr n_RecognizeForm_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int orientation)
		{
			IPayFormScanner __this = global::Java.Lang.Object.GetObject<IPayFormScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] nv21 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeForm (nv21, width, height, orientation));
			if (nv21 != null)
				JNIEnv.CopyArray (nv21, native_nv21);
			return __ret;
		}

		/// <summary>
		/// Proxy for recognizeForm; the method ID lookup uses the signature with the
		/// PayFormRecognitionResult return type.
		/// </summary>
		public unsafe global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult? RecognizeForm (byte[]? nv21, int width, int height, int orientation)
		{
			if (id_recognizeForm_arrayBIII == IntPtr.Zero)
				id_recognizeForm_arrayBIII = JNIEnv.GetMethodID (class_ref, "recognizeForm", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;");
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_nv21);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (orientation);
			var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_recognizeForm_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			// Copy-back and local reference release happen only for a non-null array, as in the
			// other proxies.
			if (nv21 != null) {
				JNIEnv.CopyArray (native_nv21, nv21);
				JNIEnv.DeleteLocalRef (native_nv21);
			}
			return __rm;
		}

		/// <summary>
		/// Caches for recognizeFormBGR, following the same lazy pattern.
		/// </summary>
		static Delegate cb_recognizeFormBGR_arrayBIII;
		IntPtr id_recognizeFormBGR_arrayBIII;

		static Delegate GetRecognizeFormBGR_arrayBIIIHandler ()
		{
			if (cb_recognizeFormBGR_arrayBIII is null)
				cb_recognizeFormBGR_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeFormBGR_arrayBIII);
			return cb_recognizeFormBGR_arrayBIII;
		}

		/// <summary>
		/// Callback for recognizeFormBGR; the bgr array is copied back to Java after the managed
		/// call.
		/// </summary>
		static IntPtr n_RecognizeFormBGR_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, int width, int height, int orientation)
		{
			IPayFormScanner __this = global::Java.Lang.Object.GetObject<IPayFormScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] bgr = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeFormBGR (bgr, width, height, orientation));
			if (bgr != null)
				JNIEnv.CopyArray (bgr, native_bgr);
			return __ret;
		}

		/// <summary>
		/// Proxy for recognizeFormBGR, marshalling bgr, width, height and orientation in signature
		/// order.
		/// </summary>
		public unsafe global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult? RecognizeFormBGR (byte[]? bgr, int width, int height, int orientation)
		{
			if (id_recognizeFormBGR_arrayBIII == IntPtr.Zero)
				id_recognizeFormBGR_arrayBIII = JNIEnv.GetMethodID (class_ref, "recognizeFormBGR", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;");
			IntPtr native_bgr = JNIEnv.NewArray (bgr);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_bgr);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (orientation);
			var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_recognizeFormBGR_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			if (bgr != null) {
				JNIEnv.CopyArray (native_bgr, bgr);
				JNIEnv.DeleteLocalRef (native_bgr);
			}
			return __rm;
		}

		/// <summary>
		/// Caches for recognizeFormJPEG, the last of the five operations.
		/// </summary>
		static Delegate cb_recognizeFormJPEG_arrayBIII;
		IntPtr id_recognizeFormJPEG_arrayBIII;

		static Delegate GetRecognizeFormJPEG_arrayBIIIHandler ()
		{
			if (cb_recognizeFormJPEG_arrayBIII is null)
				cb_recognizeFormJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeFormJPEG_arrayBIII);
			return cb_recognizeFormJPEG_arrayBIII;
		}

		/// <summary>
		/// Callback for Java calls to recognizeFormJPEG on a managed implementation.
		/// </summary>
		static IntPtr n_RecognizeFormJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_jpeg, int width, int height, int orientation)
		{
			IPayFormScanner __this = global::Java.Lang.Object.GetObject<IPayFormScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] jpeg = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_jpeg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result becomes a local reference before the array is copied back, the same order
			// as the other callbacks.
			var __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeFormJPEG (jpeg, width, height, orientation));
			if (jpeg != null)
				JNIEnv.CopyArray (jpeg, native_jpeg);
			return __ret;
		}

		/// <summary>
		/// Proxy for recognizeFormJPEG; the jpeg bytes are marshalled the same way as the other
		/// arrays.
		/// </summary>
		public unsafe global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult? RecognizeFormJPEG (byte[]? jpeg, int width, int height, int orientation)
		{
			if (id_recognizeFormJPEG_arrayBIII == IntPtr.Zero)
				id_recognizeFormJPEG_arrayBIII = JNIEnv.GetMethodID (class_ref, "recognizeFormJPEG", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;");
			// A null jpeg array becomes a null Java argument, and the block below is then skipped.
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_jpeg);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			__args [3] = new JValue (orientation);
			var __rm = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult> (JNIEnv.CallObjectMethod  (Handle, id_recognizeFormJPEG_arrayBIII, __args), JniHandleOwnership.TransferLocalRef);
			// Writes Java's changes back into the jpeg array and frees the temporary Java array.
			if (jpeg != null) {
				JNIEnv.CopyArray (native_jpeg, jpeg);
				JNIEnv.DeleteLocalRef (native_jpeg);
			}
			// The returned wrapper owns its reference; the caller may receive null if Java
			// returned null.
			return __rm;
		}

	}
}
