/*
 * Wraps a Java enum whose constants name batch barcode scanner settings, giving .NET code typed
 * access to each constant and to the enum's own methods. Every constant and call goes through one
 * static member table. Constants are read as static fields, and instance calls go nonvirtually to
 * the Java method. The static ValueOf and Values methods call the enum's standard lookups. Each
 * Java result arrives as a local reference that the wrapping call takes over, so callers have no
 * JNI reference left to free.
 */
using Android.Runtime;
using IO.Lorvovo.Sdk.UI.View.Barcode.Configuration;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace IO.Lorvovo.Sdk.UI.View.Barcode.Batch.Configuration
{
	// Metadata.xml XPath enum path: /api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch.configuration']/enum[@name='BatchBarcodeScannerConfigurationParams']
	[Register("io/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams", DoNotGenerateAcw = true)]
	public sealed class BatchBarcodeScannerConfigurationParams : global::Java.Lang.Enum {


		/// <summary>
		/// Register ties this property to the Java constant of the same name; every constant below
		/// follows this pattern and differs only in that name.
		/// </summary>
		[Register ("BARCODE_CLEAR_BUTTON_TITLE")]
		public static BatchBarcodeScannerConfigurationParams BarcodeClearButtonTitle {
			// Each read performs a fresh JNI static field read and caches nothing, so code that
			// reads a constant in a tight loop may want to keep the result.
			get {
				// The lookup key is the field name, a dot, and the field's JNI type descriptor.
				// GetObject wraps the returned local reference, and TransferLocalRef has it
				// release that reference once wrapped.
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("BARCODE_CLEAR_BUTTON_TITLE.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java enum constants are singletons, so repeated reads of this property reach the same
		/// Java object.
		/// </summary>
		[Register ("BARCODE_COUNT_TEXT_COLOR")]
		public static BatchBarcodeScannerConfigurationParams BarcodeCountTextColor {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("BARCODE_COUNT_TEXT_COLOR.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("BARCODE_COUNT_TEXT_PLACEHOLDER")]
		public static BatchBarcodeScannerConfigurationParams BarcodeCountTextPlaceholder {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("BARCODE_COUNT_TEXT_PLACEHOLDER.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("BARCODE_FETCHING_STATE_TEXT")]
		public static BatchBarcodeScannerConfigurationParams BarcodeFetchingStateText {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("BARCODE_FETCHING_STATE_TEXT.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("BARCODE_FORMATS_FILTER")]
		public static BatchBarcodeScannerConfigurationParams BarcodeFormatsFilter {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("BARCODE_FORMATS_FILTER.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("BARCODE_NO_BARCODE_TITLE")]
		public static BatchBarcodeScannerConfigurationParams BarcodeNoBarcodeTitle {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("BARCODE_NO_BARCODE_TITLE.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("BARCODE_SUBMIT_BUTTON_TITLE")]
		public static BatchBarcodeScannerConfigurationParams BarcodeSubmitButtonTitle {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("BARCODE_SUBMIT_BUTTON_TITLE.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The properties are listed alphabetically by Java field name. Values returns the Java
		/// declaration order, which need not match this listing, so nothing should rely on it for
		/// ordinals.
		/// </summary>
		[Register ("CAMERA_OVERLAY_COLOR")]
		public static BatchBarcodeScannerConfigurationParams CameraOverlayColor {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("CAMERA_OVERLAY_COLOR.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CANCEL_BUTTON_TITLE")]
		public static BatchBarcodeScannerConfigurationParams CancelButtonTitle {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("CANCEL_BUTTON_TITLE.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DETAILS_ACTION_COLOR")]
		public static BatchBarcodeScannerConfigurationParams DetailsActionColor {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("DETAILS_ACTION_COLOR.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DETAILS_BACKGROUND_COLOR")]
		public static BatchBarcodeScannerConfigurationParams DetailsBackgroundColor {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("DETAILS_BACKGROUND_COLOR.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DETAILS_PRIMARY_COLOR")]
		public static BatchBarcodeScannerConfigurationParams DetailsPrimaryColor {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("DETAILS_PRIMARY_COLOR.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ENABLE_CAMERA_BUTTON_TITLE")]
		public static BatchBarcodeScannerConfigurationParams EnableCameraButtonTitle {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("ENABLE_CAMERA_BUTTON_TITLE.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ENABLE_CAMERA_EXPLANATION_TEXT")]
		public static BatchBarcodeScannerConfigurationParams EnableCameraExplanationText {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("ENABLE_CAMERA_EXPLANATION_TEXT.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A misspelled field name in a lookup string like this one is not caught at build time;
		/// the static field read fails only when the property is used.
		/// </summary>
		[Register ("FINDER_HEIGHT")]
		public static BatchBarcodeScannerConfigurationParams FinderHeight {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("FINDER_HEIGHT.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("FINDER_LINE_COLOR")]
		public static BatchBarcodeScannerConfigurationParams FinderLineColor {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("FINDER_LINE_COLOR.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("FINDER_LINE_WIDTH")]
		public static BatchBarcodeScannerConfigurationParams FinderLineWidth {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("FINDER_LINE_WIDTH.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("FINDER_TEXT_HINT")]
		public static BatchBarcodeScannerConfigurationParams FinderTextHint {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("FINDER_TEXT_HINT.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("FINDER_TEXT_HINT_COLOR")]
		public static BatchBarcodeScannerConfigurationParams FinderTextHintColor {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("FINDER_TEXT_HINT_COLOR.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("FINDER_WIDTH")]
		public static BatchBarcodeScannerConfigurationParams FinderWidth {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("FINDER_WIDTH.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("FLASH_ENABLED")]
		public static BatchBarcodeScannerConfigurationParams FlashEnabled {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("FLASH_ENABLED.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ORIENTATION_LOCK_MODE")]
		public static BatchBarcodeScannerConfigurationParams OrientationLockMode {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("ORIENTATION_LOCK_MODE.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SUCCESS_BEEP_ENABLED")]
		public static BatchBarcodeScannerConfigurationParams SuccessBeepEnabled {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("SUCCESS_BEEP_ENABLED.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TOP_BAR_BACKGROUND_COLOR")]
		public static BatchBarcodeScannerConfigurationParams TopBarBackgroundColor {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("TOP_BAR_BACKGROUND_COLOR.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A Java constant with no matching property here is still reachable, but only through
		/// ValueOf or Values.
		/// </summary>
		[Register ("TOP_BAR_BUTTONS_COLOR")]
		public static BatchBarcodeScannerConfigurationParams TopBarButtonsColor {
			get {
				return global::Java.Lang.Object.GetObject<BatchBarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue("TOP_BAR_BUTTONS_COLOR.Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the JNI class handle for the Java enum from the shared member table, hiding the
		/// class_ref inherited from the enum base type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the Java.Interop runtime for this instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with ThresholdType, this names this exact Java class and managed type for the
		/// runtime to compare an instance's real type against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Single static member table for this enum. Every constant read and method call in this
		/// class resolves its JNI IDs through it, keyed by the Java type name given here.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams", typeof (BatchBarcodeScannerConfigurationParams));

		/// <summary>
		/// Used when wrapping a Java constant that already exists. There is no public constructor,
		/// since Java enum constants cannot be created from outside.
		/// </summary>
		internal BatchBarcodeScannerConfigurationParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch.configuration']/enum[@name='BatchBarcodeScannerConfigurationParams']/method[@name='isBarcodeParam' and count(parameter)=0]"
		public unsafe bool IsBarcodeParam {
			[Register ("isBarcodeParam", "()Z", "")]
			get {
				// The method key is the Java name, a dot, and its JNI signature; ()Z means no
				// parameters, returning a Java boolean.
				const string __id = "isBarcodeParam.()Z";

				// Nonvirtual dispatch calls this Java class's own implementation directly. The
				// boolean comes back as a plain value, so no reference needs freeing.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch.configuration']/enum[@name='BatchBarcodeScannerConfigurationParams']/method[@name='getKey' and count(parameter)=0]"
		public unsafe string Key {
			// getKey is exposed as the Key property; ()Ljava/lang/String; means no parameters,
			// returning a Java String.
			[Register ("getKey", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getKey.()Ljava/lang/String;";

				// The Java string arrives as a local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString converts it into a .NET string and deletes the local reference,
				// returning null when Java returns null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch.configuration']/enum[@name='BatchBarcodeScannerConfigurationParams']/method[@name='toBarcodeParam' and count(parameter)=0]"
		[Register ("toBarcodeParam", "()Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;", "")]
		public unsafe global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams ToBarcodeParam ()
		{
			// Asks Java for the BarcodeScannerConfigurationParams value that goes with this
			// constant; the mapping itself lives in the Java method.
			const string __id = "toBarcodeParam.()Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;";

			// As with IsBarcodeParam, the Java method is called nonvirtually and the result comes
			// back as a local reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetObject wraps the returned reference as that type and releases the local
			// reference; a null Java result yields null.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch.configuration']/enum[@name='BatchBarcodeScannerConfigurationParams']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.UI.View.Barcode.Batch.Configuration.BatchBarcodeScannerConfigurationParams ValueOf (string p0)
		{
			// Turns the name into a Java string local reference. A null name gives a zero handle,
			// which Java's valueOf rejects with a NullPointerException.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single JNI argument slot on the stack holds the string handle, so the call
				// needs no heap allocation for arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf matches the exact constant name. ValueOf("FLASH_ENABLED") returns
				// the FlashEnabled constant, while "flash_enabled" or an unknown name makes Java
				// throw IllegalArgumentException, which reaches .NET as an exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Batch.Configuration.BatchBarcodeScannerConfigurationParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on both return and throw, so the string's local reference is freed even
				// when valueOf fails.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.batch.configuration']/enum[@name='BatchBarcodeScannerConfigurationParams']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.UI.View.Barcode.Batch.Configuration.BatchBarcodeScannerConfigurationParams[] Values ()
		{
			// values() returns a new Java array of all constants in declaration order. GetArray
			// turns it into a managed array of wrappers and releases the array's local reference.
			return (global::IO.Lorvovo.Sdk.UI.View.Barcode.Batch.Configuration.BatchBarcodeScannerConfigurationParams[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/lorvovo/sdk/ui/view/barcode/batch/configuration/BatchBarcodeScannerConfigurationParams;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Lorvovo.Sdk.UI.View.Barcode.Batch.Configuration.BatchBarcodeScannerConfigurationParams));
		}

	}
}
