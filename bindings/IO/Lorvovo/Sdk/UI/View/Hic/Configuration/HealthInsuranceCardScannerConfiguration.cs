/*
 * Exposes a Java scanner-configuration object to managed code, so callers can set its colors,
 * texts, flash, orientation lock and validation type, and can read its camera configuration map.
 * Each member turns its arguments into JNI values and calls the Java method with the same name and
 * signature through the shared static _members table. The public constructor creates a new Java
 * peer, and the internal constructor wraps a Java reference that already exists. The class also
 * implements IParcelable by forwarding to Java, and the nested Creator wraps the Java creator that
 * rebuilds instances from a Parcel.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace IO.Lorvovo.Sdk.UI.View.Hic.Configuration {
    public sealed partial class HealthInsuranceCardScannerConfiguration
    {
      /// <summary>
      /// Passing IntPtr.Zero to the base leaves the wrapper without a Java object, and the body
      /// then creates one through the parameterless Java constructor "()V".
      /// </summary>
      [global::Android.Runtime.Register(".ctor", "()V", "")]
      public unsafe HealthInsuranceCardScannerConfiguration() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
      {
          // A non-zero Handle here means a Java object is already attached, and creating a second
          // instance would replace that peer, so the body stops.
          if (Handle != IntPtr.Zero)
              return;

          // Creating the instance starts from the runtime type, and this.GetType() is passed so
          // the Java side matches the managed type actually being built.
          var __id = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
          // TransferLocalRef gives this wrapper ownership of the new local reference, so it must
          // not be deleted here, and the handle has to be set before FinishCreateInstance runs.
          SetHandle(__id.Handle, JniHandleOwnership.TransferLocalRef);
          // Runs the Java "()V" constructor on the object created above. If this step is skipped,
          // the Java fields are never initialised.
          _members.InstanceMethods.FinishCreateInstance("()V", this, null);
      }

    }
}

namespace IO.Lorvovo.Sdk.UI.View.Hic.Configuration {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/hic/configuration/HealthInsuranceCardScannerConfiguration", DoNotGenerateAcw=true)]
	public sealed partial class HealthInsuranceCardScannerConfiguration : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// JNI handle of the bound Java class, taken from _members, so every instance shares one
		/// class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning _members makes the base Java.Lang.Object resolve this object's methods against
		/// this class's cached IDs.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime base type which Java class and
		/// managed type this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer decides whether this wrapper takes ownership
		/// of javaReference or leaves it with the caller.
		/// </summary>
		internal HealthInsuranceCardScannerConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static cache of the Java class and of method IDs, keyed by strings of the form
		/// "name.signature" and shared by all instances. A misspelt key or signature fails only
		/// when that member is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/hic/configuration/HealthInsuranceCardScannerConfiguration", typeof (HealthInsuranceCardScannerConfiguration));

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='getHicCameraConfiguration' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.IO.ISerializable> HicCameraConfiguration {
			// The JNI signature "()Ljava/util/Map;" must match the Java getter exactly, or the
			// method lookup fails.
			[Register ("getHicCameraConfiguration", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getHicCameraConfiguration.()Ljava/util/Map;";
			
				try {
					// The call is nonvirtual, so the Java implementation in this exact class runs.
					// The result is a local reference to the returned map.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Each read calls the Java getter again and wraps the map it returns in a new
					// JavaDictionary, which takes ownership of the local reference.
					return global::Android.Runtime.JavaDictionary<string, global::Java.IO.ISerializable>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			
			try {
				// Called as abstract, meaning virtual dispatch, because this implements the
				// IParcelable interface method. The int comes back from Java unchanged.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setCameraOverlayColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCameraOverlayColor", "(I)V", "")]
		public unsafe void SetCameraOverlayColor (int cameraOverlayColor)
		{
			// Key into _members: "setCameraOverlayColor" plus its JNI signature "(I)V", meaning
			// one int argument and a void return.
			const string __id = "setCameraOverlayColor.(I)V";
			
			try {
				// A one-slot argument buffer on the stack. It is valid only during this call, so
				// it is never stored.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed unchanged as a Java int, so no range check or conversion
				// happens on this side.
				__args [0] = new JniArgumentValue (cameraOverlayColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setCancelButtonTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCancelButtonTitle", "(Ljava/lang/String;)V", "")]
		public unsafe void SetCancelButtonTitle (string cancelButtonTitle)
		{
			const string __id = "setCancelButtonTitle.(Ljava/lang/String;)V";
			
			// Makes a Java string local reference from the managed string. It has to exist before
			// the call and is released in the finally block.
			IntPtr native_cancelButtonTitle = JNIEnv.NewString (cancelButtonTitle);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cancelButtonTitle);
				// The nonvirtual call goes straight to this class's Java setter, skipping any Java
				// override.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference in finally releases it even if the Java call
				// throws. This does not free a string that the Java side has stored.
				JNIEnv.DeleteLocalRef (native_cancelButtonTitle);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setDetectionStatusFailedDetectionText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDetectionStatusFailedDetectionText", "(Ljava/lang/String;)V", "")]
		public unsafe void SetDetectionStatusFailedDetectionText (string detectionStatusFailedDetectionText)
		{
			const string __id = "setDetectionStatusFailedDetectionText.(Ljava/lang/String;)V";
			
			// Same string pattern as SetCancelButtonTitle: create a local reference, call the Java
			// method, then delete the reference whatever the outcome.
			IntPtr native_detectionStatusFailedDetectionText = JNIEnv.NewString (detectionStatusFailedDetectionText);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_detectionStatusFailedDetectionText);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detectionStatusFailedDetectionText);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setDetectionStatusFailedValidationText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDetectionStatusFailedValidationText", "(Ljava/lang/String;)V", "")]
		public unsafe void SetDetectionStatusFailedValidationText (string detectionStatusFailedValidationText)
		{
			const string __id = "setDetectionStatusFailedValidationText.(Ljava/lang/String;)V";
			
			// The text reaches Java as a local reference that lasts only until the finally block
			// below.
			IntPtr native_detectionStatusFailedValidationText = JNIEnv.NewString (detectionStatusFailedValidationText);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_detectionStatusFailedValidationText);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detectionStatusFailedValidationText);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setDetectionStatusSuccessText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDetectionStatusSuccessText", "(Ljava/lang/String;)V", "")]
		public unsafe void SetDetectionStatusSuccessText (string detectionStatusSuccessText)
		{
			const string __id = "setDetectionStatusSuccessText.(Ljava/lang/String;)V";
			
			// The converted string and its deletion are paired, so an early exit still releases
			// the reference.
			IntPtr native_detectionStatusSuccessText = JNIEnv.NewString (detectionStatusSuccessText);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_detectionStatusSuccessText);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detectionStatusSuccessText);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setEnableCameraButtonTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setEnableCameraButtonTitle", "(Ljava/lang/String;)V", "")]
		public unsafe void SetEnableCameraButtonTitle (string enableCameraButtonTitle)
		{
			const string __id = "setEnableCameraButtonTitle.(Ljava/lang/String;)V";
			
			// The local reference is scoped to this call, and storing
			// native_enableCameraButtonTitle beyond it would leave a dangling handle.
			IntPtr native_enableCameraButtonTitle = JNIEnv.NewString (enableCameraButtonTitle);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_enableCameraButtonTitle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_enableCameraButtonTitle);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setEnableCameraExplanationText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setEnableCameraExplanationText", "(Ljava/lang/String;)V", "")]
		public unsafe void SetEnableCameraExplanationText (string enableCameraExplanationText)
		{
			const string __id = "setEnableCameraExplanationText.(Ljava/lang/String;)V";
			
			// The string is converted before the try block, so a failure in NewString skips the
			// delete of a reference that never existed.
			IntPtr native_enableCameraExplanationText = JNIEnv.NewString (enableCameraExplanationText);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_enableCameraExplanationText);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_enableCameraExplanationText);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setFinderLineColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFinderLineColor", "(I)V", "")]
		public unsafe void SetFinderLineColor (int finderLineColor)
		{
			const string __id = "setFinderLineColor.(I)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Width is passed as a raw Java int with no unit conversion on the managed side.
				__args [0] = new JniArgumentValue (finderLineColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setFinderLineWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFinderLineWidth", "(I)V", "")]
		public unsafe void SetFinderLineWidth (int finderLineWidth)
		{
			const string __id = "setFinderLineWidth.(I)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (finderLineWidth);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setFinderTextHint' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFinderTextHint", "(Ljava/lang/String;)V", "")]
		public unsafe void SetFinderTextHint (string finderTextHint)
		{
			const string __id = "setFinderTextHint.(Ljava/lang/String;)V";
			
			// The hint text becomes a Java local reference, which is deleted after the setter
			// returns.
			IntPtr native_finderTextHint = JNIEnv.NewString (finderTextHint);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_finderTextHint);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_finderTextHint);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setFinderTextHintColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFinderTextHintColor", "(I)V", "")]
		public unsafe void SetFinderTextHintColor (int finderTextHintColor)
		{
			const string __id = "setFinderTextHintColor.(I)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The colour value is forwarded to "setFinderTextHintColor" with signature "(I)V".
				__args [0] = new JniArgumentValue (finderTextHintColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setFlashEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFlashEnabled", "(Z)V", "")]
		public unsafe void SetFlashEnabled (bool flashEnabled)
		{
			const string __id = "setFlashEnabled.(Z)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue(bool) passes the flag as a Java boolean, matching the "Z" in
				// the signature "(Z)V".
				__args [0] = new JniArgumentValue (flashEnabled);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setOrientationLockMode' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.base.configuration.CameraOrientationMode']]"
		[Register ("setOrientationLockMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V", "")]
		public unsafe void SetOrientationLockMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode)
		{
			const string __id = "setOrientationLockMode.(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null mode becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// wrapper's Handle is passed without transferring ownership.
				__args [0] = new JniArgumentValue ((cameraOrientationMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraOrientationMode).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive stops the garbage collector from finalising the wrapper, and releasing
				// its handle, before the Java call has used that handle.
				GC.KeepAlive (cameraOrientationMode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setTopBarBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTopBarBackgroundColor", "(I)V", "")]
		public unsafe void SetTopBarBackgroundColor (int topBarBackgroundColor)
		{
			const string __id = "setTopBarBackgroundColor.(I)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The background colour int goes to "setTopBarBackgroundColor" unchanged.
				__args [0] = new JniArgumentValue (topBarBackgroundColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setTopBarButtonsColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTopBarButtonsColor", "(I)V", "")]
		public unsafe void SetTopBarButtonsColor (int topBarButtonsColor)
		{
			const string __id = "setTopBarButtonsColor.(I)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The buttons colour int goes to "setTopBarButtonsColor" unchanged.
				__args [0] = new JniArgumentValue (topBarButtonsColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='setValidationType' and count(parameter)=1 and parameter[1][@type='io.lorvovo.hicscanner.HealthInsuranceCardValidationType']]"
		[Register ("setValidationType", "(Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V", "")]
		public unsafe void SetValidationType (global::IO.Lorvovo.Hicscanner.HealthInsuranceCardValidationType validationType)
		{
			const string __id = "setValidationType.(Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to a Java null reference. A non-null validationType is passed by its
				// existing Handle.
				__args [0] = new JniArgumentValue ((validationType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) validationType).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps validationType reachable until the Java setter has returned, so its handle
				// stays valid for the call.
				GC.KeepAlive (validationType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			
			try {
				// Two slots, one for the parcel reference and one for the flags int, in the order
				// of the Java signature "(Landroid/os/Parcel;I)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
				// The enum is cast to its int value because the Java parameter is a plain int.
				__args [1] = new JniArgumentValue ((int) flags);
				// Called as abstract, meaning virtual, because this implements the Parcelable
				// interface method, so the Java object's own implementation writes the fields.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed Parcel alive until the Java method has finished writing
				// through its handle.
				GC.KeepAlive (parcel);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/class[@name='Creator']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/hic/configuration/HealthInsuranceCardScannerConfiguration$Creator", DoNotGenerateAcw=true)]
		public sealed partial class Creator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {
			/// <summary>
			/// JNI handle of the nested Java class "$Creator", which is separate from the outer
			/// class's handle.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Identifies the nested Creator class to the runtime base type, together with
			/// ThresholdType.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Creator reference. transfer controls ownership of
			/// javaReference.
			/// </summary>
			internal Creator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The Creator's own member cache. Its method IDs are separate from those of the outer
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/hic/configuration/HealthInsuranceCardScannerConfiguration$Creator", typeof (HealthInsuranceCardScannerConfiguration.Creator));

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/class[@name='Creator']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
			[Register ("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel @in)
			{
				const string __id = "createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Parcel is sent to Java as a null reference. Otherwise the Parcel's
					// existing handle is passed.
					__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// The result is typed only as Java.Lang.Object, so callers must convert it to
					// the configuration type themselves. The wrapper takes ownership of the
					// returned local reference.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Parcel wrapper alive until Java has finished reading from it.
					GC.KeepAlive (@in);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/class[@name='Creator']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("newArray", "(I)[Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object[] NewArray (int size)
			{
				const string __id = "newArray.(I)[Ljava/lang/Object;";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// size is passed to Java unchanged, and the managed side does not check it.
					__args [0] = new JniArgumentValue (size);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// JNIEnv.GetArray copies the Java array into a managed Java.Lang.Object[] and
					// takes ownership of the returned local reference.
					return (global::Java.Lang.Object[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.hic.configuration']/class[@name='HealthInsuranceCardScannerConfiguration']/class[@name='Creator']/constructor[@name='HealthInsuranceCardScannerConfiguration.Creator' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Creator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If Handle is already non-zero, a Java Creator is attached and no new one is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Starts creation of a Java Creator with the "()V" constructor, typed by the
					// runtime managed type.
					var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// The handle must be set before FinishCreateInstance so that the constructor
					// call has a peer to run on.
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}
		}
	}
}
