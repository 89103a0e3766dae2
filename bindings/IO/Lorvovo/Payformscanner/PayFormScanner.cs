/*
 * Wraps a Java scanner built from two paths, tessDataPath and banksFilePath, whose methods each
 * take an image as a byte array plus two dimensions and an orientation. The preVerifyForm pair
 * returns a nested DetectionResult, whose Java fields form, lastFrame, frameWidth and frameHeight
 * are read and written directly; the recognizeForm trio (plain, BGR, JPEG) returns a
 * PayFormRecognitionResult. Each call copies the managed array into a new Java array, invokes the
 * Java method through the cached JniPeerMembers, then copies the Java array back and frees it, so
 * changes made on the Java side reach the caller. Each method also has a cb_ field, a Get*Handler
 * connector and an n_* marshaller. These let Java calls reach a managed override, copying data in
 * the opposite direction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Payformscanner {

	// Disable the 'unused' warning
	#pragma warning disable 0649
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.payformscanner']/class[@name='PayFormScanner']"
	[Register ("io/lorvovo/payformscanner/PayFormScanner", DoNotGenerateAcw=true)]
	public class PayFormScanner : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.payformscanner']/class[@name='PayFormScanner.DetectionResult']"
		[Register ("io/lorvovo/payformscanner/PayFormScanner$DetectionResult", DoNotGenerateAcw=true)]
		public class DetectionResult : global::Java.Lang.Object {

			/// <summary>
			/// Backed by the Java field itself, not a getter: each read and write goes straight to
			/// the field via JNI, keyed by name plus type signature.
			/// </summary>
			[Register ("form")]
			public global::IO.Lorvovo.Payformscanner.Model.DetectedForm Form {
				get {
					// GetObjectValue returns a local reference, which GetObject takes over with
					// TransferLocalRef.
					return GetObject<global::IO.Lorvovo.Payformscanner.Model.DetectedForm> (_members.InstanceFields.GetObjectValue ("form.Lio/lorvovo/payformscanner/model/DetectedForm;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}

				set {
					// Makes a temporary local reference for the value, stores it in the field,
					// then deletes it in finally; the field keeps its own reference on the Java
					// side.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("form.Lio/lorvovo/payformscanner/model/DetectedForm;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("frameHeight")]
			public int FrameHeight {
				get {
					// Int fields are read and written as plain values, with no references to
					// manage.
					return _members.InstanceFields.GetInt32Value ("frameHeight.I", this);
				}

				set {
					_members.InstanceFields.SetValue ("frameHeight.I", this, value);
				}
			}

			[Register ("frameWidth")]
			public int FrameWidth {
				get {
					return _members.InstanceFields.GetInt32Value ("frameWidth.I", this);
				}

				set {
					_members.InstanceFields.SetValue ("frameWidth.I", this, value);
				}
			}

			[Register ("lastFrame")]
			public global::System.Collections.Generic.IList<byte> LastFrame {
				get {
					// Wraps the Java byte[] now in the field; "[B" in the key marks a byte array
					// field.
					return JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("lastFrame.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
				}

				set {
					// Turns value into a local Java array handle, stores it in the field, then
					// deletes the local reference.
					IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("lastFrame.[B", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Cached JNI class of the nested Java class PayFormScanner$DetectionResult, used for
			/// all field access and construction in this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/payformscanner/PayFormScanner$DetectionResult", typeof (global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult));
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
			/// Used by the runtime to wrap an existing Java DetectionResult.
			/// </summary>
			protected DetectionResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.payformscanner']/class[@name='PayFormScanner']/constructor[@name='PayFormScanner.DetectionResult' and count(parameter)=4 and parameter[1][@type='io.lorvovo.payformscanner.model.DetectedForm'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register (".ctor", "(Lio/lorvovo/payformscanner/model/DetectedForm;[BII)V", "")]
			public unsafe DetectionResult (global::IO.Lorvovo.Payformscanner.Model.DetectedForm form, byte[] lastFrame, int frameWidth, int frameHeight)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when this instance already has a Java handle, as with a managed
				// subclass activated from Java.
				if (Handle != IntPtr.Zero)
					return;

				// Copies lastFrame into a new Java byte array for the constructor call.
				IntPtr native_lastFrame = JNIEnv.NewArray (lastFrame);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					// Arguments follow the signature order form, lastFrame, frameWidth,
					// frameHeight; a null form becomes a null Java reference.
					__args [0] = new JniArgumentValue ((form == null) ? IntPtr.Zero : ((global::Java.Lang.Object) form).Handle);
					__args [1] = new JniArgumentValue (native_lastFrame);
					__args [2] = new JniArgumentValue (frameWidth);
					__args [3] = new JniArgumentValue (frameHeight);
					// Start, SetHandle, then Finish create a Java object of this instance's own
					// type and bind it to this peer before construction completes.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/payformscanner/model/DetectedForm;[BII)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/payformscanner/model/DetectedForm;[BII)V", this, __args);
				} finally {
					if (lastFrame != null) {
						// Copies the Java array back into lastFrame and frees it; this copy-back
						// and release run only for a non-null lastFrame.
						JNIEnv.CopyArray (native_lastFrame, lastFrame);
						JNIEnv.DeleteLocalRef (native_lastFrame);
						GC.KeepAlive (form);
						GC.KeepAlive (lastFrame);
					}
				}
			}
		}


		/// <summary>
		/// Filled on first request by the connector below and reused afterwards.
		/// </summary>
		static Delegate cb_preVerifyForm_arrayBIII;
		#pragma warning disable 0169
		static Delegate GetPreVerifyForm_arrayBIIIHandler ()
		{
			if (cb_preVerifyForm_arrayBIII == null)
				cb_preVerifyForm_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_PreVerifyForm_arrayBIII);
			return cb_preVerifyForm_arrayBIII;
		}

		/// <summary>
		/// Java-to-managed path for preVerifyForm on a managed subclass; native_image stays owned
		/// by the Java caller.
		/// </summary>
		static IntPtr n_PreVerifyForm_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int previewWidth, int previewHeight, int orientation)
		{
			global::IO.Lorvovo.Payformscanner.PayFormScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.PayFormScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java bytes into a new managed array, so the override works on a
			// copy.
			byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's DetectionResult is handed to Java as a new local reference.
			var __ret = JNIEnv.ToLocalJniHandle (__this.PreVerifyForm (image, previewWidth, previewHeight, orientation));
			// Writes any change the override made to image back into the Java array, so the Java
			// caller sees it as if the array were shared.
			if (image != null) {
				JNIEnv.CopyArray (image, native_image);
			}
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.payformscanner']/class[@name='PayFormScanner']/method[@name='preVerifyForm' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("preVerifyForm", "([BIII)Lio/lorvovo/payformscanner/PayFormScanner$DetectionResult;", "GetPreVerifyForm_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult PreVerifyForm (byte[] image, int previewWidth, int previewHeight, int orientation)
		{
			// NewArray copies image into a fresh Java byte array; Java never touches the managed
			// array itself.
			IntPtr native_image = JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (previewWidth);
				__args [2] = new JniArgumentValue (previewHeight);
				__args [3] = new JniArgumentValue (orientation);
				// The key selects the Java overload taking a byte array and three ints and
				// returning PayFormScanner$DetectionResult.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("preVerifyForm.([BIII)Lio/lorvovo/payformscanner/PayFormScanner$DetectionResult;", this, __args);
				// The wrapper takes over the returned local reference.
				return GetObject<global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (image != null) {
					// Copies the Java array back so any in-place change Java made is visible in
					// image, then frees the temporary array.
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				// Keeps image reachable until the call and the copy-back are done.
				GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// Same callback cache, connector and marshaller pattern as preVerifyForm, for
		/// preVerifyFormBGR.
		/// </summary>
		static Delegate cb_preVerifyFormBGR_arrayBIII;
		#pragma warning disable 0169
		static Delegate GetPreVerifyFormBGR_arrayBIIIHandler ()
		{
			if (cb_preVerifyFormBGR_arrayBIII == null)
				cb_preVerifyFormBGR_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_PreVerifyFormBGR_arrayBIII);
			return cb_preVerifyFormBGR_arrayBIII;
		}

		static IntPtr n_PreVerifyFormBGR_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int previewWidth, int previewHeight, int orientation)
		{
			global::IO.Lorvovo.Payformscanner.PayFormScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.PayFormScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.PreVerifyFormBGR (image, previewWidth, previewHeight, orientation));
			if (image != null) {
				JNIEnv.CopyArray (image, native_image);
			}
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.payformscanner']/class[@name='PayFormScanner']/method[@name='preVerifyFormBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("preVerifyFormBGR", "([BIII)Lio/lorvovo/payformscanner/PayFormScanner$DetectionResult;", "GetPreVerifyFormBGR_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult PreVerifyFormBGR (byte[] image, int previewWidth, int previewHeight, int orientation)
		{
			// Same copy-in, call, copy-back sequence as PreVerifyForm; only the Java method key
			// differs.
			IntPtr native_image = JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (previewWidth);
				__args [2] = new JniArgumentValue (previewHeight);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("preVerifyFormBGR.([BIII)Lio/lorvovo/payformscanner/PayFormScanner$DetectionResult;", this, __args);
				return GetObject<global::IO.Lorvovo.Payformscanner.PayFormScanner.DetectionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// The recognizeForm methods differ from the preVerify pair in their result: a
		/// PayFormRecognitionResult, not a DetectionResult.
		/// </summary>
		static Delegate cb_recognizeForm_arrayBIII;
		#pragma warning disable 0169
		static Delegate GetRecognizeForm_arrayBIIIHandler ()
		{
			if (cb_recognizeForm_arrayBIII == null)
				cb_recognizeForm_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeForm_arrayBIII);
			return cb_recognizeForm_arrayBIII;
		}

		/// <summary>
		/// Takes the array as native_nv21 with width and height, and marshals it just as
		/// n_PreVerifyForm_arrayBIII does.
		/// </summary>
		static IntPtr n_RecognizeForm_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_nv21, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Payformscanner.PayFormScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.PayFormScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] nv21 = (byte[]) JNIEnv.GetArray (native_nv21, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeForm (nv21, width, height, orientation));
			if (nv21 != null) {
				JNIEnv.CopyArray (nv21, native_nv21);
			}
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.payformscanner']/class[@name='PayFormScanner']/method[@name='recognizeForm' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeForm", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", "GetRecognizeForm_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult RecognizeForm (byte[] nv21, int width, int height, int orientation)
		{
			// nv21 is copied into a Java array; the copy-back below runs only when nv21 is
			// non-null.
			IntPtr native_nv21 = JNIEnv.NewArray (nv21);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_nv21);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				// The return part of this key names model/PayFormRecognitionResult, which sets
				// this method's result type apart from the preVerify methods.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeForm.([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", this, __args);
				return GetObject<global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (nv21 != null) {
					JNIEnv.CopyArray (native_nv21, nv21);
					JNIEnv.DeleteLocalRef (native_nv21);
				}
				GC.KeepAlive (nv21);
			}
		}

		/// <summary>
		/// Callback cache for recognizeFormBGR, built like the other handlers.
		/// </summary>
		static Delegate cb_recognizeFormBGR_arrayBIII;
		#pragma warning disable 0169
		static Delegate GetRecognizeFormBGR_arrayBIIIHandler ()
		{
			if (cb_recognizeFormBGR_arrayBIII == null)
				cb_recognizeFormBGR_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeFormBGR_arrayBIII);
			return cb_recognizeFormBGR_arrayBIII;
		}

		/// <summary>
		/// Copies the Java bgr array into a managed one for the override and writes it back
		/// afterwards.
		/// </summary>
		static IntPtr n_RecognizeFormBGR_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bgr, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Payformscanner.PayFormScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.PayFormScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] bgr = (byte[]) JNIEnv.GetArray (native_bgr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeFormBGR (bgr, width, height, orientation));
			if (bgr != null) {
				JNIEnv.CopyArray (bgr, native_bgr);
			}
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.payformscanner']/class[@name='PayFormScanner']/method[@name='recognizeFormBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeFormBGR", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", "GetRecognizeFormBGR_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult RecognizeFormBGR (byte[] bgr, int width, int height, int orientation)
		{
			// Same marshalling as RecognizeForm, calling the Java method recognizeFormBGR.
			IntPtr native_bgr = JNIEnv.NewArray (bgr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bgr);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeFormBGR.([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", this, __args);
				return GetObject<global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (bgr != null) {
					JNIEnv.CopyArray (native_bgr, bgr);
					JNIEnv.DeleteLocalRef (native_bgr);
				}
				GC.KeepAlive (bgr);
			}
		}

		/// <summary>
		/// Callback cache for recognizeFormJPEG.
		/// </summary>
		static Delegate cb_recognizeFormJPEG_arrayBIII;
		#pragma warning disable 0169
		static Delegate GetRecognizeFormJPEG_arrayBIIIHandler ()
		{
			if (cb_recognizeFormJPEG_arrayBIII == null)
				cb_recognizeFormJPEG_arrayBIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_RecognizeFormJPEG_arrayBIII);
			return cb_recognizeFormJPEG_arrayBIII;
		}

		static IntPtr n_RecognizeFormJPEG_arrayBIII (IntPtr jnienv, IntPtr native__this, IntPtr native_jpeg, int width, int height, int orientation)
		{
			global::IO.Lorvovo.Payformscanner.PayFormScanner __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.PayFormScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The jpeg bytes are copied in and back out in full, like the other image arrays.
			byte[] jpeg = (byte[]) JNIEnv.GetArray (native_jpeg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.RecognizeFormJPEG (jpeg, width, height, orientation));
			if (jpeg != null) {
				JNIEnv.CopyArray (jpeg, native_jpeg);
			}
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.payformscanner']/class[@name='PayFormScanner']/method[@name='recognizeFormJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeFormJPEG", "([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", "GetRecognizeFormJPEG_arrayBIIIHandler")]
		public virtual unsafe global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult RecognizeFormJPEG (byte[] jpeg, int width, int height, int orientation)
		{
			// The jpeg bytes pass through unchanged with width, height and orientation; nothing is
			// decoded on the managed side.
			IntPtr native_jpeg = JNIEnv.NewArray (jpeg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_jpeg);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (orientation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recognizeFormJPEG.([BIII)Lio/lorvovo/payformscanner/model/PayFormRecognitionResult;", this, __args);
				return GetObject<global::IO.Lorvovo.Payformscanner.Model.PayFormRecognitionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and release happen only for a non-null jpeg; KeepAlive runs either
				// way.
				if (jpeg != null) {
					JNIEnv.CopyArray (native_jpeg, jpeg);
					JNIEnv.DeleteLocalRef (native_jpeg);
				}
				GC.KeepAlive (jpeg);
			}
		}

		/// <summary>
		/// Cached JNI class for PayFormScanner; as a static readonly field it is set up before any
		/// method above uses it, despite its position.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/payformscanner/PayFormScanner", typeof (PayFormScanner));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime tell a PayFormScanner instance from a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java PayFormScanner given its JNI reference.
		/// </summary>
		protected PayFormScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.payformscanner']/class[@name='PayFormScanner']/constructor[@name='PayFormScanner' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PayFormScanner (string tessDataPath, string banksFilePath)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound when a managed subclass is activated from Java, in which case no new
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Both paths become temporary Java strings, passed in order tessDataPath,
			// banksFilePath.
			IntPtr native_tessDataPath = JNIEnv.NewString (tessDataPath);
			IntPtr native_banksFilePath = JNIEnv.NewString (banksFilePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tessDataPath);
				__args [1] = new JniArgumentValue (native_banksFilePath);
				// Follows the same Start, SetHandle, Finish order as the DetectionResult
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Strings need no copy-back, unlike the array arguments; only the local references
				// are freed.
				JNIEnv.DeleteLocalRef (native_tessDataPath);
				JNIEnv.DeleteLocalRef (native_banksFilePath);
			}
		}
	}
}
