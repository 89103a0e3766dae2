/*
 * Wraps a Java class, called through JNI, that takes image data and returns a result object from
 * six methods: two take an Android Bitmap plus orientation, and four take a byte array plus width,
 * height and orientation. Each public method packs its arguments into stack memory, calls the Java
 * method through the shared _members table by name and signature, and wraps the returned local
 * reference. Byte arrays are copied into a new Java array for the call and copied back afterwards.
 * Each static n_ method is the reverse route, from Java into a managed override, and its delegate
 * is cached and handed out by the Get...Handler method named in the Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Dcscanner {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.dcscanner']/class[@name='DisabilityCertificateRecognizer']"
	[global::Android.Runtime.Register ("io/lorvovo/dcscanner/DisabilityCertificateRecognizer", DoNotGenerateAcw=true)]
	public class DisabilityCertificateRecognizer : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer table that all members of this
		/// class share.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Giving the runtime this class's own member table makes inherited Java.Lang.Object code
		/// resolve methods against this Java class rather than a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report this class's own Java class and managed type, which the
		/// runtime compares with an instance's actual type when dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes ownership of the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected DisabilityCertificateRecognizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built once per type; it binds the Java class name to this managed type and caches the
		/// method IDs looked up by the name-and-signature strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/dcscanner/DisabilityCertificateRecognizer", typeof (DisabilityCertificateRecognizer));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.dcscanner']/class[@name='DisabilityCertificateRecognizer']/constructor[@name='DisabilityCertificateRecognizer' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe DisabilityCertificateRecognizer (string? tessDataPath, string? dcModelsFolderPath) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, so the
			// constructor returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references; the finally block frees them even when
			// creating the instance throws.
			IntPtr native_tessDataPath = global::Android.Runtime.JNIEnv.NewString (tessDataPath);
			IntPtr native_dcModelsFolderPath = global::Android.Runtime.JNIEnv.NewString (dcModelsFolderPath);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tessDataPath);
				__args [1] = new JniArgumentValue (native_dcModelsFolderPath);
				// Passing the runtime type rather than this class lets a managed subclass get an
				// instance of its own Java counterpart.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// SetHandle takes over the local reference from StartCreateInstance and attaches
				// it to this wrapper; FinishCreateInstance then completes construction against
				// that handle, so the two calls must stay in this order.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tessDataPath);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dcModelsFolderPath);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed route of DetectAndRecognizeDCBitmap; null until
		/// the handler below first runs.
		/// </summary>
		static Delegate? cb_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on DetectAndRecognizeDCBitmap names this method; the null check
		/// makes every later call reuse the one delegate.
		/// </summary>
		static Delegate GetDetectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I == null)
				cb_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DetectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I);
			return cb_detectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// Called from Java: looks up the managed peer without taking ownership, wraps the Bitmap
		/// (a null reference gives null), calls the virtual method so any override runs, and
		/// returns the result as a new local JNI handle for Java.
		/// </summary>
		static IntPtr n_DetectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int orientation)
		{
			global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Bitmap? image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DetectAndRecognizeDCBitmap (image, orientation));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.dcscanner']/class[@name='DisabilityCertificateRecognizer']/method[@name='detectAndRecognizeDCBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("detectAndRecognizeDCBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetDetectAndRecognizeDCBitmap_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? DetectAndRecognizeDCBitmap (global::Android.Graphics.Bitmap? image, int orientation)
		{
			// Arguments are stored in stack memory in the order of the JNI signature: the Bitmap,
			// then the int.
			var __args = stackalloc JniArgumentValue [2];
			// A null Bitmap is sent as a null Java reference instead of throwing.
			__args [0] = new JniArgumentValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue (orientation);
			// The key is the Java method name, a dot, and its JNI signature; it has to match the
			// Java method exactly or the lookup fails when called.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectAndRecognizeDCBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", this, __args);
			// TransferLocalRef makes the new wrapper own and free the local reference Java
			// returned; the null-forgiving operator only quiets the compiler, so a null Java
			// result still comes back as null.
			var __retval = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			// Keeps the managed Bitmap wrapper reachable until the Java call is over, so its
			// handle is not released during the call.
			global::System.GC.KeepAlive (image);
			return __retval;
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed route of DetectAndRecognizeDCJPEG, created on
		/// first request.
		/// </summary>
		static Delegate? cb_detectAndRecognizeDCJPEG_arrayBIII;
#pragma warning disable 0169
		static Delegate GetDetectAndRecognizeDCJPEG_arrayBIIIHandler ()
		{
			if (cb_detectAndRecognizeDCJPEG_arrayBIII == null)
				cb_detectAndRecognizeDCJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_DetectAndRecognizeDCJPEG_arrayBIII);
			return cb_detectAndRecognizeDCJPEG_arrayBIII;
		}

		/// <summary>
		/// Java-to-managed route for a byte array: the Java array is copied into a new managed
		/// array, the virtual method runs, and the managed bytes are then copied back into the Java
		/// array so changes made by an override reach the Java caller.
		/// </summary>
		static IntPtr n_DetectAndRecognizeDCJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the Java array reference with the Java caller; only its
			// contents are copied.
			byte[]? bgr = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DetectAndRecognizeDCJPEG (bgr, width, height, orientation));
			if (bgr != null)
				global::Android.Runtime.JNIEnv.CopyArray (bgr, native_bgr);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.dcscanner']/class[@name='DisabilityCertificateRecognizer']/method[@name='detectAndRecognizeDCJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("detectAndRecognizeDCJPEG", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetDetectAndRecognizeDCJPEG_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? DetectAndRecognizeDCJPEG (byte[]? bgr, int width, int height, int orientation)
		{
			// The whole managed array is copied into a new Java array held as a local reference;
			// Java works on that copy, not on bgr itself.
			IntPtr native_bgr = global::Android.Runtime.JNIEnv.NewArray (bgr);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bgr);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// The signature "([BIII)" means a byte array followed by three ints, matching bgr,
				// width, height and orientation in that order.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectAndRecognizeDCJPEG.([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only a non-null array was copied over, so only then are the Java bytes copied
				// back into bgr and the local reference freed; if Java sets element 0 to 7, bgr[0]
				// is 7 afterwards, whether the call returned or threw.
				if (bgr != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_bgr, bgr);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bgr);
				}
				// Keeps bgr reachable until the copy-back has finished.
				global::System.GC.KeepAlive (bgr);
			}
		}
		/// <summary>
		/// Cached delegate for the Java-to-managed route of RecognizeDC.
		/// </summary>
		static Delegate? cb_recognizeDC_arrayBIII;
#pragma warning disable 0169
		static Delegate GetRecognizeDC_arrayBIIIHandler ()
		{
			if (cb_recognizeDC_arrayBIII == null)
				cb_recognizeDC_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeDC_arrayBIII);
			return cb_recognizeDC_arrayBIII;
		}

		/// <summary>
		/// Same route as the other array callbacks: copy the Java nv21 array in, call RecognizeDC,
		/// copy the managed bytes back, return a local handle.
		/// </summary>
		static IntPtr n_RecognizeDC_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? nv21 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeDC (nv21, width, height, orientation));
			if (nv21 != null)
				global::Android.Runtime.JNIEnv.CopyArray (nv21, native_nv21);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.dcscanner']/class[@name='DisabilityCertificateRecognizer']/method[@name='recognizeDC' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeDC", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetRecognizeDC_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? RecognizeDC (byte[]? nv21, int width, int height, int orientation)
		{
			// Java receives a copy of nv21; any changes it makes come back only through the copy
			// in the finally block.
			IntPtr native_nv21 = global::Android.Runtime.JNIEnv.NewArray (nv21);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// Looks up recognizeDC by its exact name and signature; changing either string
				// breaks the lookup.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeDC.([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The copy-back and freeing of the local reference run only for a non-null nv21,
				// on both normal return and exception.
				if (nv21 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_nv21, nv21);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nv21);
				}
				global::System.GC.KeepAlive (nv21);
			}
		}
		/// <summary>
		/// Cached delegate for the Java-to-managed route of RecognizeDCBGR.
		/// </summary>
		static Delegate? cb_recognizeDCBGR_arrayBIII;
#pragma warning disable 0169
		static Delegate GetRecognizeDCBGR_arrayBIIIHandler ()
		{
			if (cb_recognizeDCBGR_arrayBIII == null)
				cb_recognizeDCBGR_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeDCBGR_arrayBIII);
			return cb_recognizeDCBGR_arrayBIII;
		}

		/// <summary>
		/// Copies the Java bgr array in, calls RecognizeDCBGR, copies the managed bytes back into
		/// the Java array, and returns the result as a local handle.
		/// </summary>
		static IntPtr n_RecognizeDCBGR_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? bgr = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeDCBGR (bgr, width, height, orientation));
			if (bgr != null)
				global::Android.Runtime.JNIEnv.CopyArray (bgr, native_bgr);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.dcscanner']/class[@name='DisabilityCertificateRecognizer']/method[@name='recognizeDCBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeDCBGR", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetRecognizeDCBGR_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? RecognizeDCBGR (byte[]? bgr, int width, int height, int orientation)
		{
			// The array goes to Java as a new local-reference copy, freed in the finally block
			// below.
			IntPtr native_bgr = global::Android.Runtime.JNIEnv.NewArray (bgr);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bgr);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeDCBGR.([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				if (bgr != null) {
					// Java's changes are copied back into bgr before the local reference is
					// deleted; the other order would read a freed reference.
					global::Android.Runtime.JNIEnv.CopyArray (native_bgr, bgr);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bgr);
				}
				global::System.GC.KeepAlive (bgr);
			}
		}
		/// <summary>
		/// Cached delegate for the Java-to-managed route of RecognizeDCBitmap.
		/// </summary>
		static Delegate? cb_recognizeDCBitmap_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
		static Delegate GetRecognizeDCBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_recognizeDCBitmap_Landroid_graphics_Bitmap_I == null)
				cb_recognizeDCBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RecognizeDCBitmap_Landroid_graphics_Bitmap_I);
			return cb_recognizeDCBitmap_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// Wraps the peer and Bitmap without taking ownership, runs the virtual method, and hands
		/// the result back to Java as a local handle.
		/// </summary>
		static IntPtr n_RecognizeDCBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int orientation)
		{
			global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Bitmap? image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecognizeDCBitmap (image, orientation));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.dcscanner']/class[@name='DisabilityCertificateRecognizer']/method[@name='recognizeDCBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("recognizeDCBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetRecognizeDCBitmap_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? RecognizeDCBitmap (global::Android.Graphics.Bitmap? image, int orientation)
		{
			var __args = stackalloc JniArgumentValue [2];
			// A null image is passed to Java as a null reference.
			__args [0] = new JniArgumentValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue (orientation);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeDCBitmap.(Landroid/graphics/Bitmap;I)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", this, __args);
			// The wrapper takes ownership of the returned local reference; a null Java result
			// comes back as null.
			var __retval = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			// The Bitmap wrapper stays alive until the Java call has returned.
			global::System.GC.KeepAlive (image);
			return __retval;
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed route of RecognizeDCJPEG.
		/// </summary>
		static Delegate? cb_recognizeDCJPEG_arrayBIII;
#pragma warning disable 0169
		static Delegate GetRecognizeDCJPEG_arrayBIIIHandler ()
		{
			if (cb_recognizeDCJPEG_arrayBIII == null)
				cb_recognizeDCJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeDCJPEG_arrayBIII);
			return cb_recognizeDCJPEG_arrayBIII;
		}

		/// <summary>
		/// Copies the Java array in, calls RecognizeDCJPEG, copies the managed bytes back into the
		/// Java array, and returns a local handle.
		/// </summary>
		static IntPtr n_RecognizeDCJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.DisabilityCertificateRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? bgr = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeDCJPEG (bgr, width, height, orientation));
			if (bgr != null)
				global::Android.Runtime.JNIEnv.CopyArray (bgr, native_bgr);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.dcscanner']/class[@name='DisabilityCertificateRecognizer']/method[@name='recognizeDCJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeDCJPEG", "([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", "GetRecognizeDCJPEG_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo? RecognizeDCJPEG (byte[]? bgr, int width, int height, int orientation)
		{
			// Java gets a copy of bgr as a local reference; width, height and orientation are
			// passed through unchanged as JNI ints.
			IntPtr native_bgr = global::Android.Runtime.JNIEnv.NewArray (bgr);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bgr);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeDCJPEG.([BIII)Lio/lorvovo/dcscanner/model/DisabilityCertificateRecognizerResultInfo;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Dcscanner.Model.DisabilityCertificateRecognizerResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Copy-back and freeing happen only for a non-null bgr, on both return and
				// exception.
				if (bgr != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_bgr, bgr);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bgr);
				}
				global::System.GC.KeepAlive (bgr);
			}
		}

	}
}
