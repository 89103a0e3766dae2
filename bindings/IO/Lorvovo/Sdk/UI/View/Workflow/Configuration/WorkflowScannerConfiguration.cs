/*
 * Creates and fills a Java scanner-screen configuration object from managed code, reads back its
 * camera map, and moves it through an Android Parcel. Every member forwards to the Java object
 * over JNI using the static _members table. That table is built once from the Java class name and
 * shared by all instances of the outer class; the nested Creator keeps its own. Each setter packs
 * its arguments into a stack-allocated JNI argument array and calls the Java method by a
 * "name.(signature)" key. Any local references and keep-alive guards are released in a finally
 * block. The wrapper holds no managed copy of any value, so the Java object is the only place the
 * settings live.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Workflow.Configuration {

	/// <summary>
	/// <para>Settings for the workflow scanner camera screen.</para>
	/// </summary>
	/// <java-name>io/lorvovo/sdk/ui/view/workflow/configuration/WorkflowScannerConfiguration</java-name>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/workflow/configuration/WorkflowScannerConfiguration", DoNotGenerateAcw=true)]
	public sealed class WorkflowScannerConfiguration : global::Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// Hides the base class_ref and returns the JNI class reference held by _members, so code
		/// that needs this Java class gets it from the same shared table the methods use.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Handing the base class this static table makes its helpers resolve fields and methods on
		/// this Java class rather than on java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports which Java class and managed type this wrapper
		/// binds; both come from _members so they cannot disagree with the method lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The class is sealed, so for every instance the managed runtime type equals this value.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object, for example when
		/// GetObject builds a wrapper for a handle returned by Java. transfer says whether the
		/// wrapper takes ownership of javaReference or must leave it alone.
		/// </summary>
		internal WorkflowScannerConfiguration (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds to the Java no-argument constructor; the "()V" signature here must match the one
		/// passed to both creation calls below.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WorkflowScannerConfiguration () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A Java instance may already be attached to this wrapper; creating a second one would
			// orphan it, so construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance uses the runtime type of this object and the "()V" signature
				// to begin creating the Java instance, returning a local reference.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef makes the wrapper own the reference and release the local one.
				// Handle has to be set before FinishCreateInstance, because that step acts on this
				// wrapper's handle.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Completes the two-step creation with the same "()V" signature; after this the
				// Java constructor has run and every setter can be called.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache of JNI lookups for this Java class, keyed by the "name.(signature)" strings below.
		/// A lookup happens on the first call of a member, so a misspelled key or signature
		/// surfaces as a Java exception at that call, not at load.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/workflow/configuration/WorkflowScannerConfiguration", typeof (WorkflowScannerConfiguration));

		/// <summary>
		/// <para>A creator class that provides createFromParcel and newArray methods.</para>
		/// </summary>
		/// <java-name>io/lorvovo/sdk/ui/view/workflow/configuration/WorkflowScannerConfiguration$Creator</java-name>
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/workflow/configuration/WorkflowScannerConfiguration$Creator", DoNotGenerateAcw=true)]
		public sealed class Creator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {

			/// <summary>
			/// Same pattern as the outer class, but resolved through the Creator's own table, so it
			/// yields the nested Java class and not the configuration class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base helpers at the Creator's table so its two methods are looked up on
			/// the nested Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the nested Java class handle, taken from the same table as the method
			/// lookups.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Like the outer class, Creator is sealed, so every instance's runtime type equals
			/// this managed type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when a Creator reference comes back from Java and needs a managed wrapper;
			/// ownership of the reference follows transfer.
			/// </summary>
			internal Creator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Binds to the Creator's Java no-argument constructor.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Creator () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java Creator is already attached, for the same reason as
				// in the outer constructor.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Same two-step creation as the outer constructor, against the Creator's
					// table.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					// Hands ownership to the wrapper before the Java constructor step finishes, so
					// FinishCreateInstance sees a valid Handle.
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					// After this returns, the Creator can rebuild configurations from parcels.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Rebuilds an object from a Parcel by calling the Java createFromParcel on this
			/// Creator. The declared return type is the base Java object, so callers convert it to
			/// the configuration wrapper themselves.
			/// </summary>
			[global::Android.Runtime.Register ("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel @in)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null parcel is sent as a Java null; how Java reacts to that is decided on
					// the Java side.
					__args [0] = new global::Java.Interop.JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
					// The nonvirtual call runs the Creator's own Java createFromParcel and yields
					// a local reference to the new object.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;", this, __args);
					// GetObject takes over the local reference and frees it. A zero handle,
					// meaning Java returned null, comes back as null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the parcel wrapper reachable until the JNI call has returned;
					// otherwise it could be finalized and its handle released while Java is still
					// reading it.
					global::System.GC.KeepAlive (@in);
				}
			}

			/// <summary>
			/// Asks Java for an array of the requested length. size goes across as a plain jint,
			/// and any check on a negative value happens in Java.
			/// </summary>
			[global::Android.Runtime.Register ("newArray", "(I)[Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object[] NewArray (int size)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The int overload of JniArgumentValue matches the "I" in the signature; a
					// different numeric type here would not match what Java expects.
					__args [0] = new global::Java.Interop.JniArgumentValue (size);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newArray.(I)[Ljava/lang/Object;", this, __args);
					// GetArray copies the Java array into a new managed array of wrappers and,
					// because of TransferLocalRef, releases the Java array's local reference.
					// Changes to the managed array later do not reach Java.
					return (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
				} finally {
				}
			}

			/// <summary>
			/// Separate lookup table for the nested Java class; the outer _members cannot resolve
			/// createFromParcel or newArray.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/workflow/configuration/WorkflowScannerConfiguration$Creator", typeof (WorkflowScannerConfiguration.Creator));

		}

		/// <summary>
		/// Each read makes a fresh JNI call and returns a new dictionary wrapper around the Java
		/// Map. JavaDictionary forwards reads and writes to that Map rather than copying it, so
		/// storing the result and reading it later sees the Java map's current state. Keys are
		/// strings and values Java serializable objects, as the type arguments fix.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.IO.ISerializable> CameraConfiguration {
			[global::Android.Runtime.Register ("getCameraConfiguration", "()Ljava/util/Map;", "")]
			get {
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCameraConfiguration.()Ljava/util/Map;", this, null);
					// FromJniHandle takes ownership of the returned local reference, so nothing
					// else must delete it.
					return global::Android.Runtime.JavaDictionary<string, global::Java.IO.ISerializable>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Part of the Parcelable contract. It uses the abstract-call helper, which dispatches
		/// virtually on the Java side, unlike the setters, which use nonvirtual calls to this exact
		/// class.
		/// </summary>
		[global::Android.Runtime.Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			try {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("describeContents.()I", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Every setter below has one shape: fill a stack-allocated argument array, call the Java
		/// setter nonvirtually, return nothing. The JniArgumentValue overload picked by the C#
		/// parameter type must match the signature letter. Here a double goes with "D"; a float
		/// with "D" would pass the wrong width to Java.
		/// </summary>
		[global::Android.Runtime.Register ("setAcceptedAngleScore", "(D)V", "")]
		public unsafe void SetAcceptedAngleScore (double acceptedAngleScore)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (acceptedAngleScore);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAcceptedAngleScore.(D)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same as the angle score: a double sent as jdouble. The value is not range-checked in
		/// managed code, so any limits come from Java.
		/// </summary>
		[global::Android.Runtime.Register ("setAcceptedSizeScore", "(D)V", "")]
		public unsafe void SetAcceptedSizeScore (double acceptedSizeScore)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (acceptedSizeScore);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAcceptedSizeScore.(D)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// float maps to "F". Changing the parameter to double without changing the signature
		/// string would break the call.
		/// </summary>
		[global::Android.Runtime.Register ("setAutoSnappingSensitivity", "(F)V", "")]
		public unsafe void SetAutoSnappingSensitivity (float autoSnappingSensitivity)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (autoSnappingSensitivity);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAutoSnappingSensitivity.(F)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The int goes to Java unchanged. If callers pack a color as 32-bit ARGB, a value such as
		/// 0xFF2196F3 exceeds int.MaxValue and must be written as unchecked((int)0xFF2196F3), which
		/// is negative.
		/// </summary>
		[global::Android.Runtime.Register ("setBottomBarBackgroundColor", "(I)V", "")]
		public unsafe void SetBottomBarBackgroundColor (int bottomBarBackgroundColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (bottomBarBackgroundColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBottomBarBackgroundColor.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same int pass-through as the bottom bar color, including the need for unchecked casts on
		/// values with the top bit set.
		/// </summary>
		[global::Android.Runtime.Register ("setCameraBackgroundColor", "(I)V", "")]
		public unsafe void SetCameraBackgroundColor (int cameraBackgroundColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (cameraBackgroundColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCameraBackgroundColor.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Object arguments are sent by handle; a null mode becomes a Java null.
		/// </summary>
		[global::Android.Runtime.Register ("setCameraPreviewMode", "(Lnet/lanmeno/snap/camera/CameraPreviewMode;)V", "")]
		public unsafe void SetCameraPreviewMode (global::Net.Lanmeno.Snap.Camera.CameraPreviewMode cameraPreviewMode)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((cameraPreviewMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraPreviewMode).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCameraPreviewMode.(Lnet/lanmeno/snap/camera/CameraPreviewMode;)V", this, __args);
			} finally {
				// Keeps the mode wrapper alive until the call returns so its handle stays valid
				// during the JNI call.
				global::System.GC.KeepAlive (cameraPreviewMode);
			}
		}

		/// <summary>
		/// Strings are first copied into a new Java string, which exists only as a local reference
		/// for this call.
		/// </summary>
		[global::Android.Runtime.Register ("setCancelButtonTitle", "(Ljava/lang/String;)V", "")]
		public unsafe void SetCancelButtonTitle (string cancelButtonTitle)
		{
			IntPtr native_cancelButtonTitle = global::Android.Runtime.JNIEnv.NewString (cancelButtonTitle);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_cancelButtonTitle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCancelButtonTitle.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes that local reference even if the Java call throws; local references left
				// behind in a long loop can fill the JNI local-reference table. If Java stores the
				// string, it holds its own reference, so deleting this one does not affect it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cancelButtonTitle);
			}
		}

		/// <summary>
		/// bool maps to "Z" and crosses as a JNI boolean.
		/// </summary>
		[global::Android.Runtime.Register ("setCleanupOnCancel", "(Z)V", "")]
		public unsafe void SetCleanupOnCancel (bool cleanupOnCancel)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (cleanupOnCancel);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCleanupOnCancel.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Height goes in slot 0 and width in slot 1, in the order of the Java signature. For
		/// example, SetDocumentImageSizeLimit(1200, 800) sends height 1200 and width 800; swapping
		/// the slots would swap the limits without any error.
		/// </summary>
		[global::Android.Runtime.Register ("setDocumentImageSizeLimit", "(II)V", "")]
		public unsafe void SetDocumentImageSizeLimit (int documentImageHeightLimit, int documentImageWidthLimit)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (documentImageHeightLimit);
				__args [1] = new global::Java.Interop.JniArgumentValue (documentImageWidthLimit);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setDocumentImageSizeLimit.(II)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same string pattern: a temporary Java string is created, passed, and deleted in finally.
		/// </summary>
		[global::Android.Runtime.Register ("setEnableCameraButtonTitle", "(Ljava/lang/String;)V", "")]
		public unsafe void SetEnableCameraButtonTitle (string enableCameraButtonTitle)
		{
			IntPtr native_enableCameraButtonTitle = global::Android.Runtime.JNIEnv.NewString (enableCameraButtonTitle);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_enableCameraButtonTitle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setEnableCameraButtonTitle.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_enableCameraButtonTitle);
			}
		}

		/// <summary>
		/// The explanation text follows the same local-reference lifetime as the other string
		/// setters.
		/// </summary>
		[global::Android.Runtime.Register ("setEnableCameraExplanationText", "(Ljava/lang/String;)V", "")]
		public unsafe void SetEnableCameraExplanationText (string enableCameraExplanationText)
		{
			IntPtr native_enableCameraExplanationText = global::Android.Runtime.JNIEnv.NewString (enableCameraExplanationText);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_enableCameraExplanationText);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setEnableCameraExplanationText.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_enableCameraExplanationText);
			}
		}

		/// <summary>
		/// Plain int pass-through; the same signed-int rule for high ARGB values applies.
		/// </summary>
		[global::Android.Runtime.Register ("setFinderBackgroundColor", "(I)V", "")]
		public unsafe void SetFinderBackgroundColor (int finderBackgroundColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (finderBackgroundColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFinderBackgroundColor.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setFinderLineColor", "(I)V", "")]
		public unsafe void SetFinderLineColor (int finderLineColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (finderLineColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFinderLineColor.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Flag sent as a JNI boolean; what hiding means is decided by the Java screen.
		/// </summary>
		[global::Android.Runtime.Register ("setFlashButtonHidden", "(Z)V", "")]
		public unsafe void SetFlashButtonHidden (bool flashButtonHidden)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (flashButtonHidden);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFlashButtonHidden.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Another boolean setter; it is independent of SetFlashButtonHidden in this wrapper, and
		/// any interaction between the two is up to Java.
		/// </summary>
		[global::Android.Runtime.Register ("setFlashEnabled", "(Z)V", "")]
		public unsafe void SetFlashEnabled (bool flashEnabled)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (flashEnabled);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFlashEnabled.(Z)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setHintBackgroundColor", "(I)V", "")]
		public unsafe void SetHintBackgroundColor (int hintBackgroundColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (hintBackgroundColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHintBackgroundColor.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The radius is an int with no managed-side validation, so negative values reach Java as
		/// given.
		/// </summary>
		[global::Android.Runtime.Register ("setHintCornerRadius", "(I)V", "")]
		public unsafe void SetHintCornerRadius (int hintCornerRadius)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (hintCornerRadius);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHintCornerRadius.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Boolean switch sent as "Z", like the other flag setters.
		/// </summary>
		[global::Android.Runtime.Register ("setIgnoreBadAspectRatio", "(Z)V", "")]
		public unsafe void SetIgnoreBadAspectRatio (bool ignoreBadAspectRatio)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (ignoreBadAspectRatio);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setIgnoreBadAspectRatio.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// float scale sent as "F"; a range check, if any, happens in Java.
		/// </summary>
		[global::Android.Runtime.Register ("setImageScale", "(F)V", "")]
		public unsafe void SetImageScale (float imageScale)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (imageScale);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setImageScale.(F)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setMessageTextColor", "(I)V", "")]
		public unsafe void SetMessageTextColor (int messageTextColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (messageTextColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMessageTextColor.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The parameter name differs from the Java method name, but only the signature string
		/// decides which Java method is called. A null mode is sent as Java null.
		/// </summary>
		[global::Android.Runtime.Register ("setOrientationLockMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V", "")]
		public unsafe void SetOrientationLockMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.CameraOrientationMode cameraOrientationMode)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((cameraOrientationMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraOrientationMode).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setOrientationLockMode.(Lio/lorvovo/sdk/ui/view/base/configuration/CameraOrientationMode;)V", this, __args);
			} finally {
				// Guards the orientation mode wrapper for the duration of the call, as in
				// SetCameraPreviewMode.
				global::System.GC.KeepAlive (cameraOrientationMode);
			}
		}

		[global::Android.Runtime.Register ("setPolygonBackgroundColor", "(I)V", "")]
		public unsafe void SetPolygonBackgroundColor (int polygonBackgroundColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (polygonBackgroundColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPolygonBackgroundColor.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Setters with and without the OK suffix are separate Java methods with separate keys;
		/// each needs its own call.
		/// </summary>
		[global::Android.Runtime.Register ("setPolygonBackgroundColorOK", "(I)V", "")]
		public unsafe void SetPolygonBackgroundColorOK (int polygonBackgroundColorOK)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (polygonBackgroundColorOK);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPolygonBackgroundColorOK.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setPolygonColor", "(I)V", "")]
		public unsafe void SetPolygonColor (int polygonColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (polygonColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPolygonColor.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setPolygonColorOK", "(I)V", "")]
		public unsafe void SetPolygonColorOK (int polygonColorOK)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (polygonColorOK);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPolygonColorOK.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setPolygonCornerRadius", "(I)V", "")]
		public unsafe void SetPolygonCornerRadius (int polygonCornerRadius)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (polygonCornerRadius);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPolygonCornerRadius.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Width is passed as a raw int; any unit conversion is up to Java.
		/// </summary>
		[global::Android.Runtime.Register ("setPolygonLineWidth", "(I)V", "")]
		public unsafe void SetPolygonLineWidth (int polygonLineWidth)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (polygonLineWidth);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPolygonLineWidth.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The four shutter-button setters each set one Java value; calling one does not change the
		/// others in this wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("setShutterButtonAutoInnerColor", "(I)V", "")]
		public unsafe void SetShutterButtonAutoInnerColor (int shutterButtonAutoInnerColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (shutterButtonAutoInnerColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setShutterButtonAutoInnerColor.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setShutterButtonAutoOuterColor", "(I)V", "")]
		public unsafe void SetShutterButtonAutoOuterColor (int shutterButtonAutoOuterColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (shutterButtonAutoOuterColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setShutterButtonAutoOuterColor.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setShutterButtonManualInnerColor", "(I)V", "")]
		public unsafe void SetShutterButtonManualInnerColor (int shutterButtonManualInnerColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (shutterButtonManualInnerColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setShutterButtonManualInnerColor.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setShutterButtonManualOuterColor", "(I)V", "")]
		public unsafe void SetShutterButtonManualOuterColor (int shutterButtonManualOuterColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (shutterButtonManualOuterColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setShutterButtonManualOuterColor.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Boolean switch sent as "Z".
		/// </summary>
		[global::Android.Runtime.Register ("setShutterSoundEnabled", "(Z)V", "")]
		public unsafe void SetShutterSoundEnabled (bool shutterSoundEnabled)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (shutterSoundEnabled);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setShutterSoundEnabled.(Z)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setSuccessBeepEnabled", "(Z)V", "")]
		public unsafe void SetSuccessBeepEnabled (bool successBeepEnabled)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (successBeepEnabled);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSuccessBeepEnabled.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The managed parameter is named textBadAngles, but the Java method is
		/// setTextHintBadAngles; the signature string is what binds them.
		/// </summary>
		[global::Android.Runtime.Register ("setTextHintBadAngles", "(Ljava/lang/String;)V", "")]
		public unsafe void SetTextHintBadAngles (string textBadAngles)
		{
			IntPtr native_textBadAngles = global::Android.Runtime.JNIEnv.NewString (textBadAngles);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_textBadAngles);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTextHintBadAngles.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textBadAngles);
			}
		}

		[global::Android.Runtime.Register ("setTextHintBadAspectRatio", "(Ljava/lang/String;)V", "")]
		public unsafe void SetTextHintBadAspectRatio (string textHintBadAspectRatio)
		{
			IntPtr native_textHintBadAspectRatio = global::Android.Runtime.JNIEnv.NewString (textHintBadAspectRatio);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_textHintBadAspectRatio);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTextHintBadAspectRatio.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textHintBadAspectRatio);
			}
		}

		[global::Android.Runtime.Register ("setTextHintNothingDetected", "(Ljava/lang/String;)V", "")]
		public unsafe void SetTextHintNothingDetected (string textHintNothingDetected)
		{
			IntPtr native_textHintNothingDetected = global::Android.Runtime.JNIEnv.NewString (textHintNothingDetected);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_textHintNothingDetected);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTextHintNothingDetected.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textHintNothingDetected);
			}
		}

		/// <summary>
		/// The parameter is named textHintDontMove while the Java method is setTextHintOK; the call
		/// follows the Java method named in the key.
		/// </summary>
		[global::Android.Runtime.Register ("setTextHintOK", "(Ljava/lang/String;)V", "")]
		public unsafe void SetTextHintOK (string textHintDontMove)
		{
			IntPtr native_textHintDontMove = global::Android.Runtime.JNIEnv.NewString (textHintDontMove);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_textHintDontMove);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTextHintOK.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Released in finally like the other string setters.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textHintDontMove);
			}
		}

		[global::Android.Runtime.Register ("setTextHintOffCenter", "(Ljava/lang/String;)V", "")]
		public unsafe void SetTextHintOffCenter (string textHintOffCenter)
		{
			IntPtr native_textHintOffCenter = global::Android.Runtime.JNIEnv.NewString (textHintOffCenter);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_textHintOffCenter);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTextHintOffCenter.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textHintOffCenter);
			}
		}

		[global::Android.Runtime.Register ("setTextHintTooDark", "(Ljava/lang/String;)V", "")]
		public unsafe void SetTextHintTooDark (string textHintTooDark)
		{
			IntPtr native_textHintTooDark = global::Android.Runtime.JNIEnv.NewString (textHintTooDark);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_textHintTooDark);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTextHintTooDark.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textHintTooDark);
			}
		}

		[global::Android.Runtime.Register ("setTextHintTooNoisy", "(Ljava/lang/String;)V", "")]
		public unsafe void SetTextHintTooNoisy (string textHintTooNoisy)
		{
			IntPtr native_textHintTooNoisy = global::Android.Runtime.JNIEnv.NewString (textHintTooNoisy);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_textHintTooNoisy);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTextHintTooNoisy.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textHintTooNoisy);
			}
		}

		/// <summary>
		/// Last of the hint-text setters; each one creates and deletes its own temporary Java
		/// string.
		/// </summary>
		[global::Android.Runtime.Register ("setTextHintTooSmall", "(Ljava/lang/String;)V", "")]
		public unsafe void SetTextHintTooSmall (string textHintTooSmall)
		{
			IntPtr native_textHintTooSmall = global::Android.Runtime.JNIEnv.NewString (textHintTooSmall);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_textHintTooSmall);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTextHintTooSmall.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textHintTooSmall);
			}
		}

		[global::Android.Runtime.Register ("setTitleTextColor", "(I)V", "")]
		public unsafe void SetTitleTextColor (int titleTextColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (titleTextColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTitleTextColor.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setTopBarBackgroundColor", "(I)V", "")]
		public unsafe void SetTopBarBackgroundColor (int topBarBackgroundColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (topBarBackgroundColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTopBarBackgroundColor.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Active and inactive colors are set by separate calls with separate keys; setting one
		/// leaves the other unchanged in this wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("setTopBarButtonsActiveColor", "(I)V", "")]
		public unsafe void SetTopBarButtonsActiveColor (int topBarButtonsActiveColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (topBarButtonsActiveColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTopBarButtonsActiveColor.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setTopBarButtonsInactiveColor", "(I)V", "")]
		public unsafe void SetTopBarButtonsInactiveColor (int topBarButtonsInactiveColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (topBarButtonsInactiveColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTopBarButtonsInactiveColor.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setUserGuidanceBackgroundColor", "(I)V", "")]
		public unsafe void SetUserGuidanceBackgroundColor (int userGuidanceBackgroundColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (userGuidanceBackgroundColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserGuidanceBackgroundColor.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Plain int pass-through, as with the other color setters.
		/// </summary>
		[global::Android.Runtime.Register ("setUserGuidanceTextColor", "(I)V", "")]
		public unsafe void SetUserGuidanceTextColor (int userGuidanceTextColor)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (userGuidanceTextColor);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserGuidanceTextColor.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Part of the Parcelable contract. It writes this object's state into the given parcel
		/// through a virtual Java call; the Creator's CreateFromParcel reads it back.
		/// </summary>
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
				// The flags enum is sent as its int value to match the "I" in the signature.
				__args [1] = new global::Java.Interop.JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
				// Keeps the parcel wrapper alive until Java has finished writing into it.
				global::System.GC.KeepAlive (parcel);
			}
		}
	}
}
